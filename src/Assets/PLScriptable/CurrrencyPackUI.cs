/*
 * Shows one Soomla currency pack in labels and a sprite, and starts its purchase when clicked. A
 * caller sets the pack with SetCurrencyPack and then calls Display, which does nothing while no
 * pack is set.
 */
using UnityEngine;
using Soomla.Store;

public class CurrrencyPackUI : MonoBehaviour {
	
	public UILabel itemName;
	public UILabel itemDescription;
	public UILabel priceLabel;	
	public UISprite itemIcon;
	
	public VirtualCurrencyPack currencyPack;
	
	void Awake()
	{
	}
	public void SetCurrencyPack(VirtualCurrencyPack pack)
	{
		currencyPack = pack;
	}
	//UI updating
	public void Display(){
		if (currencyPack == null) 
		{
            return;
		}
		
		itemName.text = currencyPack.Name;
		itemDescription.text =currencyPack.Description;

		string priceStr = string.Empty;
        // Market packs show the market's price string. Every other purchase type is read as a
        // purchase with a virtual item, whose price shows the target item's name and then the
        // amount; for GOLDPAC_1 that is the diamond currency's name followed by " 100".
        if(currencyPack.PurchaseType is PurchaseWithMarket)
        {
            priceStr = (currencyPack.PurchaseType as PurchaseWithMarket).MarketItem.MarketPriceAndCurrency;
        }
        else
        {
            PurchaseWithVirtualItem money = currencyPack.PurchaseType as PurchaseWithVirtualItem;
            VirtualItem moneyItem = StoreInfo.GetItemByItemId(money.TargetItemId);
            priceStr = moneyItem.Name + " " + money.Amount;
        }

        priceLabel.text = priceStr;
		// The icon depends on the currency the pack grants. Packs of any other currency keep the
		// prefab's sprite.
		if(currencyPack.CurrencyItemId == PLMarketAssets.DIAMOND_CURRENCY_ID)
		{
            itemIcon.spriteName = "mail_004";
        }
        else if(currencyPack.CurrencyItemId == PLMarketAssets.GOLD_CURRENCY_ID)
        {
            itemIcon.spriteName = "mail_003";
        }
    }
	
	public void OnPurchaseClicked(){
		// An unaffordable pack shows a dialog and returns before any tracking request or purchase.
		if(!currencyPack.CanAfford()){
            BaseDialogFactory factory = new BaseDialogFactory("鑽石不足了，請先買鑽石", "",null,null,null);
            factory.CreateDialog();
			return;
		}
		
        // The tracking request and log run before the purchase call.
        WWWTrackNet.Instance.goRequest(WWWModel.eventID_Shop);
        TrackLog.Log("Tester==============================", "Shop");
		//取到Soomla購買流程
		StoreInventory.BuyItem(currencyPack.ItemId);
	}
}
