/// <summary>
/// Sets an item icon from a merchandise by resolving the merchandise id to its item. System items
/// with id 97 or 99 get fixed sprite names, and other system ids keep the current sprite. Any
/// non-system item has its sprite name cleared.
/// </summary>
public class SetItemSprite : IDialogStategy
{
    private int merchandiseID ;
    private UISprite itemIcon ;

    public SetItemSprite(UISprite icon, int merchandiseID)
    {
        itemIcon = icon ;
        this.merchandiseID = merchandiseID;
    }

    ~SetItemSprite()
    {
        itemIcon = null;
    }

    public void DispalyUI()
    {
        MerchandiseDAO dao = DAOFactory.GetDAO (DAOType.Merchandise) as MerchandiseDAO;
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        Merchandise m = dao.FindMerchandise(merchandiseID);
        Item i = itemDAO.FindItem(m.itemID);
        switch(i.type)
        {
            case ItemType.system:
                switch(i.itemID)
                {
                    case 97:
                        itemIcon.spriteName = "mail_002";
                        break;

                    case 99:
                        itemIcon.spriteName = "mail_001";
                        break;
                }
              break;

            default:
                itemIcon.spriteName = string.Empty;
                break;
        }
    }
}
