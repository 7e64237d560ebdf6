/*
 * Wraps unlike_outfit for one outfit mission record and reads back a success flag.
 */
using UnityEngine;

namespace PL.Network{
	public class UnlikeOutfitAPI : BaseAPI<UnlikeOutfitAPI.Send,UnlikeOutfitAPI.Response>{
		public UnlikeOutfitAPI(Send send): base(send){}
		public override string APIName { 
			get{return "unlike_outfit";}
			set{}
		}

		public class Send : RequestUser{
			public int outfitmission_record_id; //輸出記錄ID
		}

		public class Response : IResponseAPI{
            public bool success;
		}
	}
}
