/*
 * Builds and maintains the shopping cart list view. CreateItem reads the stored cart through
 * ShoppingcartDAO, removes entries whose merchandise is missing or no longer selling, and
 * instantiates one Buy_item row per priced entry under the cart grid. Coin and Money hold the
 * totals for the two payment types. SumPrice recomputes them from the stored cart and pushes them
 * to the labels and playerMoney. RemoveItem deletes the row held in ShoppingCartUI.clickObj, and
 * ClickBuyEvent hands the totals to BuyItemService or shows a message when the cart is empty.
 * shoppinngCartDAO is assigned only in CreateItem, so RemoveItem, BuyRemoveItem and SumPrice need
 * CreateItem to have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;
///<summary>
/// Implement the change in view
/// </summary>
public class ShoppingCartUIController
{
    UIGrid uiGrid;
    /// <summary>
    /// Index of the next row to create; it sets the row's vertical offset and name, and ClearItem
    /// resets it to 0.
    /// </summary>
    int Count;
    /// <summary>
    /// Last price looked up, written by CreateItem and SumPrice.
    /// </summary>
    int Price;
    public ShoppingCartUI ShoppingCartUI;
    public ClothDAO clothDAO;
    public HavingClothDAO havingClothDAO;
    public ShoppingcartDAO shoppinngCartDAO;
    public ItemDAO itemDAO;
    public MerchandiseDAO merchandiseDAO;
    public MerchandisePriceDAO priceDAO; 
    /// <summary>
    /// Payment type of the entry most recently processed by CreateItemObj or SumPrice.
    /// </summary>
    PaymentType CoinMode;
    public int Coin;
    public int Money;
    /// <summary>
    /// Merchandise IDs of created rows, split by payment type; their combined count is the cart
    /// size checked by ClickBuyEvent.
    /// </summary>
    public List<int> coinMerchandise;
    public List<int> eCurrencyMerchandise;
    public List<GameObject> itemList;
    public PlayerDataDAO playerDataDAO;
    private ShoppingUIController shoppingUIController;

    public ShoppingCartUIController(ShoppingCartUI ui)
    {
        this.ShoppingCartUI = ui;
        playerDataDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
        havingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
        merchandiseDAO = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
        priceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
        itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        eCurrencyMerchandise = new List<int>();
        coinMerchandise = new List<int>();
        itemList = new List<GameObject>();
        if (this.ShoppingCartUI != null)
            uiGrid = this.ShoppingCartUI.grid.GetComponent<UIGrid>();
        if (this.ShoppingCartUI.shoppingUI != null)
        {
            shoppingUIController = this.ShoppingCartUI.shoppingUI.ShoppingUIController;
        }
    }
    ~ShoppingCartUIController()
    {
        this.ShoppingCartUI = null;
        coinMerchandise = null;
        eCurrencyMerchandise = null;
        clothDAO = null;
        itemList = null;
        havingClothDAO = null;
        shoppinngCartDAO = null;
        playerDataDAO = null;
    }
    /// <summary>
    /// 使用者點下Buy按鈕
    /// </summary>
    public void ClickBuyEvent()
    {
        // Counts entries across both payment lists, e.g. 2 coin rows plus 1 eCurrency row gives 3,
        // so a cart with any row goes to the buy path.
        int sum = 0;
        if (eCurrencyMerchandise != null)
            sum += eCurrencyMerchandise.Count;
        if (coinMerchandise != null)
            sum += coinMerchandise.Count;

        //購物車中有東西
        if (sum != 0)
        {
            // The current totals are copied into playerMoney, and those fields are then passed to
            // ClickBuyAll.
            this.ShoppingCartUI.playerMoney.sumeCurrency = Money;
            this.ShoppingCartUI.playerMoney.sumCoin = Coin;
            BuyItemService BuyItemService = new BuyItemService(shoppingUIController);
            BuyItemService.ClickBuyAll(sum, this.ShoppingCartUI.playerMoney.sumCoin, this.ShoppingCartUI.playerMoney.sumeCurrency);
        }
        //購物車中沒東西
        else
        {
            StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
            string message = dao.FindMessagePattern(604);  //購物車內沒有商品選購
            BaseDialogFactory factory = new BaseDialogFactory(message, string.Empty, null, null, null);
            factory.CreateDialog();
        }
    }

    /// <summary>
    /// update外觀
    /// </summary>
    private void WrapContentEenabled()
    {
        // Only a list longer than five rows is rearranged; five or fewer keep the layout from the
        // grid.
        if (itemList.Count > 5)
        {
            this.ShoppingCartUI.Rearrang();
        }
    }

    /// <summary>
    /// 清除Item
    /// </summary>
    public void ClearItem()
    {
        // Resets counters, totals and ID lists and destroys the grid's rows, but leaves the stored
        // cart in ShoppingcartDAO untouched.
        Count = 0;
        Coin = 0;
        Money = 0;
        itemList.Clear();
        eCurrencyMerchandise.Clear();
        coinMerchandise.Clear();
        this.ShoppingCartUI.itemTexture.enabled = false;   //關掉右方Icon
        // Concatenating with string.Empty turns the int into label text, e.g. 0 becomes "0".
        this.ShoppingCartUI.sumCoinLabel.text = string.Empty + Coin;
        this.ShoppingCartUI.sumMoneyLabel.text = string.Empty + Money;
        ItemsDestroy(this.ShoppingCartUI.grid);
    }

    /// <summary>
    /// 商品種類展開
    /// </summary>
    public void CreateItem()
    {
        if (this.ShoppingCartUI != null)
        {
            shoppinngCartDAO = DAOFactory.GetDAO(DAOType.Shoppingcart) as ShoppingcartDAO;
            ClearItem();
            List<ShoppingcartItem> sclist = shoppinngCartDAO.StoreShoppingList(0);
            if (sclist != null)
            {
                // Iterates an array copy of the list, so deletions through BuyRemoveItem during
                // the loop do not change the sequence being enumerated.
                foreach (ShoppingcartItem temp in sclist.ToArray())
                {
                    Merchandise m2 = merchandiseDAO.FindMerchandise(temp.Merchandiseid);


                    // Merchandise that is missing or no longer selling is deleted from the stored
                    // cart and gets no row.
                    if (m2 != null && m2.selling)
                    {
                        ClothData cd = clothDAO.SearchClothByItemID(m2.itemID);

                        // An entry without cloth data gets no row but stays in the stored cart.
                        if (cd != null)
                        {
                            Item i = itemDAO.FindItem(cd.itemID);
                            MerchandisePrice c = priceDAO.FindPrice(temp.Merchandiseid,temp.Payment);
                            if (c != null)
                            {
                                Price = c.Price;
                            }
                            else {
                                // Without a price for this payment type the entry is skipped and
                                // stays in the stored cart.
                                continue;
                            }
                            CreateItemObj(temp.Payment, temp.Merchandiseid, i.name, c.Price);
                        }
                    }
                    else {

                        
                        BuyRemoveItem(temp.Merchandiseid);
                    }
                    
                }
            }

            //鉅底
			uiGrid.repositionNow = true;
            WrapContentEenabled();

            // Totals are rebuilt from the stored cart, replacing those accumulated by
            // CreateItemObj; SumPrice counts every stored entry whose merchandise and price are
            // found, without checking cloth data.
            SumPrice();
        }
    } 
    
    /// <summary>
    /// 創造商品種類obj
    /// </summary>
    /// <param name="payment"></param>
    /// <param name="merchandiseID"></param>
    /// <param name="name"></param>
    /// <param name="price"></param>
    private void CreateItemObj(PaymentType payment, int merchandiseID ,string name , int price)
    {
        GameObject micr = GameObject.Instantiate(Resources.Load("Prefab/ShoppingCart/Buy_item")) as GameObject;
        OrderMerchandiseDisplayer aaa = micr.GetComponent<OrderMerchandiseDisplayer>();
        CoinMode = payment;
        aaa.SetData(merchandiseID,name, CoinMode, price, ShoppingCartUI);       
        micr.transform.parent = ShoppingCartUI.grid.transform;
        micr.transform.localScale = new Vector3(1,1,1);
        // Rows are spaced 50 units downward, e.g. the third row (Count 2) sits at y = -100 and is
        // named buy2.
        micr.transform.localPosition = new Vector3(0, 0 - 50 * Count, 0);
        micr.name = "buy"+Count;
        itemList.Add(micr);
        if (Count == 0)
        {
            // Selecting the first row makes it the initial focus of the cart.
            aaa.ClickDown();   //第一個為Focues
        }
        Count++;
        // A payment type other than eCurrency or Coin still gets a row but is not added to either
        // ID list or total.
        if(CoinMode == PaymentType.eCurrency)
        {
            eCurrencyMerchandise.Add(merchandiseID);            
            Money += price;

        }
        else if (CoinMode == PaymentType.Coin)
        {
            coinMerchandise.Add(merchandiseID);            
            Coin += price;
        }
    }

    /// <summary>
    /// 使用者點下離開按鈕
    /// </summary>
    /// <param name="id"></param>
    public void RemoveItem(int id)
    {
        if (ShoppingCartUI != null)
        {
            this.ShoppingCartUI.itemTexture.enabled = false;      //關掉右方Icon
            // List.Remove drops only the first matching ID, so each call removes one occurrence
            // from each list.
            eCurrencyMerchandise.Remove(id);
            coinMerchandise.Remove(id);
            this.shoppinngCartDAO.DeleteMerchandise(id);
            // The clicked row is moved out of the grid before Destroy, because Unity destroys
            // objects at frame end and Reposition would otherwise still lay it out.
            this.ShoppingCartUI.clickObj.gameObject.transform.parent = this.ShoppingCartUI.gameObject.transform;
            itemList.Remove(this.ShoppingCartUI.clickObj.gameObject);
            GameObject.Destroy(this.ShoppingCartUI.clickObj.gameObject);
            // Clearing clickObj means a later RemoveItem needs a new row to be selected first.
            this.ShoppingCartUI.clickObj = null;
            uiGrid.Reposition();
            WrapContentEenabled();
            SumPrice();
        }
    }

    /// <summary>
    /// 購買時並不會刷新UI而是刪除gameobject
    /// </summary>
    /// <param name="id"></param>
    public void BuyRemoveItem(int id)
    {
        // Only the stored cart entry is deleted; rows, ID lists and totals keep their values until
        // the next CreateItem or SumPrice.
        this.ShoppingCartUI.itemTexture.enabled = false;      //關掉右方Icon
        this.shoppinngCartDAO.DeleteMerchandise(id);
    }

    /// <summary>
    /// 計算總共買多少
    /// </summary>
    public void SumPrice()
    {
        if (ShoppingCartUI != null)
        {
            List<ShoppingcartItem> sclist = shoppinngCartDAO.StoreShoppingList(0);
            if (sclist != null)
            {
                // Totals restart from zero on each call, so repeated calls do not accumulate.
                Money = 0;
                Coin = 0;
                foreach (ShoppingcartItem temp in sclist)
                {
                    Merchandise trade = merchandiseDAO.FindMerchandise(temp.Merchandiseid);
                    if (trade != null)
                    {
                        MerchandisePrice comp = priceDAO.FindPrice(trade.merchandiseID, temp.Payment);
                        // Entries with no price for their payment type add nothing to either
                        // total.
                        if (comp == null)
                            continue;
                        CoinMode = temp.Payment;
                        if (CoinMode == PaymentType.eCurrency)
                        {
                            Price = comp.Price;
                            Money += Price;
                        }
                        else if (CoinMode == PaymentType.Coin)
                        {
                            Price = comp.Price;
                            Coin += Price;
                        } 
                    }
                }
            }
            else {
                // With no stored list, both totals show 0.
                Coin = 0;
                Money = 0;
            }

            this.ShoppingCartUI.playerMoney.sumCoin = Coin;
            this.ShoppingCartUI.playerMoney.sumeCurrency = Money;

            ShoppingCartUI.sumCoinLabel.text = string.Empty + Coin;
            ShoppingCartUI.sumMoneyLabel.text = string.Empty + Money;
        }
    }

    public void ShowItemTexture(int merchandiseID)
    {
        // The icon is loaded through AssetBundleService, and the texture is shown only inside the
        // callback once the asset bundle is available.
        Merchandise merchandise = merchandiseDAO.FindMerchandise(merchandiseID);
        Item item = itemDAO.FindItem(merchandise.itemID);
        AssetBundleService.Load(item.icon, (assets) =>
        {
            ShoppingCartUI.itemTexture.enabled = true;
            ShoppingCartUI.itemTexture.mainTexture = assets.StoreIcon;
            ShoppingCartUI.itemTexture.GetComponent<AutoChangedScale>().Changed();
        }, true, null);
    }

    /// <summary>
    /// 毀滅Object
    /// </summary>
    /// <param name="rootObj"></param>
    private void ItemsDestroy(GameObject rootObj)
    {
        // Iterating the Transform enumerates the direct children of the grid, i.e. the cart rows.
        Transform Countrys = rootObj.GetComponent<Transform>();
        foreach (Transform Country in Countrys)
        {
            if (Country.gameObject != null) { 
                GameObject.Destroy(Country.gameObject);
            }
        }
        // Children are detached only while the cart UI is active; detaching takes them out of the
        // grid at once, while Destroy itself completes at frame end.
        if (ShoppingCartUI.gameObject.activeSelf)
        {
            if (ShoppingCartUI != null)
            {
                    Countrys.DetachChildren();
            }
        }
    }
}
