/// <summary>
/// 文字與禮物的郵件 (樣板1~4)：標題、禮物×數量、樣板的寄件者
/// </summary>
public class MailTypeFactory : MailAbstractFactory
{
    public MailTypeFactory(AttachmentMailDisplayer mailUI, AttachmentMail mailData) : base(mailUI, mailData) { }

    protected override void SetExpanedUI()
    {
        mailUI.SetName(mailData.Title);
        mailUI.SetDetail(item.name + " x " + mailData.Number);
        // Sender comes from the mail type template, not from the mail record as in the friend and
        // item factories.
        mailUI.SetSenderName(mailType.sender);
    }
}
