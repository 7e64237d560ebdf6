/*
 * Market window that fills a grid with one CurrrencyPackUI per Soomla currency pack and answers
 * store events with status messages and dialogs. Start shows a loading message before the base
 * class starts. DisplayDiamondPacks clears that message, then either reports an empty catalog or
 * creates, places, binds and displays a row for each pack. Currency updates refresh any
 * ShoppingInfoUIController in the scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;

public class PLMarketDisplayer : VirtualMarketDisplayer
{
	private bool openLog = false;
	public UIGrid itemGrid;
	public UILabel localMessage;
	public CurrrencyPackUI currencyPackPrefab;
	
	protected override void Start()
	{
        // The loading message is set before base.Start so it shows while the base class starts up.
        // DisplayDiamondPacks overwrites it when it runs.
        SetMessage("初始化商店中...");
		base.Start();
	}
	
	override protected void DisplayDiamondPacks (){
		
		SetMessage(" ");

        List<VirtualCurrencyPack> packs = StoreInfo.CurrencyPacks;
		//依據擺放
        if (packs.Count < 1)
        {
            SetMessage("沒有找到商品項目喔");
            return;
        }

        // Every currency pack gets a row, the gold packs as well as the diamond packs.
        for (int i = 0; i < packs.Count; i++)
        {
            VirtualCurrencyPack pack = packs[i];
            CurrrencyPackUI newPack = Instantiate(currencyPackPrefab) as CurrrencyPackUI;
            // Scale, rotation and position are reset after parenting so the row does not keep the
            // prefab's transform. AddChild then hands the row to the grid.
            newPack.transform.parent = this.transform;
            newPack.transform.localScale = Vector3.one;
            newPack.transform.rotation = Quaternion.identity;
            newPack.transform.localPosition = Vector3.zero;
            itemGrid.AddChild(newPack.transform);
            // SetCurrencyPack must come before Display, because Display returns early when no pack
            // is set.
            newPack.SetCurrencyPack(pack);
            newPack.Display();
        }
	}
	
	protected override void DisplayCurrency(){
		// The controller is looked up on every call and skipped when none exists.
		ShoppingInfoUIController infoUI = GameObject.FindObjectOfType<ShoppingInfoUIController>();
		if(infoUI != null)
		{
			infoUI.RefreshUI();
		}
	}
	//金錢更新
	public override void UpdateCurrency(VirtualCurrency virtualCurrency, int balance, int amountAdded)
	{
		DisplayCurrency();
	}
	
	//商店錯誤
	public override void OnUnexpectedErrorInStore(string message){
        AutoShutDownDialogFactory dialog = new AutoShutDownDialogFactory(string.Empty, message, null);
        dialog.CreateDialog();
	}
	//開始購買東西
	public override void OnMarketPurchaseStarted(PurchasableVirtualItem pvi){
        AutoShutDownDialogFactory dialog = new AutoShutDownDialogFactory(string.Empty, "正在購買" + pvi.Name + "..", null);
        dialog.CreateDialog();
	}
	
	//取消購買
	public override void OnMarketPurchaseCancelled(PurchasableVirtualItem pvi){
        AutoShutDownDialogFactory dialog = new AutoShutDownDialogFactory(string.Empty, "取消購買" + pvi.Name + "..", null);
        dialog.CreateDialog();
	}
	
	//購買服務不支援
	public override void OnBillingNotSupported (){
		// Unsupported billing is shown in the window's label instead of a dialog.
		SetMessage("不支援此平台的內購服務");
	}
	
	//購買完成
	public override void OnMarketPurchaseSuccess(PurchasableVirtualItem pvi){
        BaseDialogFactory dialog = new BaseDialogFactory("購買 " + pvi.Name + " 成功！", string.Empty,null,null,null);
        dialog.CreateDialog();
	}
	public void SetMessage(string message)
	{
		// localMessage must be assigned before Start, since Start is its first caller.
		localMessage.text = message;
	}
}
