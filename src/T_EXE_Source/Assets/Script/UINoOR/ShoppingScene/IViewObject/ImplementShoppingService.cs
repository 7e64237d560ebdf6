/*
 * Adds one merchandise to the shopping cart. ImplementShopping stores the ID in Merchandiseid, and
 * the later steps read it from there. CheckMerchandiseRepeat stops the flow for items that are
 * already owned or already in the cart. CheckPaymentWay then either adds the item at once with its
 * only payment type or opens a PaymentDialogFactory so the player can choose one.
 * BuyMerchandiseFinish shows the success hint, writes the cart entry and then calls OnFinished.
 */
using System;
using MiniJSON;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Use To Shopping Cart Service
/// </summary>
public class ImplementShoppingService
{
    /// <summary>
    /// Invoked after a cart entry is written, and also handed to the payment dialog when several
    /// prices exist.
    /// </summary>
    public System.Action OnFinished { get; set; }
    /// <summary>
    /// Set only by ImplementShopping, so the private checks must run after it.
    /// </summary>
    private int Merchandiseid;
    private ShoppingcartDAO ShoppingDAO;
    private MerchandiseDAO MerchandiseDAO;
    private MerchandisePriceDAO MerchandisePriceDAO;

    public ImplementShoppingService()
    { 
        ShoppingDAO = DAOFactory.GetDAO(DAOType.Shoppingcart) as ShoppingcartDAO;
        MerchandisePriceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
        MerchandiseDAO = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
    }
    /// <summary>
    /// Besides clearing its references, the finalizer asks DAOFactory to dispose the
    /// MerchandisePrice and Merchandise DAOs; the Shoppingcart DAO is left alone.
    /// </summary>
    ~ImplementShoppingService()
    {
        this.MerchandisePriceDAO = null;
        this.MerchandiseDAO = null;
        OnFinished = null;
        DAOFactory.DisposeDAO(DAOType.MerchandisePrice);
        DAOFactory.DisposeDAO(DAOType.Merchandise);
    }
    public void ImplementShopping(int merchandiseid)
    {
        
        Merchandiseid = merchandiseid;
        // True means stop here, whether a hint dialog was shown or not. An unknown merchandise ID
        // returns false, so the flow goes on to the payment check.
        bool Repeat = CheckMerchandiseRepeat();
        
        if (Repeat == false)
        {
            CheckPaymentWay();
        }
        
    }
    /// <summary>
    /// 已有衣服 or 購物車已經有
    /// </summary>
    /// <returns></returns>
    private bool CheckMerchandiseRepeat()
    {
        Merchandise merchandise = MerchandiseDAO.FindMerchandise(Merchandiseid);
        if (merchandise == null)
            return false;

        ClothDAO clothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
        HavingClothDAO havingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;

        ClothData cloth = clothDAO.SearchClothByItemID(merchandise.itemID);
        // A merchandise with no matching cloth counts as a repeat: nothing is shown and nothing is
        // added.
        if (cloth == null)
            return true;

        //__擁有衣物
        if (havingClothDAO.IsHavingCloth(cloth.clothID) == true)
        {
            string message = "已經擁有該衣物囉~!";
            ShoppingCartAutoHintDialogFactory factory = new ShoppingCartAutoHintDialogFactory(message, merchandise.merchandiseID);
            factory.CreateDialog();
            return true;
        }

        //__購物車中已經有此商品
        bool hasEd = ShoppingDAO.HasMerchandise(Merchandiseid);
        if (hasEd == true)
        {
            string message = "購物車裡已經有囉~!";
            ShoppingCartAutoHintDialogFactory factory = new ShoppingCartAutoHintDialogFactory(message, merchandise.merchandiseID);
            factory.CreateDialog();
            return true;
        }
        return false;
    }

    private void CheckPaymentWay()
    {
        List<MerchandisePrice> merchadisePrice = MerchandisePriceDAO.FindPrice(Merchandiseid);
        int sum = merchadisePrice.Count;
        // With no price entries only the local count changes; no dialog opens and no cart entry is
        // written.
        if (sum < 1)
        {
            sum = 2;

        }
        else if (sum > 1)
        {
            // Several prices: the dialog gets the ID and OnFinished and leaves the choice of
            // currency to the player.
            PaymentDialogFactory BuyOnePaymentDialogFactory = new PaymentDialogFactory(Merchandiseid, OnFinished);
            BuyOnePaymentDialogFactory.CreateDialog();
        }
        else
        {
            // Exactly one price: that payment type is used without asking.
            BuyMerchandiseFinish(Merchandiseid, merchadisePrice[0].Payment);
        }
    }

    /// <summary>
    /// Order matters: the entry is added before OnFinished runs, so a refresh triggered by the
    /// callback already sees the item in the cart.
    /// </summary>
    public void BuyMerchandiseFinish(int merchandiseid, PaymentType payment)
    {
        string message = "已經成功放進購物車!";
        ShoppingCartAutoHintDialogFactory factory = new ShoppingCartAutoHintDialogFactory(message, merchandiseid);
        factory.CreateDialog();
        AddToShoppingCart(merchandiseid, payment);
        if (OnFinished != null)
            OnFinished();
    }

    private void AddToShoppingCart(int merchandiseid,PaymentType payment)
    {
        // The cart entry carries only the merchandise ID and the payment type; its price field is
        // not set here.
        MerchandisePrice temp = new MerchandisePrice();
        temp.merchandiseID = merchandiseid;
        temp.Payment = payment;
        Merchandise merchandise = MerchandiseDAO.FindMerchandise(merchandiseid);
        int classid = merchandise.storeClassID;
        int storeid = merchandise.storeID;
        // The store ID comes from the merchandise record, so the merchandise is looked up again by
        // ID.
        ShoppingDAO.AddMerchandise(temp, storeid);
    }
}
