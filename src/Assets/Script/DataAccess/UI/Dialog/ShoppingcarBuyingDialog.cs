/*
 * Checkout result dialog that only holds label and object references for a caller to fill, and
 * destroys itself when closed.
 */
using UnityEngine;

/// <summary>
/// 結帳結果對話框: 標題, 內容, 花費的金幣與鑽石
/// </summary>
public class ShoppingcarBuyingDialog : MonoBehaviour
{
    public UILabel Title;
    public UILabel Content;
    public UILabel BankLabel;
    public UILabel CoinLabel;
    public GameObject CoinObj;
    public GameObject BankObj;
    public GameObject CoinUI;

    public void OnCloseButtonClickEvent()
    {
        Destroy(gameObject);
    }
}
