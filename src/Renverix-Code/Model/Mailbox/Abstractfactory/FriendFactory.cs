/// <summary>
/// 好友寄來的郵件 (樣板7)：標題、禮物×數量、寄件的好友
/// </summary>
public class FriendFactory : MailAbstractFactory
{
    /// <summary>
    /// Detail is the item's name and the mail's count; e.g. item Rose with Number 3 shows "Rose x
    /// 3".
    /// </summary>
    public FriendFactory(AttachmentMailDisplayer mailUI, AttachmentMail mailData) : base(mailUI, mailData) { }

    protected override void SetExpanedUI()
    {
        mailUI.SetName(mailData.Title);
        mailUI.SetDetail(item.name + " x " + mailData.Number);
        mailUI.SetSenderName(mailData.mailData.Sender);
    }
}
