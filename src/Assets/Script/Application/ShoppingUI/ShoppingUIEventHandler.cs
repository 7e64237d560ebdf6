/*
 * Handles button events from the shopping screen. Adding to the cart and buying now each create a
 * new BuyItemService per click. The real-shop button opens a full-screen web view of the item's
 * URL and reports the click to a remote count service. The coin and bank buttons open the virtual
 * market window.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class ShoppingUIEventHandler : MonoBehaviour
{
	public ShoppingUI ShoppingUI;
	private bool isOpenWebView = false;

	void Update()
	{
		// Escape closes the web view, but only after one has been opened through
		// OnRealshopClickEvent.
		if (isOpenWebView == false)
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			WebViewTool.RemoveWebView();
		}
	}
	
	public void OnAddingCartEvent(int merchandiseID)
	{
		BuyItemService buyService = new BuyItemService(this.ShoppingUI.ShoppingUIController);
		buyService.AddToShoppingCart(merchandiseID);
	}
	
	public void OnPurchaseImmediatelyEvent(int merchandiseID)
	{
		BuyItemService buyService = new BuyItemService(this.ShoppingUI.ShoppingUIController);
		buyService.ClickBuyOne(merchandiseID);
	}

	
	/// <summary>
	/// 进入web view逻辑
	/// </summary>
	public void OnRealshopClickEvent(int merchandiseID)
	{
		MerchandiseDAO dao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		LoadingView.Enable(true, true);
		isOpenWebView = true;
		WebViewTool.CreateFillParentWebView(dao.FindMerchandise(merchandiseID).url, "LoadingView", "OnClickClose");

		//发送远端服务器下载记录
		RequestPhysicalShopService.RequestHyperCount(merchandiseID, HyperCountEvent);
	}

	/// <summary>
	/// 记录下载后的展示商品有没有统计记录成功的回调
	/// </summary>
	/// <param name="isSuccess">true代表成功</param>
	private void HyperCountEvent(bool isSuccess)
	{
	}

	/// <summary>
	/// 点击币图片购买
	/// </summary>
	public void OnPuchaseCointEvent()
	{
		if (VirtualMarketDisplayer.IsOpen() == false)
		{
			// Opens the market only if it is closed, and pushes a return strategy that closes it
			// again.
			VirtualMarketDisplayer.OpenWindow();
			ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, delegate ()
			{
				VirtualMarketDisplayer.CloseWindow();
			}));
		}
	}
	
	/// <summary>
	/// 点击现金购买
	/// </summary>
	public void OnPuchaseBankEvent()
	{
		if (VirtualMarketDisplayer.IsOpen() == false)
		{
			VirtualMarketDisplayer.OpenWindow();
			ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, delegate ()
			{
				VirtualMarketDisplayer.CloseWindow();
			}));
		}
	}

}
