/*
 * Holds the labels and button roots of a generic dialog and forwards each button click to its
 * delegate, passing the dialog itself so one handler can read or close it.
 */
using System;
using UnityEngine;

/// <summary>
/// 基本對話框: 內容, 提示, 一個或兩個按鈕
/// </summary>
public class BaseDialog : MonoBehaviour
{
    public UILabel contentText;
    public UILabel tipText;

    public GameObject oneButtonRoot;
    public GameObject twoButtonRoot;

    public Action<BaseDialog> onButtonClick;
    public Action<BaseDialog> onLeftClick;
    public Action<BaseDialog> onRightClick;

    public Vector3 ContentPosition
    {
        // Local position, relative to the label's parent.
        get { return contentText.transform.localPosition; }
        set { contentText.transform.localPosition = value; }
    }

    public void OnButtonClick()
    {
        // An unset delegate makes the click do nothing rather than throw.
        if (onButtonClick != null)
        {
            onButtonClick(this);
        }
    }

    public void OnLeftClick()
    {
        if (onLeftClick != null)
        {
            onLeftClick(this);
        }
    }

    public void OnRightClick()
    {
        if (onRightClick != null)
        {
            onRightClick(this);
        }
    }
}
