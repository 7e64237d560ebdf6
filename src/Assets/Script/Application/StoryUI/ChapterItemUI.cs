using UnityEngine;

/// <summary>
/// 章節列表的一頁: 故事標題
/// </summary>
public class ChapterItemUI : MonoBehaviour
{
	public UILabel titleLabel;

	public void SetTitleLabel(string text)
	{
		titleLabel.text = text;
	}
}
