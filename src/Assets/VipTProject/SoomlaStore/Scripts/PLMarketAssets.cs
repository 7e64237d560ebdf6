/*
 * Defines the Soomla store catalog and hands it to Soomla through the IStoreAssets methods: two
 * virtual currencies, five diamond packs bought through the platform market, and three gold packs
 * bought with diamonds. The ids, descriptions, amounts and prices of the diamond packs come from
 * the list loaded through IABMarketDataService during static initialization. Gold packs are fixed
 * in code. Static initializers run in textual order, so the data fields must stay above the packs
 * that read them.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;

public class PLMarketAssets : IStoreAssets {

	/** Static Final Members **/
	
	//currency
	public const string DIAMOND_CURRENCY_ID = "diamond";
	public const string GOLD_CURRENCY_ID = "gold";

	
	//packs
	
	public const string GOLDPAC_1_ID = "157";
	public const string GOLDPAC_2_ID = "158";
	public const string GOLDPAC_3_ID = "159";

	public static VirtualCurrency DIAMOND_CURRENCY = new VirtualCurrency(
		"鑽石", "鑽石"     , DIAMOND_CURRENCY_ID
	);
	
	public static VirtualCurrency GOLD_CURRENCY = new VirtualCurrency(
		"金幣", "金幣" , GOLD_CURRENCY_ID
	);
    /// <summary>
    /// Loaded once, during static initialization. The Android list is used whatever the running
    /// platform.
    /// </summary>
    static List<MarketData> androidData = IABMarketDataService.AndoridMarketData();
    /// <summary>
    /// Entries 0 to 4 map to diamond packs 1 to 5. A list with fewer than five entries makes static
    /// initialization throw, and the class becomes unusable.
    /// </summary>
    public static MarketData DIAMONDPAC_1_Data = androidData[0];
	public static MarketData DIAMONDPAC_2_Data = androidData[1];
	public static MarketData DIAMONDPAC_3_Data = androidData[2];
	public static MarketData DIAMONDPAC_4_Data = androidData[3];
	public static MarketData DIAMONDPAC_5_Data = androidData[4];

	/// <summary>
	/// The data's product id serves as both the pack's item id and the market product id, so the
	/// two always match.
	/// </summary>
	public static VirtualCurrencyPack DIAMONDPAC_1 = new VirtualCurrencyPack(
		"鑽石100顆", DIAMONDPAC_1_Data.content, DIAMONDPAC_1_Data.androidProductID, DIAMONDPAC_1_Data.amount, DIAMOND_CURRENCY_ID,
		new PurchaseWithMarket(DIAMONDPAC_1_Data.androidProductID, DIAMONDPAC_1_Data.price)
	);

	public static VirtualCurrencyPack DIAMONDPAC_2 = new VirtualCurrencyPack(
		"鑽石200顆", DIAMONDPAC_2_Data.content, DIAMONDPAC_2_Data.androidProductID, DIAMONDPAC_2_Data.amount, DIAMOND_CURRENCY_ID,
		new PurchaseWithMarket(DIAMONDPAC_2_Data.androidProductID, DIAMONDPAC_2_Data.price)
	);

	public static VirtualCurrencyPack DIAMONDPAC_3 = new VirtualCurrencyPack(
		"鑽石300顆", DIAMONDPAC_3_Data.content, DIAMONDPAC_3_Data.androidProductID, DIAMONDPAC_3_Data.amount, DIAMOND_CURRENCY_ID,
		new PurchaseWithMarket(DIAMONDPAC_3_Data.androidProductID, DIAMONDPAC_3_Data.price)
	);

	public static VirtualCurrencyPack DIAMONDPAC_4 = new VirtualCurrencyPack(
		"鑽石500顆", DIAMONDPAC_4_Data.content, DIAMONDPAC_4_Data.androidProductID, DIAMONDPAC_4_Data.amount, DIAMOND_CURRENCY_ID,
		new PurchaseWithMarket(DIAMONDPAC_4_Data.androidProductID, DIAMONDPAC_4_Data.price)
	);


	public static VirtualCurrencyPack DIAMONDPAC_5 = new VirtualCurrencyPack(
		"鑽石1000顆", DIAMONDPAC_5_Data.content, DIAMONDPAC_5_Data.androidProductID, DIAMONDPAC_5_Data.amount, DIAMOND_CURRENCY_ID,
		new PurchaseWithMarket(DIAMONDPAC_5_Data.androidProductID, DIAMONDPAC_5_Data.price)
	);
    /// <summary>
    /// Gold packs cost diamonds, not real money. For example, GOLDPAC_1 takes 100 diamonds and
    /// grants 5000 gold.
    /// </summary>
    public static VirtualCurrencyPack GOLDPAC_1 = new VirtualCurrencyPack(
		"金幣5000", "用100鑽石\n購買5000金幣" , GOLDPAC_1_ID, 5000, GOLD_CURRENCY_ID,
        new PurchaseWithVirtualItem(DIAMOND_CURRENCY_ID,100)
	);

    public static VirtualCurrencyPack GOLDPAC_2 = new VirtualCurrencyPack(
		"金幣10000", "用200鑽石\n購買10000金幣" , GOLDPAC_2_ID, 10000, GOLD_CURRENCY_ID,
        new PurchaseWithVirtualItem(DIAMOND_CURRENCY_ID,200)
	);

    public static VirtualCurrencyPack GOLDPAC_3 = new VirtualCurrencyPack(
		"金幣16800", "用300鑽石\n購買16800金幣" , GOLDPAC_3_ID, 16800, GOLD_CURRENCY_ID,
        new PurchaseWithVirtualItem(DIAMOND_CURRENCY_ID,300)
	);
	
	/// <summary>
	/// Version number of this catalog, reported to Soomla through IStoreAssets.
	/// </summary>
	public int GetVersion() {
		return 6;
	}
	
	/**  IStoreAssets  **/
	
	public VirtualCurrency[] GetCurrencies()
	{
		return new VirtualCurrency[]{DIAMOND_CURRENCY,GOLD_CURRENCY};
	}
	
	/**  IStoreAssets  **/
	
	public VirtualGood[] GetGoods() {
		// No virtual goods are defined; only currencies and currency packs are sold.
		return new VirtualGood[]{
		};
	}
	
	/**  IStoreAssets  **/
	
	public VirtualCurrencyPack[] GetCurrencyPacks()
	{
		// All eight packs are registered, diamond packs first. PLMarketDisplayer reads them back
		// through StoreInfo.CurrencyPacks.
		return new VirtualCurrencyPack[]{
			DIAMONDPAC_1,
			DIAMONDPAC_2,
			DIAMONDPAC_3,
			DIAMONDPAC_4,
			DIAMONDPAC_5,
			GOLDPAC_1,
			GOLDPAC_2,
			GOLDPAC_3
		};
	}
	
	/**  IStoreAssets  **/
	
	public VirtualCategory[] GetCategories () {
		// The single category lists only the five diamond product ids, which are also those packs'
		// item ids. Gold pack ids are left out.
		return new VirtualCategory[]{
			new VirtualCategory(
				"雞排商店", new List<string>(new string[] { 
                DIAMONDPAC_1_Data.androidProductID, 
                DIAMONDPAC_2_Data.androidProductID,
                DIAMONDPAC_3_Data.androidProductID,
                DIAMONDPAC_4_Data.androidProductID,
                DIAMONDPAC_5_Data.androidProductID
                }))
		};
	}
}
