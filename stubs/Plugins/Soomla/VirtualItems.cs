// Stand-in of the Soomla store's catalogue types (Soomla.Store): virtual items, currencies, packs, goods,
// categories and how each is bought (with market money or with another virtual item).
using System.Collections.Generic;

namespace Soomla.Store
{
	public abstract class VirtualItem
	{
		protected VirtualItem(string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}

		public string Name { get; private set; }
		public string Description { get; private set; }
		public string ItemId { get; private set; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId)
		{
			PurchaseType = purchaseType;
		}

		public PurchaseType PurchaseType { get; private set; }

		// Market items are always affordable (the market takes the money); others need the target item's balance.
		public bool CanAfford()
		{
			PurchaseWithVirtualItem withItem = PurchaseType as PurchaseWithVirtualItem;
			return withItem == null || StoreInventory.GetItemBalance(withItem.TargetItemId) >= withItem.Amount;
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}

		public int CurrencyAmount { get; private set; }
		public string CurrencyItemId { get; private set; }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCategory
	{
		public VirtualCategory(string name, List<string> goodItemIds)
		{
			Name = name;
			GoodItemIds = goodItemIds;
		}

		public string Name { get; private set; }
		public List<string> GoodItemIds { get; private set; }
	}

	public abstract class PurchaseType
	{
	}

	public class PurchaseWithMarket : PurchaseType
	{
		public PurchaseWithMarket(string productId, double price)
		{
			MarketItem = new MarketItem(productId, price);
		}

		public MarketItem MarketItem { get; private set; }
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public PurchaseWithVirtualItem(string targetItemId, int amount)
		{
			TargetItemId = targetItemId;
			Amount = amount;
		}

		public string TargetItemId { get; private set; }
		public int Amount { get; private set; }
	}

	// With no market to ask, the price shown is the catalogue price as given.
	public class MarketItem
	{
		public MarketItem(string productId, double price)
		{
			ProductId = productId;
			Price = price;
			// A price of 0.99 gives the text 0.99, with no currency sign and a dot whatever the
			// device's culture.
			MarketPriceAndCurrency = price.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public string ProductId { get; private set; }
		public double Price { get; private set; }
		public string MarketPriceAndCurrency { get; private set; }
	}

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}
}
