/*
 * Mail reward dialog holding name, count and icon widgets; its button click passes this dialog to
 * OnButtonClick when one is set.
 */
using UnityEngine;
using System;

/// <summary>
/// 領取郵件成功的對話框：禮物名稱、數量、圖示
/// </summary>
public class ReceiveMailDialog : MonoBehaviour
{
    public UILabel itemName;
    public SpriteNumber itemCount;
    public UISprite itemSprite;
    public UITexture itemTexture;
    public Action<ReceiveMailDialog> OnButtonClick;

    public void OnButtonClickEvent()
    {
        if (OnButtonClick != null)
        {
            OnButtonClick(this);
        }
    }
}
