/*
 * View with create and cancel buttons. Each passes this dialog to its caller-set callback and does
 * nothing when that callback is unset.
 */
using System;
using UnityEngine;

/// <summary>
/// 字典引導對話框: 產生密碼或取消
/// </summary>
public class DictionaryGuideDialog : MonoBehaviour
{
	public UILabel titleText;
	public UILabel contentText;
	public UILabel contentDetailText;

	public Action<DictionaryGuideDialog> OnCreateClick;
	public Action<DictionaryGuideDialog> OnCancelClick;

	public void OnCreate()
	{
		if (OnCreateClick != null) OnCreateClick(this);
	}

	public void OnCancel()
	{
		if (OnCancelClick != null) OnCancelClick(this);
	}
}
