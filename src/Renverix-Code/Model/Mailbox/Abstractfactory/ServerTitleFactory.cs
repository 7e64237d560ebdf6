/// <summary>
/// 伺服器公告的郵件 (樣板5)：樣板名稱、標題、樣板的寄件者
/// </summary>
public class ServerTitleFactory : MailAbstractFactory
{
    public ServerTitleFactory(AttachmentMailDisplayer mailUI, AttachmentMail mailData) : base(mailUI, mailData) { }

    protected override void SetExpanedUI()
    {
        // Template description becomes the name and the mail title becomes the detail; no item or
        // count is shown.
        mailUI.SetName(mailType.description);
        mailUI.SetDetail(mailData.Title);
        mailUI.SetSenderName(mailType.sender);
    }
}
