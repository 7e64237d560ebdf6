/*
 * Shows a merchandise's coin price on a label. DispalyUI reads the price list for the id, takes
 * the first entry paid in Coin, and writes 0 when there is none.
 */
using System.Collections.Generic;

public class SetItemPrice : IDialogStategy
{
    private int merchandiseID ;
    private UILabel priceLabel ;

    public SetItemPrice(UILabel label, int mID)
    {
        priceLabel = label;
        merchandiseID = mID;
    }

    ~SetItemPrice()
    {
        priceLabel = null;
    }

    public void DispalyUI()
    {
        MerchandisePriceDAO dao = DAOFactory.GetDAO (DAOType.MerchandisePrice) as MerchandisePriceDAO;
        List<MerchandisePrice> pricelist = dao.FindPrice(merchandiseID);
        // Example: prices [eCurrency 30, Coin 500] show "500", while a list with only eCurrency
        // entries shows "0".
        int price = 0;
        foreach (MerchandisePrice p in pricelist)
        {
            if(p.Payment == PaymentType.Coin)
            {
                price = p.Price;
                break;
            }
        }

        priceLabel.text = price.ToString();
    }
}
