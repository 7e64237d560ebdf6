/*
 * View with close and enter buttons. Each passes this dialog to its callback if set, so the caller
 * can read the labels, including codeText.
 */
using System;
using UnityEngine;

/// <summary>
/// 字典輸入的確認對話框: 關閉或確定
/// </summary>
public class DictionaryHintDialog : MonoBehaviour
{
	public UILabel titleText;
	public UILabel contentText;
	public UILabel tipText;
	public UILabel codeText;

	public Action<DictionaryHintDialog> onClickClose;
	public Action<DictionaryHintDialog> onClickEnter;

	public void OnClickClose()
	{
		if (onClickClose != null) onClickClose(this);
	}

	public void OnClickEnter()
	{
		if (onClickEnter != null) onClickEnter(this);
	}
}
