/*
 * Holds the labels of a payment prompt and relays the left, right and close clicks to assignable
 * delegates, each receiving the dialog itself; a click with no delegate set does nothing.
 */
using System;
using UnityEngine;

/// <summary>
/// 付款對話框: 標題, 內容, 金幣與鑽石價格, 左右按鈕與關閉
/// </summary>
public class PaymentDialog : MonoBehaviour
{
    public UILabel Title;
    public UILabel Content;
    public UILabel BankLabel;
    public UILabel CoinLabel;
    public GameObject CloseButton;

    public Action<PaymentDialog> OnLeftButtonClick;
    public Action<PaymentDialog> OnRightButtonClick;
    public Action<PaymentDialog> OnCloseButtonClick;

    public void OnLeftButtonClickEvent()
    {
        if (OnLeftButtonClick != null)
        {
            OnLeftButtonClick(this);
        }
    }

    public void OnRightButtonClickEvent()
    {
        if (OnRightButtonClick != null)
        {
            OnRightButtonClick(this);
        }
    }

    public void OnCloseButtonClickEvent()
    {
        // Closing is left to the handler; this class never destroys itself.
        if (OnCloseButtonClick != null)
        {
            OnCloseButtonClick(this);
        }
    }
}
