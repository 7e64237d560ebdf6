/// <summary>
/// 郵件樣板ID (static_mail_type 的 typeID)
/// </summary>
public enum MailTypeIDDefine
{
    CONTENT_TEXT_PRESENT = 1,
    CONTENT_TITLE_TEXT_PRESENT = 2,
    CONTENT_TEXT_PRESENT_3DIAMOND = 3,
    CONTENT_HTML5 = 4,
    CONTENT_TITLE_SERVER = 5,
    CONTENT_ITEM = 6,
    CONTENT_TITLE_FRIEND = 7
}
