/*
 * Answers a friend-join mail: the chosen JoinFriendType decides whether the mail DAO accepts or
 * rejects it, and an accept reports back a numeric state that picks which message dialog to show.
 * Dialog title and content texts come from the static message pattern DAO by ID.
 */
using System;
using UnityEngine;

public class AcceptFriendService : IReceiveMailFactory
{
    private JoinFriendMail JoinMail;
    private JoinFriendType Type;

    public AcceptFriendService(JoinFriendMail mail,JoinFriendType type)
    {
        JoinMail = mail;
        Type = type;
    }

    public void ResquestServer()
    {
        MailDAO mailDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Mail) as MailDAO;

        // Reject passes no callback, so only an accept can produce a dialog; any other type does
        // nothing.
        switch (Type)
        {
            case JoinFriendType.Accept:
                mailDAO.AcceptJoinFriend(AcceptDialog,JoinMail);
                break;
            case JoinFriendType.Reject:
                mailDAO.RejectJoinFriend(JoinMail);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Maps the state passed back by AcceptJoinFriend to a title and content pattern pair; states 2
    /// to 4 share title 115, states 3 and 4 show the same pair, and any other state shows nothing.
    /// </summary>
    private void AcceptDialog(int state)
    {
        string title = string.Empty;
        string content = string.Empty;
        AbstractDialogFactory factory = null;
        StaticMessagePatternDAO staticpatternDAO = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;

        switch (state)
        {
            case 1:
                title = staticpatternDAO.FindMessagePattern(113);
                content = staticpatternDAO.FindMessagePattern(114);
                factory = new BaseDialogFactory(title, content);
                factory.CreateDialog();
                break;
            case 2:
                title = staticpatternDAO.FindMessagePattern(115);
                content = staticpatternDAO.FindMessagePattern(117);
                factory = new BaseDialogFactory(title, content);
                factory.CreateDialog();
                break;
            case 3:
                title = staticpatternDAO.FindMessagePattern(115);
                content = staticpatternDAO.FindMessagePattern(116);
                factory = new BaseDialogFactory(title, content);
                factory.CreateDialog();
                break;
            case 4:
                title = staticpatternDAO.FindMessagePattern(115);
                content = staticpatternDAO.FindMessagePattern(116);
                factory = new BaseDialogFactory(title, content);
                factory.CreateDialog();
                break;
            default: break;
        }
    }
}
