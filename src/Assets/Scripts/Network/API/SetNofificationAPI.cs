/*
 * Wraps player_notification_switch: the setting travels as the integer agreeNotification rather
 * than a bool, and Response reports success.
 */
using UnityEngine;

namespace PL.Network{
	public class SetNotificationAPI : BaseAPI<SetNotificationAPI.Send,SetNotificationAPI.Response>{
		
		public SetNotificationAPI(Send send):base(send){}
		
		public override string APIName { 
			get{return "player_notification_switch";}
			set{}
		}
		
		public class Send : RequestUser{
			public int agreeNotification;
		}
		
		public class Response : IResponseAPI {
			
            public bool success;
		}
	}
}
