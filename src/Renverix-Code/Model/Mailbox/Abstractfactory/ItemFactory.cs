/// <summary>
/// 道具的郵件 (樣板6，及其他樣板)：道具名稱、道具×數量、寄件者
/// </summary>
public class ItemFactory : MailAbstractFactory
{
    public ItemFactory(AttachmentMailDisplayer mailUI, AttachmentMail mailData) : base(mailUI, mailData) { }

    protected override void SetExpanedUI()
    {
        // Name is the item's own name rather than the mail title, so both lines start with it.
        mailUI.SetName(item.name);
        mailUI.SetDetail(item.name + " x " + mailData.Number);
        mailUI.SetSenderName(mailData.mailData.Sender);
    }
}
