/*
 * Confirmation dialog for one item: holds title, content and price labels plus separate Bank and
 * Coin objects, and relays left and right clicks to delegates that receive the dialog.
 */
using System;
using UnityEngine;

/// <summary>
/// 單件商品的確認對話框 (移除或立即購買): 標題, 內容, 金幣或鑽石價格, 左右按鈕
/// </summary>
public class RemoveItemDialog : MonoBehaviour
{
    public UILabel Title;
    public UILabel Content;
    public UILabel BankLabel;
    public UILabel CoinLabel;
    public GameObject Bank;
    public GameObject Coin;

    public Action<RemoveItemDialog> OnLeftButtonClick;
    public Action<RemoveItemDialog> OnRightButtonClick;

    public void OnLeftButtonClickEvent()
    {
        if (OnLeftButtonClick != null)
        {
            OnLeftButtonClick(this);
        }
    }

    public void OnRightButtonClickEvent()
    {
        // Without a handler the right click does nothing, including closing.
        if (OnRightButtonClick != null)
        {
            OnRightButtonClick(this);
        }
    }
}
