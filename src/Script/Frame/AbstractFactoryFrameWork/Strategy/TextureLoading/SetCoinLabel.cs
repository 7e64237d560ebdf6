/*
 * Shows a merchandise's coin price. It writes the first Coin entry from the price list, or the
 * text 100 when the list is empty or holds no coin price.
 */
using System.Collections.Generic;

public class SetCoinLabel : IDialogStategy 
{
    private UILabel CoinLabel ;
    private int Merchandiseid ;

    public SetCoinLabel(UILabel coinlabel, int merchandiseid)
    {
        CoinLabel = coinlabel;
        Merchandiseid = merchandiseid;
    }

    #region IDialogStategy implementation
    public void DispalyUI()
    {
        MerchandisePriceDAO merchandisepricedao = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
        List<MerchandisePrice> pricelist = merchandisepricedao.FindPrice(Merchandiseid);
        if(pricelist.Count > 0)
        {
            // Example: [eCurrency 30] finds nothing and shows "100"; [Coin 250, Coin 300] shows
            // "250".
            MerchandisePrice price = pricelist.Find(e =>e.Payment.Equals(PaymentType.Coin));
            if(price != null )
            {
                CoinLabel.text = price.Price.ToString();
                return ;
            }
        }
        CoinLabel.text = 100.ToString() ;
    }
    #endregion
}
