/*
 * Shows a merchandise's e-currency price. DispalyUI writes the price of the first eCurrency entry,
 * or an empty string when the list is empty or has no such entry.
 */
using System.Collections.Generic;

public class SetBankLabel : IDialogStategy 
{
    private UILabel BankLabel ;
    private int Merchandiseid ;

    public SetBankLabel(UILabel banklabel, int merchandiseid)
    {
        BankLabel = banklabel;
        Merchandiseid = merchandiseid;
    }

    public void DispalyUI()
    {
        MerchandisePriceDAO merchandisepricedao = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
        List<MerchandisePrice> pricelist = merchandisepricedao.FindPrice(Merchandiseid);
        if(pricelist.Count > 0)
        {
            // List.Find returns the first match, so with two eCurrency entries the earlier one
            // wins.
            MerchandisePrice price = pricelist.Find(e =>e.Payment.Equals(PaymentType.eCurrency));
            if(price != null )
            {
                BankLabel.text = price.Price.ToString();
                return ;
            }
        }
        BankLabel.text = string.Empty;
    }
}
