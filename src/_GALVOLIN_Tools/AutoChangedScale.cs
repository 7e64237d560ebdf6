/*
 * Records the widget's starting size in Awake, then Changed fits the current texture inside that
 * box keeping its aspect ratio.
 */
using UnityEngine;

/// <summary>
/// 換圖後依圖片比例調整大小, 不超過原本的框
/// </summary>
[RequireComponent(typeof(UITexture))]
public class AutoChangedScale : MonoBehaviour
{
	private UITexture icon;
	private int defaultWidth;
	private int defaultHeight;

	void Awake()
	{
		icon = GetComponent<UITexture>();
		defaultWidth = icon.width;
		defaultHeight = icon.height;
	}

	// 物件未啟用(尚未 Awake)時也可呼叫
	public void Changed()
	{
		if (icon == null) Awake();
		Texture texture = icon.mainTexture;
		if (texture == null) return;

		// E.g. box 200x100 and texture 400x100: scale is min(0.5, 1) = 0.5, giving 200x50.
		float scale = Mathf.Min((float)defaultWidth / texture.width, (float)defaultHeight / texture.height);
		icon.width = Mathf.RoundToInt(texture.width * scale);
		icon.height = Mathf.RoundToInt(texture.height * scale);
	}
}
