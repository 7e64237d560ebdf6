/*
 * Builds the dialog that asks how to pay for one merchandise item. SetStrategy fills the fixed
 * title, the item content, and both the bank and coin prices. The left button pays by coin, the
 * right button pays by eCurrency, and the close button only dismisses the dialog. Both pay
 * handlers call the shopping service's BuyMerchandiseFinish with the stored ID before destroying
 * the dialog, and the service holds the caller's onFinished callback.
 */
using System;
using UnityEngine;

public class PaymentDialogFactory : AbstractDialogFactory
{
    /// <summary>
    /// 單筆購買詢問Dialog
    /// </summary>

    private string DialogName = "PaymentDialog";
    private int merchandiseid;

    private ImplementShoppingService ShoppingService;
    private PaymentDialog paymentdialog;

    public PaymentDialogFactory(int merchandiseid, System.Action onFinished)
    {
        this.merchandiseid = merchandiseid;
        // The service is created with the factory and given the completion callback here, so it
        // already exists before any button can be pressed.
        ShoppingService = new ImplementShoppingService();
        this.ShoppingService.OnFinished = onFinished;
    }

    ~PaymentDialogFactory()
    {
        this.paymentdialog = null;
        ShoppingService = null;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.paymentdialog = obj.GetComponent<PaymentDialog>();
    }

    public override void SetStrategy()
    {
        // The title is a literal string here, not a lookup in the message pattern table.
        string title="這件商品有兩種支付方式。";
        AddStrategy(new SetString(this.paymentdialog.Title, title));
        AddStrategy(new SetShoppingcartContent(this.paymentdialog.Content, this.merchandiseid));
        AddStrategy(new SetBankLabel(this.paymentdialog.BankLabel, this.merchandiseid));
        AddStrategy(new SetCoinLabel(this.paymentdialog.CoinLabel, this.merchandiseid));
    }

    public override void RegisterEvent()
    {
        this.paymentdialog.OnLeftButtonClick += this.PayCoin;
        this.paymentdialog.OnRightButtonClick += this.PayBank;
        this.paymentdialog.OnCloseButtonClick += this.CancelEvent;
    }

    private void PayCoin(PaymentDialog dialog)
    {
        ShoppingService.BuyMerchandiseFinish(merchandiseid, PaymentType.Coin);
        IDialogEventStategy destory = new DestroyEvent(dialog.gameObject);
        destory.EventTrigger();
    }

    private void PayBank(PaymentDialog dialog)
    {
        ShoppingService.BuyMerchandiseFinish(merchandiseid, PaymentType.eCurrency);
        IDialogEventStategy destory = new DestroyEvent(dialog.gameObject);
        destory.EventTrigger();
    }

    /// <summary>
    /// Cancelling never calls the shopping service; it only destroys the dialog.
    /// </summary>
    private void CancelEvent(PaymentDialog dialog)
    {
        IDialogEventStategy destory = new DestroyEvent(dialog.gameObject);
        destory.EventTrigger();
    }
}
