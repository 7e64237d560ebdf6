/*
 * Renders one shop item tile and keeps it in step with the player's owned clothing and shopping
 * cart. Awake creates the controller and fetches both DAOs, Start registers the tile as an
 * observer on each, and OnDestroy unregisters it. When either DAO notifies, UpdataVisual has the
 * controller show the merchandise again. PlayerMoney is a plain holder of currency totals.
 */
using UnityEngine;

public class MerchandiseUI : MonoBehaviour, IObservVisual
{
	/// <summary>
	/// Set when a load callback runs and cleared again if no icon came back, so while it is true
	/// SetIcon skips loading, and after a missing icon a later call retries.
	/// </summary>
	private bool hasTexture = false;
	private HavingClothDAO havingClothDAO;
	private ShoppingcartDAO shoppingCartDAO;
	private MerchandiseUIController merchandiseController;
	public UILabel merchandiseTitle;
	public UILabel alreadylabel;
	public UILabel priceLabel;
	public UISprite alreadyHave;
	public UISprite alreadyInCart;
	public UISprite Chosing;
	public UISprite coinIcon;
	public UITexture merchandiseIcon;
		
	/// <summary>
	/// Created lazily here or in Awake. The setter can swap it, but UpdataVisual reads the field
	/// directly.
	/// </summary>
	public MerchandiseUIController MerchandiseController{
		get{
			if(merchandiseController == null)
				merchandiseController = new MerchandiseUIController(this);
			return merchandiseController;
		}
		set{merchandiseController = value;}
	}
	
	//========================================================//
	private void Awake()
	{
		if(merchandiseController == null) merchandiseController = new MerchandiseUIController(this);
		havingClothDAO = DAOFactory.GetProxyDAO( ProxyDAOType.HavingCloth) as HavingClothDAO;
		shoppingCartDAO = DAOFactory.GetDAO( DAOType.Shoppingcart) as ShoppingcartDAO;
	}
	void Start() {
		havingClothDAO.RegistObserver(this);
		shoppingCartDAO.RegistObserver(this);
	}
	//========================================================//
	void OnDestroy()
	{
		merchandiseIcon = null;
		merchandiseTitle = null;
		havingClothDAO.RemoveRegister(this);
		shoppingCartDAO.RemoveRegister(this);
	}
	//========================================================//
	public void SetIcon(string name)
	{
		if(!hasTexture)
		{
			AssetBundleService.Load(name, (assets) => {
				hasTexture = true;
				Texture loadingTexture = assets.StoreIcon;
				//假如取不到圖片，設定為錯誤圖
				if(loadingTexture == null){
					loadingTexture = Resources.Load<Texture>("Texture/Item/MerchandiseNotFound");
					// The placeholder is shown, yet the success count below is still added. Only
					// the load's failure callback adds a failure.
					hasTexture = false;
					gameObject.GetComponentInChildren<AutoChangedScale>().Changed();
				}
				merchandiseIcon.mainTexture = loadingTexture;
				MallLoadingService.AddSuccess();
				gameObject.GetComponentInChildren<AutoChangedScale>().Changed();
			}, true, () => {
				MallLoadingService.AddFail();
			});
		}
	}
	public void SetTitle(string text)
	{
		merchandiseTitle.text = text;
	}
	/// <summary>
	/// Coin shows the original price and eCurrency the discounted one, so (Coin, 100, 80) displays
	/// "100". Any other type leaves the icon and label unchanged.
	/// </summary>
	public void SettingPrice(PaymentType type, int originPrice, int discountPrice)
	{
		switch(type)
		{
		case PaymentType.Coin:
			coinIcon.spriteName="shop_012a";
			priceLabel.text = "" + originPrice;
			break;
		case PaymentType.eCurrency:
			coinIcon.spriteName="shop_012b";
			priceLabel.text = "" + discountPrice;
			break;
		}
	}
	
	public void HideAllPrice()
	{
		NGUITools.SetActive(coinIcon.gameObject,false);
	}
	
	/// <summary>
	/// SetAlreadyHave and SetAlreadyInCart drive the same coin icon and label, so the later call
	/// decides what is visible.
	/// </summary>
	public void SetAlreadyHave(bool bAlreadyHave)
	{
		alreadyHave.gameObject.SetActive(bAlreadyHave);
		coinIcon.gameObject.SetActive(!bAlreadyHave);
		alreadylabel.gameObject.SetActive(bAlreadyHave);
		if(bAlreadyHave)
			alreadylabel.text = ("已擁有");
	}
	
	public void SetAlreadyInCart(bool bAlreadyInCart)
	{
		alreadyInCart.gameObject.SetActive(bAlreadyInCart);
		coinIcon.gameObject.SetActive(!bAlreadyInCart);
		alreadylabel.gameObject.SetActive(bAlreadyInCart);
		if(bAlreadyInCart)
			alreadylabel.text = ("已放入購物車");
	}
	
	public void SetChosing(bool show)
	{
		Chosing.enabled = show;
	}
	
	public void UpdataVisual()
	{
		merchandiseController.ShowMerchandise();
	}
}

public class PlayerMoney
{
	public int eCurrency = 0;
	public int coin = 0;
	public int sumeCurrency = 0;
	public int sumCoin = 0;
}
