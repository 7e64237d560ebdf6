/*
 * Both entry points first compare the needed coins and eCurrency with the player's balance and
 * show a balance dialog if either is short. Otherwise they send one purchase request per payment
 * type, chained through callbacks, then reload player data followed by owned clothes. Purchased
 * IDs are removed from the shopping cart DAO only on a successful response.
 */
using System;
using System.Collections.Generic;
using PL.Network;

/// <summary>
/// 結帳: 檢查玩家餘額, 每種付款方式向伺服器購買一次, 購得的商品離開購物車, 再重新載入玩家資料與衣物
/// </summary>
public class CheckoutService
{
	public void BuyMerchandiseNow(int merchandiseID, PaymentType payment, Action onFinished)
	{
		MerchandisePriceDAO priceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
		// Only the chosen payment type is charged. For example, price 300 paid by Coin gives coin
		// 300 and eCurrency 0.
		int price = priceDAO.FindPrice(merchandiseID, payment).Price;
		int coin = payment == PaymentType.Coin ? price : 0;
		int eCurrency = payment == PaymentType.eCurrency ? price : 0;
		if (!CanAfford(coin, eCurrency))
		{
			new BalanceDialogFactory().CreateDialog();
			return;
		}
		// The success dialog and onFinished run only after both reloads finish.
		Buy(new List<int> { merchandiseID }, payment, () => Reload(() =>
		{
			new ShopBuyItemDialogFactory(true, coin, eCurrency).CreateDialog();
			if (onFinished != null)
				onFinished();
		}));
	}

	public void BuyMerchandiseFromShoppingcart(ShoppingCartUIController controller, Action onFinished)
	{
		if (!CanAfford(controller.Coin, controller.Money))
		{
			new BalanceDialogFactory(controller.ShoppingCartUI.gameObject).CreateDialog();
			return;
		}
		// The IDs are copied into new lists before the requests are sent.
		List<int> coinMerchandise = new List<int>(controller.coinMerchandise);
		List<int> eCurrencyMerchandise = new List<int>(controller.eCurrencyMerchandise);
		// Coin items are bought first, then eCurrency items, then data is reloaded. An empty list
		// moves straight to the next step.
		Buy(coinMerchandise, PaymentType.Coin, () => Buy(eCurrencyMerchandise, PaymentType.eCurrency, () => Reload(onFinished)));
	}

	private bool CanAfford(int coin, int eCurrency)
	{
		PlayerDataDAO playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
		return playerDAO.GameCoins >= coin && playerDAO.eCurrency >= eCurrency;
	}

	private void Buy(List<int> merchandiseIDs, PaymentType payment, Action onSuccess)
	{
		// With an empty list no request is sent and onSuccess is called at once, so the chain
		// still completes.
		if (merchandiseIDs.Count == 0)
		{
			onSuccess();
			return;
		}
		BuyGameItemAPI.Send body = new BuyGameItemAPI.Send
		{
			player_id = UserRecordInfo.player.Playerid,
			deviceUID = UserRecordInfo.DeviceUID,
			merchandise_id = merchandiseIDs,
			payment_type = payment.ToString(),
		};
		BuyGameItemAPI request = new BuyGameItemAPI(body);
		request.onSuccess = delegate(BuyGameItemAPI.Response response)
		{
			// When success is false, onSuccess never runs. The chain stops, and no reload, dialog
			// or onFinished follows.
			if (response.success == true)
			{
				ShoppingcartDAO cart = DAOFactory.GetDAO(DAOType.Shoppingcart) as ShoppingcartDAO;
				foreach (int id in merchandiseIDs)
					cart.DeleteMerchandise(id);
				onSuccess();
			}
		};
		APINetworkService.RequestProcedual(request);
	}

	private void Reload(Action onFinished)
	{
		// Owned clothes are reloaded only after the player data reload completes.
		ReLoadDAOService.ReLoadDAO(ProxyDAOType.PlayerData, () => ReLoadDAOService.ReLoadDAO(ProxyDAOType.HavingCloth, onFinished));
	}
}
