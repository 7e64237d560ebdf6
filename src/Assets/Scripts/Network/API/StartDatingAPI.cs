/*
 * Wraps request_start_dating for one character_id with the player fields and reads back a success
 * flag.
 */
using UnityEngine;

namespace PL.Network{
	public class StartDatingAPI : BaseAPI<StartDatingAPI.Send,StartDatingAPI.Response>{

		public StartDatingAPI(Send send):base(send){}

		public override string APIName { 
			get{return "request_start_dating";}
			set{}
		}
		
		public class Send : RequestUser{
			public int character_id;
		}

		public class Response : IResponseAPI {
            public bool success;

		}

	}
}
