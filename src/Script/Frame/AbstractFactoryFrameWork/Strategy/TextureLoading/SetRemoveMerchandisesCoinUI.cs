/// <summary>
/// Shows the currency icon for a merchandise already in the shopping cart. The cart entry's payment
/// type selects Coin or Bank, and any other type hides both. SearchMerchandise must find the entry,
/// since its Payment is read directly.
/// </summary>
public class SetRemoveMerchandisesCoinUI : IDialogStategy 
{
	private RemoveItemDialog RemoveItem ;
	private int Merchandiseid ;

	public  SetRemoveMerchandisesCoinUI(RemoveItemDialog removeItem,int merchandiseid)
	{
		RemoveItem = removeItem;
		Merchandiseid = merchandiseid;
	}

	public void DispalyUI()
	{
		ShoppingcartDAO shoppingcartdao = DAOFactory.GetDAO(DAOType.Shoppingcart) as ShoppingcartDAO;
		ShoppingcartItem item = shoppingcartdao.SearchMerchandise(Merchandiseid);
		PaymentType payment = item.Payment;

		switch(payment)
		{
		case PaymentType.Coin:
			RemoveItem.Bank.SetActive(false);
			RemoveItem.Coin.SetActive(true);
			break;

		case PaymentType.eCurrency:
			RemoveItem.Bank.SetActive(true);
			RemoveItem.Coin.SetActive(false);
			break;

		default:
			RemoveItem.Bank.SetActive(false);
			RemoveItem.Coin.SetActive(false);
			break;
		}
	}
}
