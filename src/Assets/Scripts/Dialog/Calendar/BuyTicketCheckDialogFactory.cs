/*
 * Confirms buying a mission ticket merchandise. The constructor turns the count into an
 * "x"-prefixed label, so 3 becomes "x3", and SetStrategy fills the title, count, price and icon
 * for the merchandise ID. The right button first checks the player's balance against the
 * merchandise's price rows. The calendar ticket purchase API is called only if every check passes,
 * and its callback destroys the dialog. The left button destroys the dialog directly.
 */
using UnityEngine;

public class BuyTicketCheckDialogFactory : AbstractDialogFactory
{
	private int merchandiseID;
	private string numberText;
	private string titleText;
	private BuyTicketCheckDialog dialog;
	private string dialogName = "BuyTicketCheckDialog";
	
	public BuyTicketCheckDialogFactory(int mID, int number, string title)
		:base()
	{
		merchandiseID = mID;
		numberText = "x" + number;
		titleText = title;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + dialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		dialog = tDialog.GetComponent<BuyTicketCheckDialog>();
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetString(dialog.titleLabel, titleText));
		AddStrategy(new SetString(dialog.numberLabel, numberText));
		AddStrategy(new SetItemPrice(dialog.spendLabel, merchandiseID));
		AddStrategy(new SetItemSprite(dialog.itemIcon, merchandiseID));
	}
	
	public override void RegisterEvent ()
	{
		dialog.rightButtonEvent += RightButtonEvent;
		dialog.leftButtonEvent += LeftButtonEvent;
	}
	
	private void RightButtonEvent(BuyTicketCheckDialog dialog)
	{
		if(CheckPlayerGameCoin()){
			CalendarAPIService.BuyMissionTickeAPI(merchandiseID, () => {
				Object.Destroy(dialog.gameObject);
			});
		}
	}
	
	private void LeftButtonEvent(BuyTicketCheckDialog dialog)
	{
		Object.Destroy(dialog.gameObject);
	}
	
	/// <summary>
	/// Walks every price row for the merchandise, comparing coin prices with GameCoins and
	/// eCurrency prices with eCurrency. The first shortfall shows message pattern 8 or 9 in a base
	/// dialog, destroys this dialog and returns false. Rows with any other payment type are
	/// ignored, and an empty price list returns true.
	/// </summary>
	private bool CheckPlayerGameCoin()
	{
		PlayerDataDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
		StaticMessagePatternDAO messageDAO = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
		MerchandisePriceDAO priceDAO = DAOFactory.GetDAO(DAOType.MerchandisePrice) as MerchandisePriceDAO;
		var priceData = priceDAO.FindPrice(merchandiseID);
		foreach(MerchandisePrice data in priceData)
		{
			switch(data.Payment)
			{
			case PaymentType.Coin:
				if(dao.PlayerData.GameCoins < data.Price)
				{
					string content = messageDAO.FindMessagePattern(8);
					BaseDialogFactory baseFactory = new BaseDialogFactory(content, string.Empty, null, null, null);
			 		baseFactory.CreateDialog();
					Object.Destroy(dialog.gameObject); 
					return false;
				}
				break;
			case PaymentType.eCurrency:
				if(dao.PlayerData.eCurrency < data.Price)
				{
					string content = messageDAO.FindMessagePattern(9);
					BaseDialogFactory baseFactory = new BaseDialogFactory(content, string.Empty, null, null, null);
			 		baseFactory.CreateDialog();
					Object.Destroy(dialog.gameObject); 
					return false;
				}
				break;
			}
		}
		
		return true;
	}
}
