/*
 * Online mail strategy in which every operation goes through a server request and the local mail
 * lists change only in the success callback. LoadData replaces both lists with the server reply,
 * notifies observers, and runs onFinished. ReceiveMail, AcceptJoinFriend and RejectJoinFriend
 * remove the given mail from its list once the server agrees. ReceiveAllMail instead reloads all
 * mail and then reports the server's count. When the server refuses, nothing changes locally and
 * no callback runs.
 */
using System;
using System.Collections.Generic;
using PL.Network;
namespace Assets.Script.DataAccess.DAOState{
	public class MailDAOServerState : MailDAOState {
		public MailDAOServerState(MailDAO dao) : base(dao){

		}
        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetMailListAPI(new GetMailListAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetMailListAPI.Response data) =>
            {
                var tempList = new MailProvider { joinmailData = data.joinmailData, attchmentData = data.attchmentData };
                SetMailsData(tempList);
                MailDAO.NotifyObservers();
                if (onFinished != null)
                {
                    onFinished(MailDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

        }

        public override void ReceiveMail(Action<bool> onFinish, AttachmentMail mail)
        {
            // Only the mail's id is sent, and the mail object itself is kept for the local removal
            // in the callback.
            var api = new ReceiveMailAPI(new ReceiveMailAPI.Send {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID,
                mail_id = mail.mailData.mailID
            });
            api.onSuccess = (ReceiveMailAPI.Response data) =>
            {
                // onFinish runs before the mail is removed and observers are notified, so code in
                // onFinish still finds the mail in the list.
                if (data.success)
                {
                    onFinish(data.success);
                    mailList.attchmentData.Remove(mail);
                    MailDAO.NotifyObservers();
                    
                }
                
            };
            APINetworkService.RequestProcedual(api, true, RetryType.Add);
        }

        public override void ReceiveAllMail(Action<int> onFinish, List<int> mailid_list)
        {
            var api = new ReceiveAllMailAPI(new ReceiveAllMailAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID,
                mailid_list = mailid_list
            });
           
            api.onSuccess = (ReceiveAllMailAPI.Response data) =>
            {
                // With a count of -1 nothing is reloaded and onFinish is not called. Any other
                // count, 0 included, triggers a full reload.
                if (data.count != -1)
                {
                    // The list is reloaded from the server instead of removing ids locally.
                    // Example: a reply with count 3 calls LoadData, whose success replaces both
                    // lists and notifies observers, and then onFinish(3) runs.
                    LoadData((ProxyDAOBase mail) => 
                    {
                        if(onFinish != null)
                        {
                            onFinish(data.count);
                        }
                        
                    });
 
                }
            };
            APINetworkService.RequestProcedual(api, true, RetryType.Add);

        }
		public override void AcceptJoinFriend(Action<int> onFinish,JoinFriendMail mail)
		{
			var api=new InviteFriendAgreeAPI(
                new InviteFriendAgreeAPI.Send {
                    player_id = UserRecordInfo.player.Playerid, 
                    deviceUID = UserRecordInfo.DeviceUID, 
                    mail_id = mail.mailData.mailID 
                }
                );
            api.onSuccess = (InviteFriendAgreeAPI.Response data) =>
            {
                // Any status other than 0 is passed to onFinish before the mail is removed, while
                // status 0 changes nothing and skips onFinish.
                if(data.status != 0)
                {
                    onFinish(data.status);
                    mailList.joinmailData.Remove(mail);
                    MailDAO.NotifyObservers();
                }
                
            };
            APINetworkService.RequestProcedual(api, true, RetryType.Add);
        }
        
        public override void RejectJoinFriend(JoinFriendMail mail)
        {
            var api = new InviteFriendDeleteAPI(
                new InviteFriendDeleteAPI.Send
                {
                    player_id = UserRecordInfo.player.Playerid,
                    deviceUID = UserRecordInfo.DeviceUID,
                    mail_id = mail.mailData.mailID
                }
                );
            api.onSuccess = (InviteFriendDeleteAPI.Response data) =>
            {
                // The method has no callback, so the observer notification is the only sign that
                // the mail was removed.
                if (data.success)
                {
                    mailList.joinmailData.Remove(mail);
                    MailDAO.NotifyObservers();
                }
            };
            APINetworkService.RequestProcedual(api, true, RetryType.Add);
        } 

	}
}
