/*
 * Claims one attachment mail: the mail is marked as checked locally, the mail DAO sends the
 * receive request, and the boolean result decides between a reward dialog built after player data
 * is reloaded and a plain message dialog.
 */
using System.Collections.Generic;

public class RequestReceiveMailService : IReceiveMailFactory
{
    private AttachmentMail AttachmentData;
    private Item ItemData;

    public RequestReceiveMailService(AttachmentMail maildata, Item itemdata)
    {
        AttachmentData = maildata;
        ItemData = itemdata;
    }

    public void ResquestServer()
    {
        MailDAO mailDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Mail) as MailDAO;
        CheckedDAO checkDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;
        // Marked before the request is sent, so it is recorded whatever the server answers.
        checkDAO.CheckAttachmentMail(AttachmentData);

        mailDAO.ReceiveMail(CreateDialog, AttachmentData);
    }

    private void CreateDialog(bool success)
    {
        List<ProxyDAOType> list;
        if (success)
        {
            list = new List<ProxyDAOType> 
                               {
                                   ProxyDAOType.PlayerData,
                                   ProxyDAOType.HavingItem,
                                   ProxyDAOType.HavingTheme
                               };

            // The reward dialog is built only after player data, owned items and themes have
            // reloaded, so it reads the refreshed DAOs.
            ReLoadDAOService.ReLoadDAOList(list, delegate()
                                                     {
                                                         LoadingView.Disable();

                                                         ReceiveMailDailogFactory factory =
                                                             new ReceiveMailDailogFactory(ItemData, AttachmentData);
                                                         factory.CreateDialog();
                                                     });
        }
        else
        {
            StaticMessagePatternDAO staticpatternDAO =
               DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
            
            string content = staticpatternDAO.FindMessagePattern(129);
            // Pattern 129 goes in as the title, with empty content.
            BaseDialogFactory factory = new BaseDialogFactory(content, string.Empty);
            factory.CreateDialog();
            return;
        }


    }
}
