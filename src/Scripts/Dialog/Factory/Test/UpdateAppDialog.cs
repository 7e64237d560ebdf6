/*
 * Update-app dialog with a title label; its update click passes this dialog to onClickUpdate when
 * a handler is set.
 */
using System;
using UnityEngine;

/// <summary>
/// 更新App對話框: 標題與更新按鈕
/// </summary>
public class UpdateAppDialog : MonoBehaviour
{
    public UILabel titleText;

    public Action<UpdateAppDialog> onClickUpdate;

    public void OnClickUpdate()
    {
        if (onClickUpdate != null)
        {
            onClickUpdate(this);
        }
    }
}
