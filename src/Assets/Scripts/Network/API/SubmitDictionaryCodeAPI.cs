/*
 * Wraps player_submit_dictionary_code, sending the code as a string with the player fields and
 * reading back whether it succeeded.
 */
using UnityEngine;

namespace PL.Network{
	public class SubmitDictionaryCodeAPI : BaseAPI<SubmitDictionaryCodeAPI.Send,SubmitDictionaryCodeAPI.Response>{
		
		public SubmitDictionaryCodeAPI(Send send):base(send){}
		
		public override string APIName { 
			get{return "player_submit_dictionary_code";}
			set{}
		}
		
		public class Send : RequestUser{
			public string dictionary_code;
		}
		
		public class Response : IResponseAPI {
			
            public bool success;
		}
	}
}
