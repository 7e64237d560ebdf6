/*
 * Wraps send_contestants_result: Send adds four integer fields, champion, second and two
 * contestants, to the player fields, and the server answers with an AppraiseTime string.
 */
using UnityEngine;

namespace PL.Network{
	public class SendContestantsResultAPI : BaseAPI<SendContestantsResultAPI.Send,SendContestantsResultAPI.Response>{

		public SendContestantsResultAPI(Send send):base(send){}

		public override string APIName { 
			get{return "send_contestants_result";}
			set{}
		}
		
		public class Send : RequestUser{
			public int champion;
			public int second;
			public int contestant01;
			public int contestant02;
		}

		public class Response : IResponseAPI {
			public string AppraiseTime;
		}
	}
}
