/*
 * Input view whose enter and cancel buttons pass this dialog to caller-set callbacks. The caller
 * reads the typed code from dictionaryCode.
 */
using System;
using UnityEngine;

/// <summary>
/// 字典輸入對話框: 輸入密碼, 確定或取消
/// </summary>
public class DictionaryInputDialog : MonoBehaviour
{
	public UILabel titleText;
	public UILabel contentText;
	public UIInput dictionaryCode;

	public Action<DictionaryInputDialog> OnEnterClick;
	public Action<DictionaryInputDialog> OnCancelClick;

	public void OnEnter()
	{
		if (OnEnterClick != null) OnEnterClick(this);
	}

	public void OnCancel()
	{
		if (OnCancelClick != null) OnCancelClick(this);
	}
}
