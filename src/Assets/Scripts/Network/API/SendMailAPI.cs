/*
 * Wraps send_mail_story, sending one friend_id with the player fields and reading back a success
 * flag.
 */
using UnityEngine;

namespace PL.Network{
	public class SendMailAPI : BaseAPI<SendMailAPI.Send,SendMailAPI.Response>{
		
		public SendMailAPI(Send send):base(send){}
		
		public override string APIName { 
			get{return "send_mail_story";}
			set{}
		}
		
		public class Send : RequestUser{
			public int friend_id;
		}
		
		public class Response : IResponseAPI {
            public bool success;
			
		}
	}
}
