/*
 * Handles the buy buttons of the shopping scene. For one merchandise it looks up the item, its
 * price list and the matching cloth. If the cloth is already owned it shows a hint; otherwise it
 * opens a payment-choice dialog when there are several prices, or a purchase-now dialog when there
 * is exactly one. Buying everything wraps the totals in an ItemSum for the bulk purchase dialog,
 * and adding to the cart is handed to a new ImplementShoppingService. The purchase dialogs and the
 * cart service all get onFinished, which refreshes the ShoppingUIController given to the
 * constructor.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuyItemService {

    private MerchandisePriceDAO MerchandisePriceDAO;
    private HavingClothDAO HavingClothDAO;
    private ShoppingUIController ShoppingUIController;
    private ClothDAO ClothDAO;

    /// <summary>
    /// The controller is kept only so that onFinished can refresh it; the three DAOs are fetched
    /// once here and reused on every click.
    /// </summary>
    public BuyItemService(ShoppingUIController controller)
    {
        this.ShoppingUIController = controller;
        LoadDAO();
    }
    ~BuyItemService()
    {
        this.ClothDAO = null;
        this.MerchandisePriceDAO = null;
        this.HavingClothDAO = null;
        this.ShoppingUIController = null;
    }
    private void LoadDAO()
    {
        this.MerchandisePriceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
        this.HavingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
        this.ClothDAO = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
    }

    public void ClickBuyOne(int merchandiseID)
    {
        MerchandiseDAO merchandiseDAO = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        Merchandise merchandise = merchandiseDAO.FindMerchandise(merchandiseID);
        if (merchandise == null)
            return;

        Item item = itemDAO.FindItem(merchandise.itemID);
        List<MerchandisePrice> Payment = MerchandisePriceDAO.FindPrice(merchandiseID);
        // The number of price entries picks the dialog: more than one opens the payment choice and
        // exactly one buys straight away. With zero entries no dialog opens at all.
        int sum = Payment.Count;

        ClothData cloth = ClothDAO.SearchClothByItemID(item.itemID);
        // Coin is only the default. It is replaced when there is exactly one price, so a list
        // holding only an eCurrency price sends eCurrency to PurchaseNowDialogFactory.
        PaymentType eCurrency = PaymentType.Coin;
        if (Payment.Count == 1)
            eCurrency = Payment[0].Payment;
        //擁有衣物
        if (this.HavingClothDAO.IsHavingCloth(cloth.clothID) == false)
        {
            if (sum > 1)
            {
                BuyOnePaymentDialogFactory BuyOnePaymentDialogFactory = new BuyOnePaymentDialogFactory(merchandiseID, onFinished);
                BuyOnePaymentDialogFactory.CreateDialog();
            }
            else if (sum == 1)
            {
                PurchaseNowDialogFactory PurchaseNowDialogFactory = new PurchaseNowDialogFactory(merchandiseID, eCurrency, onFinished);
                PurchaseNowDialogFactory.CreateDialog();
            }
        }
        else
        {
            string message = "已經擁有該衣物囉~!";
            ShoppingCartAutoHintDialogFactory factory = new ShoppingCartAutoHintDialogFactory(message,merchandiseID);
            factory.CreateDialog();
        }
    }
    /// <summary>
    /// The three totals are copied unchanged into an ItemSum, which is what the bulk dialog takes.
    /// </summary>
    public void ClickBuyAll(int sumItem ,int sumCoin , int sumeCurrency)
    {
        ItemSum ItemSum = new ItemSum();
        ItemSum.SumItem = sumItem;
        ItemSum.SumCoin = sumCoin;
        ItemSum.SumeCurrency = sumeCurrency;
        BuyMerchandisesDialogFactory BuyMerchandisesDialogFactory = new BuyMerchandisesDialogFactory(ItemSum,onFinished);
        BuyMerchandisesDialogFactory.CreateDialog();
    }

    /// <summary>
    /// Callback for the dialogs and the cart service, redrawing the shopping UI after a purchase or
    /// a cart change.
    /// </summary>
    void onFinished()
    {
        ShoppingUIController.RefreshUI();
    }

    public void AddToShoppingCart(int merchandiseID)
    {
        ImplementShoppingService implementService = new ImplementShoppingService();
        implementService.OnFinished = new System.Action(onFinished);
        implementService.ImplementShopping(merchandiseID);
    }

}
