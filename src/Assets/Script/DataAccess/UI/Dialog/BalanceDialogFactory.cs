/*
 * Shows a payment dialog with fixed title and content text. Its left button opens the virtual
 * market and its right button only closes the dialog. The optional shopping cart object is hidden
 * when the market opens.
 */
using System;
using UnityEngine;

public class BalanceDialogFactory : AbstractDialogFactory
{
    private string DialogName = "CheckBankLog";
    private GameObject shoppingCart;
    private PaymentDialog checkoutlog;

    public BalanceDialogFactory(GameObject shoppingCart = null)
    {
        this.shoppingCart = shoppingCart;
    }

    ~BalanceDialogFactory()
    {
        checkoutlog = null;
    }

    public override void LoadPrefab()
    {
        string path = GlobalResourcesPath.DialogPrefab + DialogName;

        GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
        checkoutlog = obj.GetComponent<PaymentDialog>();
    }

    public override void SetStrategy()
    {
        var title = "餘額不足";
        var content = "TIP：請前往儲值購買";

        AddStrategy(new SetString(checkoutlog.Title, title));
        AddStrategy(new SetString(checkoutlog.Content, content));
    }

    public override void RegisterEvent()
    {
        checkoutlog.OnLeftButtonClick += MoneyNotEnough;
        checkoutlog.OnRightButtonClick += CancelEvent;
    }

    /// <summary>
    /// Opens the market, then arranges how it closes. An ApparelBackController in the scene gets
    /// its VirtualMarketEvent replaced by plain assignment, not +=. Otherwise a return strategy
    /// that closes the window is pushed onto ReturnStacker. The cart is hidden and the dialog
    /// destroyed last.
    /// </summary>
    private void MoneyNotEnough(PaymentDialog dialog)
    {
        VirtualMarketDisplayer.OpenWindow();

        var apparelBackController = UnityEngine.Object.FindObjectOfType<ApparelBackController>();

        if (apparelBackController != null)
        {
            apparelBackController.VirtualMarketEvent = delegate()
            {
                VirtualMarketDisplayer.CloseWindow();
            };
        }
        else
        {
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, delegate()
            {
                VirtualMarketDisplayer.CloseWindow();
            }));
        }
        /* 關閉購物車視窗 */
        if (shoppingCart != null)
        {
            shoppingCart.gameObject.SetActive(false);
        }

        OnDestroy(dialog.gameObject);
    }

    private void CancelEvent(PaymentDialog dialog)
    {
        OnDestroy(dialog.gameObject);
    }

    /// <summary>
    /// Both button handlers end here, destroying the dialog's GameObject through a DestroyEvent
    /// strategy.
    /// </summary>
    private void OnDestroy(GameObject target)
    {
        IDialogEventStategy eventStategy = new DestroyEvent(target.gameObject);
        eventStategy.EventTrigger();
    }
}
