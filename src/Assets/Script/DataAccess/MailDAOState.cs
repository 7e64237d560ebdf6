/*
 * Abstract base for the mail strategies. It holds the MailProvider with the join-friend and
 * attachment mails, which LoadData fills and the receive and friend-request operations edit.
 * GetMailsData returns that same object, so callers see later edits.
 */
using System;
using System.Collections.Generic;
namespace Assets.Script.DataAccess.DAOState{
	public abstract class MailDAOState {
		public MailDAOState(MailDAO maildao){
			this.MailDAO=maildao;
		}
        public abstract void LoadData(Action<ProxyDAOBase> onFinished);

		public MailProvider GetMailsData(){
			return mailList;
		}
		public void SetMailsData(MailProvider mailsdata){
			mailList=mailsdata;
        }

        public abstract void ReceiveMail(Action<bool> onFinish,AttachmentMail mail);

        public abstract void ReceiveAllMail(Action<int> onFinish, List<int> mailid_list);
        
		public abstract void AcceptJoinFriend(Action<int> onFinish,JoinFriendMail mail);

		public abstract void RejectJoinFriend(JoinFriendMail mail);

        protected MailProvider mailList;
		protected MailDAO MailDAO;
	}
}
