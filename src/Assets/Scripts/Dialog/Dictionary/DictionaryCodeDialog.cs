/*
 * Shows a code, and on cancel passes this dialog to OnCancelClick if it is set.
 */
using System;
using UnityEngine;

/// <summary>
/// 字典代碼對話框: 顯示取得的密碼
/// </summary>
public class DictionaryCodeDialog : MonoBehaviour
{
	public UILabel titleText;
	public UILabel contentText;

	public Action<DictionaryCodeDialog> OnCancelClick;

	public void OnCancel()
	{
		if (OnCancelClick != null) OnCancelClick(this);
	}
}
