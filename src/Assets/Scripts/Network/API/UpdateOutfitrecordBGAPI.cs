/*
 * Wraps update_outfitrecord_bg, pairing an outfit record ID with a background ID, and reads back a
 * success flag.
 */
using UnityEngine;

namespace PL.Network{
	public class UpdateOutfitRecordBGAPI : BaseAPI<UpdateOutfitRecordBGAPI.Send,UpdateOutfitRecordBGAPI.Response>{
		public UpdateOutfitRecordBGAPI(Send send): base(send){}
		public override string APIName { 
			get{return "update_outfitrecord_bg";}
			set{}
		}
		
		public class Send : RequestUser{
			public int outrecord_id;
			public int background_id;
		}
		
		public class Response : IResponseAPI{
            public bool success;
		}
	}
}
