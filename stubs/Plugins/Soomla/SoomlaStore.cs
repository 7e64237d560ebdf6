// Stand-in of the Soomla store (Soomla.Store): SoomlaStore, StoreInfo, StoreInventory and StoreEvents of a store
// that never takes money: a market purchase is reported started and then cancelled; virtual balances start at 0.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	public static class SoomlaStore
	{
		public static bool Initialized { get; private set; }

		public static void Initialize(IStoreAssets storeAssets)
		{
			StoreInfo.SetStoreAssets(storeAssets);
			Initialized = true;
			StoreEvents.OnSoomlaStoreInitialized();
		}
	}

	public static class StoreInfo
	{
		public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
		public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();
		public static List<VirtualGood> Goods = new List<VirtualGood>();
		public static List<VirtualCategory> Categories = new List<VirtualCategory>();

		public static void SetStoreAssets(IStoreAssets storeAssets)
		{
			Currencies = new List<VirtualCurrency>(storeAssets.GetCurrencies());
			CurrencyPacks = new List<VirtualCurrencyPack>(storeAssets.GetCurrencyPacks());
			Goods = new List<VirtualGood>(storeAssets.GetGoods());
			Categories = new List<VirtualCategory>(storeAssets.GetCategories());
		}

		// Null when no item has that id.
		public static VirtualItem GetItemByItemId(string itemId)
		{
			foreach (VirtualCurrency item in Currencies) if (item.ItemId == itemId) return item;
			foreach (VirtualCurrencyPack item in CurrencyPacks) if (item.ItemId == itemId) return item;
			foreach (VirtualGood item in Goods) if (item.ItemId == itemId) return item;
			return null;
		}
	}

	public static class StoreInventory
	{
		static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		public static int GetItemBalance(string itemId)
		{
			int balance;
			return balances.TryGetValue(itemId, out balance) ? balance : 0;
		}

		// Market items: started, then cancelled (nothing is paid). Items bought with a virtual item move balances.
		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = StoreInfo.GetItemByItemId(itemId) as PurchasableVirtualItem;
			// Where Soomla throws an exception (here for an unknown item, below for too few
			// funds), this stub instead fires OnUnexpectedErrorInStore with a message and returns.
			if (item == null)
			{
				StoreEvents.OnUnexpectedErrorInStore("Item not found: " + itemId);
				return;
			}
			PurchaseWithVirtualItem withItem = item.PurchaseType as PurchaseWithVirtualItem;
			if (withItem == null)
			{
				StoreEvents.OnMarketPurchaseStarted(item);
				StoreEvents.OnMarketPurchaseCancelled(item);
				return;
			}
			if (!item.CanAfford())
			{
				StoreEvents.OnUnexpectedErrorInStore("Insufficient funds: " + withItem.TargetItemId);
				return;
			}
			ChangeBalance(withItem.TargetItemId, GetItemBalance(withItem.TargetItemId) - withItem.Amount);
			VirtualCurrencyPack pack = item as VirtualCurrencyPack;
			// Only a currency pack credits anything here. A virtual good bought with a virtual
			// item costs its price, but its own balance stays unchanged, whereas Soomla gives the
			// good and fires its purchase events.
			if (pack != null) ChangeBalance(pack.CurrencyItemId, GetItemBalance(pack.CurrencyItemId) + pack.CurrencyAmount);
		}

		// TEST-ONLY: sets a balance; the game never calls this, so balances stay 0 unless a test sets them.
		public static void SetBalanceForTest(string itemId, int balance)
		{
			ChangeBalance(itemId, balance);
		}

		static void ChangeBalance(string itemId, int balance)
		{
			int added = balance - GetItemBalance(itemId);
			balances[itemId] = balance;
			VirtualCurrency currency = StoreInfo.GetItemByItemId(itemId) as VirtualCurrency;
			if (currency != null) StoreEvents.OnCurrencyBalanceChanged(currency, balance, added);
		}
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized = delegate { };
		public static Action OnBillingNotSupported = delegate { };
		public static Action<string> OnUnexpectedErrorInStore = delegate { };
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchase = delegate { };
	}
}
