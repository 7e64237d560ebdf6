/*
 * Shows the choice of payment method for one merchandise ID. The prefab's close button is switched
 * on, and strategies keyed on that ID fill the title, content and both price labels. Each button
 * destroys this dialog. The left button then opens a PurchaseNowDialogFactory with
 * PaymentType.Coin and the right button opens one with PaymentType.eCurrency, each passing on the
 * same ID and the onFinished callback. The close button only destroys the dialog.
 */
using UnityEngine;

public class BuyOnePaymentDialogFactory : AbstractDialogFactory
{
    private PaymentDialog Dialog;
	private int MerchandiseID;
	private System.Action onFinished;
	private string DialogName = "PaymentDialog";
	
	public BuyOnePaymentDialogFactory(int merchandiseid, System.Action onfinish)
		:base()
	{
		MerchandiseID = merchandiseid;
		onFinished = onfinish;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + DialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		Dialog = tDialog.GetComponent<PaymentDialog>();
		// The close button is activated here because RegisterEvent wires OnCloseButtonClick to
		// Cancel as a way out of this dialog.
		SetPrefabUIActive(Dialog);
	}
	
	public override void SetStrategy ()
	{
		string title = "選擇付費方式：";
		AddStrategy(new SetString(Dialog.Title, title));
		AddStrategy(new SetShoppingcartContent(Dialog.Content, MerchandiseID));
		AddStrategy(new SetBankLabel(Dialog.BankLabel, MerchandiseID));
		AddStrategy(new SetCoinLabel(Dialog.CoinLabel, MerchandiseID));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.OnLeftButtonClick += PayCoin;
		Dialog.OnRightButtonClick += PayBank;
		Dialog.OnCloseButtonClick += Cancel;
	}
	
	private void Cancel(PaymentDialog dialog)
	{
		OnDestroy(dialog.gameObject);
	}
	
	private void PayCoin(PaymentDialog dialog)
	{
		OnDestroy(dialog.gameObject);
		PurchaseNowDialogFactory dialogHandler = new PurchaseNowDialogFactory(MerchandiseID, PaymentType.Coin, onFinished);
		dialogHandler.CreateDialog();
	}
	
	private void PayBank(PaymentDialog dialog)
	{
		OnDestroy(dialog.gameObject);
		PurchaseNowDialogFactory dialogHandler = new PurchaseNowDialogFactory(MerchandiseID, PaymentType.eCurrency, onFinished);
		dialogHandler.CreateDialog();
	}
	
	private void OnDestroy(GameObject target)
	{
		IDialogEventStategy eventHandler = new DestroyEvent(target.gameObject);
		eventHandler.EventTrigger();
	}
	
	private void SetPrefabUIActive(PaymentDialog dialog)
	{
		dialog.CloseButton.gameObject.SetActive(true);
	}
}
