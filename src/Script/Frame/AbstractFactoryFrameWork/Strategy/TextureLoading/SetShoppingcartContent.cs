/// <summary>
/// Writes a merchandise's item name into a label. It resolves the merchandise id to an item id,
/// then to the item, through the merchandise and item DAOs.
/// </summary>
public class SetShoppingcartContent : IDialogStategy 
{
	private UILabel Content ;
	private int Merchandiseid ;

	public SetShoppingcartContent(UILabel content, int merchandiseid)
	{
		Content = content ;
		Merchandiseid = merchandiseid;
	}

	public void DispalyUI()
	{
		MerchandiseDAO merchandisedao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO ;
		ItemDAO itemdao = DAOFactory.GetDAO (DAOType.Item) as ItemDAO ;
		Merchandise merchandise = merchandisedao.FindMerchandise(Merchandiseid) ;
		Item item = itemdao.FindItem(merchandise.itemID) ;
		Content.text = item.name ;
		DAOFactory.DisposeDAO(DAOType.Cloth) ;
	}
}
