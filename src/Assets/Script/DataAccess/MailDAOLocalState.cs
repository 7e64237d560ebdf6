/*
 * Offline mail strategy. LoadData queues the mail list request and sets an empty MailProvider. A
 * successful reply switches the DAO to the server state with the fetched join-friend and
 * attachment mails and then runs onFinished. The receive and friend-request methods work only on
 * the in-memory lists: each one looks the mail up by mailID, removes it, notifies observers, and
 * reports the outcome through its callback.
 */
using System;
using System.Collections.Generic;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState{
	public class MailDAOLocalState : MailDAOState {
		public MailDAOLocalState(MailDAO dao) : base(dao){
		}
        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetMailListAPI(new GetMailListAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetMailListAPI.Response data) =>
            {
                var tempList = new MailProvider { joinmailData = data.joinmailData, attchmentData = data.attchmentData };

                MailDAO.SetState(new MailDAOServerState(MailDAO), tempList);

                if (onFinished != null)
                {
                    onFinished(MailDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

            SetMailsData(new MailProvider());
        }

        public override void ReceiveMail(Action<bool> onFinish, AttachmentMail mail)
        {
            // The mail is matched by mailID, and onFinish gets true when it is found and false
            // otherwise.
            var Mail = mailList.attchmentData.Find(e => e.mailData.mailID.Equals(mail.mailData.mailID));
            if(Mail != null)
            {
                mailList.attchmentData.Remove(mail);
                MailDAO.NotifyObservers();
                onFinish(true);
            }
            else
            {
                onFinish(false);
            }
        }

        public override void ReceiveAllMail(Action<int> onFinish, List<int> mailid_list)
        {
            // Each id is looked up once and ids that are not found are skipped, so total counts
            // only mails actually removed. Example: ids 3, 7 and 9 with only 3 and 9 present gives
            // a total of 2.
            var total = 0;
            foreach (var mailid in mailid_list)
            {
                var remove = mailList.attchmentData.Find(e => e.mailData.mailID.Equals(mailid));
                if (remove != null)
                {
                    mailList.attchmentData.Remove(remove);
                    total++;
                }
            }
            // Observers are notified even when total is 0.
            MailDAO.NotifyObservers();
            onFinish(total);
        }
        

        public override void AcceptJoinFriend(Action<int> onFinish, JoinFriendMail mail)
		{
			JoinFriendMail delMail=mailList.joinmailData.Find(e=>e.mailData.mailID.Equals(mail.mailData.mailID));
			if(delMail!=null){
				this.mailList.joinmailData.Remove(mail);
				this.MailDAO.NotifyObservers();
                // onFinish gets 1 when the mail is found and 4 when it is not.
                onFinish(1);
			}
			else{
                onFinish(4);
			}
		}
		/// <summary>
		/// This method takes no callback, and a mail that is not found changes nothing.
		/// </summary>
		public override void RejectJoinFriend(JoinFriendMail mail)
		{
			JoinFriendMail delMail=mailList.joinmailData.Find(e=>e.mailData.mailID.Equals(mail.mailData.mailID));
			if(delMail!=null){
				this.mailList.joinmailData.Remove(mail);
				this.MailDAO.NotifyObservers();
			}
		}
	}
}
