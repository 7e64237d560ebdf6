/*
 * Builds the dialog that confirms removing a merchandise item from the shopping cart. SetStrategy
 * sets the title and the item content, then SetPayment shows only the price for the stored payment
 * type. The left button removes the item through the ShoppingCartUI found in the scene and then
 * closes; the right button just closes.
 */
using UnityEngine;

public class RemoveItemDialogFactory : AbstractDialogFactory
{
    /*-----RemoveItem Dialog Factory-----
     * 從購物車移除道具的Dialog
     * 
     * 
     * 2013.11.14
     * ------------------------------------*/

    private string DialogName = "RemoveItemLog";
    private RemoveItemDialog removeItem;

    private int merchandiseid;
    private PaymentType payment;

    public RemoveItemDialogFactory(int merchandiseid, PaymentType payment)
    {
        this.merchandiseid = merchandiseid;
        this.payment = payment;
    }

    ~RemoveItemDialogFactory()
    {
        this.removeItem = null;
    }

    /// <summary>
    /// Coin keeps the coin label and hides the bank part, and eCurrency keeps the bank label and
    /// hides the coin part. Any other payment type queues no price strategy and hides nothing.
    /// </summary>
    private void SetPayment()
    {
        if (this.payment == PaymentType.Coin)
        {
            AddStrategy(new SetCoinLabel(this.removeItem.CoinLabel, merchandiseid));
            this.removeItem.Bank.SetActive(false);
        }
        else if (this.payment == PaymentType.eCurrency)
        {
            AddStrategy(new SetBankLabel(this.removeItem.BankLabel, merchandiseid));
            this.removeItem.Coin.SetActive(false);
        }
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.removeItem = obj.GetComponent<RemoveItemDialog>();
    }
	
	public override void SetStrategy()
	{
		//設定Dialog相關內容
        string title="是否刪除？";
        AddStrategy(new SetString(removeItem.Title, title));
        AddStrategy(new SetShoppingcartContent(removeItem.Content, merchandiseid));
        // This must follow LoadPrefab because SetPayment deactivates removeItem's child objects
        // directly, right away, instead of through a queued strategy.
        SetPayment();
	}
	
	public override void RegisterEvent()
    {
        //註冊事件
        removeItem.OnLeftButtonClick += this.RemoveItemLeftEvent;
        removeItem.OnRightButtonClick += this.RemoveCancelEvent;
    }

    private void RemoveItemLeftEvent(RemoveItemDialog dialog)
    {
        ShoppingCartUI ui = GameObject.FindObjectOfType<ShoppingCartUI>();         
        ui.UIController.RemoveItem(merchandiseid);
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
