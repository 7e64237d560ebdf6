/*
 * Template-method base for filling one attachment mail displayer. Init looks up the mail's item
 * and template type, sets the UI every mail shares (data, item icon, time), then calls the
 * subclass's SetExpanedUI for its own parts.
 */
using Assets.Script.DataAccess.DataStruct;

public abstract class MailAbstractFactory
{
    protected AttachmentMailDisplayer mailUI;
    protected AttachmentMail mailData;
    protected MailType mailType;
    protected Item item;

    public MailAbstractFactory(AttachmentMailDisplayer mailUI, AttachmentMail mailData)
    {
        this.mailUI = mailUI;
        this.mailData = mailData;
    }

    ~MailAbstractFactory()
    {
        mailUI = null;
        mailData = null;
        mailType = null;
        item = null;
    }

    /// <summary>
    /// 初始化所有需要的資料
    /// </summary>
    public void Init()
    {
        // The item must be loaded before SetBaseUI, because the icon lookup reads its itemID.
        // mailType is loaded here for subclasses to use.
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        MailTypeDAO mailTypeDAO = DAOFactory.GetDAO(DAOType.MailType) as MailTypeDAO;
        item = itemDAO.FindItem(mailData.Itemid);
        mailType = mailTypeDAO.FindMailType(mailData.templateType);

        SetBaseUI();

        SetExpanedUI();
    }

    /// <summary>
    /// 設定每個郵件類型都通用的UI
    /// </summary>
    private void SetBaseUI()
    {
        mailUI.SetData(mailData, item);
        mailUI.SetIcon(FindItemSprite(item));
        mailUI.SetTime(mailData.mailData.Time);
    }

    /// <summary>
    /// 設定是郵件類型都獨立的UI
    /// </summary>
    protected abstract void SetExpanedUI();

    /// <summary>
    /// Coin, e-money, super like and voltage map to mail_001 through mail_004, and any other ID
    /// maps to mail_005.
    /// </summary>
    private string FindItemSprite(Item item)
    {
        if (item.itemID == (int)ItemType.COIN)
        {
            return "mail_001";
        }
        else if (item.itemID == (int)ItemType.EMONEY)
        {
            return "mail_002";
        }
        else if (item.itemID == (int)ItemType.SUPERLIKE)
        {
            return "mail_003";
        }
        else if (item.itemID == (int)ItemType.VOLTAGE) //體力
        {
            return "mail_004";
        }
        else
        {
            return "mail_005";
        }
    }
}
