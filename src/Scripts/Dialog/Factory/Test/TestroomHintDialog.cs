/*
 * Mission hint dialog with a content label; its button click passes this dialog to OnButtonClick
 * when one is set.
 */
using System;
using UnityEngine;

/// <summary>
/// 任務提示對話框: 任務內容與進入更衣室的按鈕
/// </summary>
public class TestroomHintDialog : MonoBehaviour
{
    public UILabel Content;

    public Action<TestroomHintDialog> OnButtonClick;

    public void OnClickButton()
    {
        if (OnButtonClick != null)
        {
            OnButtonClick(this);
        }
    }
}
