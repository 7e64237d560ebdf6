/*
 * Builds a confirm-purchase dialog for a single item by reusing the remove-item prefab. It shows a
 * purchase title, the item's content, the bank and coin prices, and a coin UI that depends on the
 * payment type. The left button hands the ID, payment type and callback to
 * CheckoutService.BuyMerchandiseNow and then closes the dialog; the right button only closes it.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class PurchaseNowDialogFactory : AbstractDialogFactory
{
    /*-----PurchaseNow Dialog Factory-----
     * 單一道具購買Dialog
     * 
     * 
     * 
     * 2013.11.17
     * ------------------------------------*/

    private string DialogName = "RemoveItemLog";
    private RemoveItemDialog Dialog;
    private int MerchandiseID;
    private PaymentType Payment;
    private System.Action onFinished;

    public PurchaseNowDialogFactory(int merchandiseid, PaymentType payment, System.Action onfinish)
    {
        this.MerchandiseID = merchandiseid;
        this.Payment = payment;
        this.onFinished = onfinish;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.Dialog = obj.GetComponent<RemoveItemDialog>();
    }

    public override void SetStrategy()
    {
        //設定Dialog相關內容
        //複寫Remove Dialog的Strategy
        string title="是否購買？";
        base.AddStrategy(new SetString(Dialog.Title, title));
        base.AddStrategy(new SetShoppingcartContent(Dialog.Content, MerchandiseID));
        base.AddStrategy(new SetBankLabel(Dialog.BankLabel, MerchandiseID));
        base.AddStrategy(new SetCoinLabel(Dialog.CoinLabel, MerchandiseID));
        // Queued last, after both price labels, and given the whole dialog together with the
        // chosen payment type.
        base.AddStrategy(new SetBuyOneMerchandisesCoinUI(this.Dialog, this.Payment));
    }

    public override void RegisterEvent()
    {
        //註冊事件
        this.Dialog.OnLeftButtonClick += this.BuyOneItemLeftEvent;
        this.Dialog.OnRightButtonClick += this.RemoveCancelEvent;
    }

    private void BuyOneItemLeftEvent(RemoveItemDialog dialog)
    {
        CheckoutService checkout = new CheckoutService();
        // The purchase request is issued before the dialog is destroyed. onFinished is handed to
        // the checkout service rather than called here.
        checkout.BuyMerchandiseNow(MerchandiseID, Payment, onFinished);
        this.OnDestroy(dialog.gameObject);
    }

    private void RemoveCancelEvent(RemoveItemDialog dialog)
    {
        this.OnDestroy(dialog.gameObject);
    }

    private void OnDestroy(GameObject target)
    {
        IDialogEventStategy destory = new DestroyEvent(target.gameObject);
        destory.EventTrigger();
    }
}
