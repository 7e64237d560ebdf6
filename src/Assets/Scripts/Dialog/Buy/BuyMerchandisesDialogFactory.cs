/*
 * Builds the checkout confirmation dialog for a shopping cart total. LoadPrefab instantiates the
 * CheckoutLog prefab from the dialog resources path and keeps its PaymentDialog, which SetStrategy
 * and RegisterEvent both read, so LoadPrefab has to run first. SetStrategy queues strategies that
 * fill the title, the item content and the two currency totals from the ItemSum given to the
 * constructor. The left button starts the cart checkout, and the callback passed to the checkout
 * service shows a result dialog, refreshes the cart items and calls OnFinish. The right button
 * only destroys the dialog.
 */
using UnityEngine;

public class BuyMerchandisesDialogFactory : AbstractDialogFactory
{	
	private PaymentDialog MerchandiseDialog;
	private ItemSum ItemSum;
	private System.Action OnFinish;
	private string CheckOutDialog = "CheckoutLog";
	
	public BuyMerchandisesDialogFactory(ItemSum itemsum, System.Action onfinish)
		:base()
	{
		ItemSum = itemsum;
		this.OnFinish = onfinish;
	}
	
	~BuyMerchandisesDialogFactory()
	{
		MerchandiseDialog = null;
		ItemSum = null;
		OnFinish = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + CheckOutDialog;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		MerchandiseDialog = tDialog.GetComponent<PaymentDialog>(); 
	}
	
	public override void SetStrategy ()
	{
		string title = "是否購買？";
		AddStrategy(new SetString(MerchandiseDialog.Title, title));
		AddStrategy(new SetSumBuyMerchandisesContent(MerchandiseDialog.Content, ItemSum.SumItem));
		AddStrategy(new SetSumBankLabel(MerchandiseDialog.BankLabel, ItemSum.SumeCurrency));
		AddStrategy(new SetSumCoinLabel(MerchandiseDialog.CoinLabel, ItemSum.SumCoin));
	}
	
	public override void RegisterEvent ()
	{
		MerchandiseDialog.OnLeftButtonClick += BuyMerchandisesLeftEvent;
		MerchandiseDialog.OnRightButtonClick += CancelEvent;
	}
	
	private void BuyMerchandisesLeftEvent(PaymentDialog dialog)
	{
		ShoppingCartUI manager = GameObject.FindObjectOfType<ShoppingCartUI>();
		
		CheckoutService CheckoutHandler = new CheckoutService();
		CheckoutHandler.BuyMerchandiseFromShoppingcart(manager.UIController, () => {
			StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
			string titleMessage = dao.FindMessagePattern(602);
			string contentMessage = dao.FindMessagePattern(603);
			BaseDialogFactory dialogHandler = new BaseDialogFactory(
			        titleMessage,
			        contentMessage,
			        null, null, null
			       );
			dialogHandler.CreateDialog();
			manager.UIController.CreateItem();
			
			if (OnFinish != null)
				OnFinish();
		});
				
		
		// The dialog is destroyed as soon as the checkout request is issued, without waiting for
		// its callback. The callback uses only the cart manager and OnFinish, never this dialog.
		Object.Destroy(dialog.gameObject);
	}
	
	private void CancelEvent(PaymentDialog dialog)
	{
		IDialogEventStategy eventHandler = new DestroyEvent(dialog.gameObject);
		eventHandler.EventTrigger();
	}
}
