/*
 * Keeps at most one store window: OpenWindow loads the window prefab only when none is recorded
 * and stores its VirtualMarketDisplayer, CloseWindow destroys it and clears the record, and
 * ChangeScene just closes it. Each window subscribes to the Soomla store events in Start and
 * unsubscribes in OnDestroy. If the store is already initialized the diamond packs show at once;
 * otherwise Start initializes it and the initialized event later calls DisplayDiamondPacks. The
 * currency display runs in both cases, and subclasses supply all display and event handling.
 */
using UnityEngine;
using Soomla.Store;

/// <summary>
/// 儲值商店視窗: 開關視窗, 接上商店事件, 由子類別顯示商品
/// </summary>
public abstract class VirtualMarketDisplayer : MonoBehaviour
{
	private static string windowPath = GlobalResourcesPath.IABPrefab + "PLMarketDisplayer";
	/// <summary>
	/// Null when no window is open; IsOpen tests only this field.
	/// </summary>
	private static VirtualMarketDisplayer window;

	public static void OpenWindow()
	{
		if (IsOpen())
		{
			return;
		}
		GameObject obj = Instantiate(Resources.Load(windowPath)) as GameObject;
		window = obj.GetComponent<VirtualMarketDisplayer>();
	}

	public static void CloseWindow()
	{
		if (IsOpen())
		{
			Destroy(window.gameObject);
		}
		window = null;
	}

	public static bool IsOpen()
	{
		return window != null;
	}

	public static void ChangeScene()
	{
		CloseWindow();
	}

	protected virtual void Start()
	{
		StoreEvents.OnSoomlaStoreInitialized += DisplayDiamondPacks;
		StoreEvents.OnCurrencyBalanceChanged += UpdateCurrency;
		StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
		StoreEvents.OnMarketPurchase += OnMarketPurchaseSuccess;
		StoreEvents.OnBillingNotSupported += OnBillingNotSupported;

		if (SoomlaStore.Initialized)
		{
			DisplayDiamondPacks();
		}
		else
		{
			SoomlaStore.Initialize(new PLMarketAssets());
		}
		DisplayCurrency();
	}

	protected virtual void OnDestroy()
	{
		// Each removal matches a subscription in Start; a missed one would leave the static event
		// calling this destroyed window.
		StoreEvents.OnSoomlaStoreInitialized -= DisplayDiamondPacks;
		StoreEvents.OnCurrencyBalanceChanged -= UpdateCurrency;
		StoreEvents.OnUnexpectedErrorInStore -= OnUnexpectedErrorInStore;
		StoreEvents.OnMarketPurchaseStarted -= OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
		StoreEvents.OnMarketPurchase -= OnMarketPurchaseSuccess;
		StoreEvents.OnBillingNotSupported -= OnBillingNotSupported;
	}

	protected abstract void DisplayDiamondPacks();
	protected abstract void DisplayCurrency();
	public abstract void UpdateCurrency(VirtualCurrency virtualCurrency, int balance, int amountAdded);
	public abstract void OnUnexpectedErrorInStore(string message);
	public abstract void OnMarketPurchaseStarted(PurchasableVirtualItem pvi);
	public abstract void OnMarketPurchaseCancelled(PurchasableVirtualItem pvi);
	public abstract void OnBillingNotSupported();
	public abstract void OnMarketPurchaseSuccess(PurchasableVirtualItem pvi);
}
