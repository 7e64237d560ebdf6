/*
 * Fills one MerchandiseUI from the public merchandise field: icon and title from its item, a price
 * label for each coin or eCurrency price, and the owned or in-cart marker. The overload taking a
 * Merchandise sets the field and then redraws. The parameterless ShowMerchandise and merchandiseID
 * both expect the field to be set already.
 */
using UnityEngine;
using MiniJSON;
using System.Collections.Generic;
/// <summary>
/// IController of MerchandiseUI about Shopping
/// </summary>
public class MerchandiseUIController
{
    public Merchandise merchandise;
    public MerchandiseUI merchandiseUI;
    /// <summary>
    /// Reads through merchandise, so it throws a NullReferenceException until the field is set.
    /// </summary>
    public int merchandiseID
    {
        get{
            return merchandise.merchandiseID;
        }
    }
    public MerchandiseUIController(MerchandiseUI merchandiseUI)
    {
        this.merchandiseUI = merchandiseUI;
    }
    /// <summary>
    /// 設定和顯示商品
    /// </summary>
    public void ShowMerchandise()
    {
        MerchandisePriceDAO merchandisePriceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
        List<MerchandisePrice> mps = merchandisePriceDAO.FindPrice(merchandise.merchandiseID);
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;

        Item item = itemDAO.FindItem(merchandise.itemID);
        // When the item is missing, the method returns before touching the prices or markers, so
        // the old display stays.
        if (item == null)
            return;

        merchandiseUI.SetIcon(item.icon);
        merchandiseUI.SetTitle(item.name);

        //----------隱藏商品價錢----------
        merchandiseUI.HideAllPrice();

        //---------設置商品價錢-----------
        foreach (var temp in mps)
        {
            int price = temp.Price;
            int displayprice = temp.Price;

            
            // Only Coin and eCurrency entries are drawn; any other payment type is skipped.
            switch (temp.Payment)
            {
                case PaymentType.Coin:
                    merchandiseUI.SettingPrice(PaymentType.Coin, price,displayprice);
                    break;
                case PaymentType.eCurrency:
                    merchandiseUI.SettingPrice(PaymentType.eCurrency, price, displayprice);
                    break;
            }
        }

        HavingClothDAO havingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
        ClothDAO clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;

        ClothData cloth = clothDAO.SearchClothByItemID(merchandise.itemID);
        // Both markers are cleared before at most one is set, so a reused UI drops its old state.
        // An owned item never has its cart state checked.
        merchandiseUI.SetAlreadyHave(false);
        merchandiseUI.SetAlreadyInCart(false);

        if (cloth != null && havingClothDAO.IsHavingCloth(cloth.clothID) == true)
            merchandiseUI.SetAlreadyHave(true);
        else
        {
            //----------確認是否在購物車中----------
            ShoppingcartDAO shoppingDAO = DAOFactory.GetDAO(DAOType.Shoppingcart) as ShoppingcartDAO;
            bool actived = shoppingDAO.HasMerchandise(merchandise.merchandiseID);
            merchandiseUI.SetAlreadyInCart(actived);
        }
    }
    public void ShowMerchandise(Merchandise merchandiseData)
    {
        merchandise = merchandiseData;
        ShowMerchandise();
    }

    public void ShowChosingIcon(bool show)
    {
        merchandiseUI.SetChosing(show);
    }
}
