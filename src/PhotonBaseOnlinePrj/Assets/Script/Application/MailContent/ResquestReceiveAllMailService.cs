/*
 * Claims a batch of attachment mails in one request: every mail is marked as checked and its ID
 * collected, then the count the DAO reports back is shown in a dialog once the player data, item
 * and theme DAOs have reloaded.
 */
using System.Collections.Generic;

public class ResquestReceiveAllMailService : IReceiveMailFactory
{
    private List<AttachmentMail> MailList;

    public ResquestReceiveAllMailService(List<AttachmentMail> mails)
    {
        MailList = mails;
    }

    public void ResquestServer()
    {

        MailDAO mailDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Mail) as MailDAO;
        CheckedDAO checkDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;
        List<int> list_mail = new List<int>();

        // An empty MailList still sends a request with an empty ID list.
        foreach (AttachmentMail mail in MailList)
        {
            list_mail.Add(mail.mailData.mailID);
            checkDAO.CheckAttachmentMail(mail);
        }
        mailDAO.ReceiveAllMail(CreateDialog, list_mail);
    }

    /// <summary>
    /// Reloads and shows the dialog for any result; there is no separate failure branch here.
    /// </summary>
    private void CreateDialog(int hasReceive)
    {
        List<ProxyDAOType> list = new List<ProxyDAOType>
                                               {
                                                   ProxyDAOType.PlayerData, 
                                                   ProxyDAOType.HavingItem,
                                                   ProxyDAOType.HavingTheme
                                               };

        ReLoadDAOService.ReLoadDAOList(list, delegate()
                                    {
                                        StaticMessagePatternDAO staticpatternDAO = 
                                        DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
                                        // hasReceive fills the format placeholder in pattern 128,
                                        // e.g. a count of 3 is inserted as 3.
                                        string content = string.Format(staticpatternDAO.FindMessagePattern(128), hasReceive);
                                        BaseDialogFactory factory = new BaseDialogFactory(content, string.Empty);
                                        factory.CreateDialog();
                                    });
    }
}
