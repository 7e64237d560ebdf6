/*
 * Wraps the invite_search_player call: Send adds an invite_id to the player fields, and Response
 * returns the matching players as a list of Friend entries.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PL.Network{

	public class SearchPlayerAPI : BaseAPI<SearchPlayerAPI.Send,SearchPlayerAPI.Response>{

		public SearchPlayerAPI(Send send):base(send){}

		public override string APIName { 
			get{return "invite_search_player";}
			set{}
		}
		
		public class Send : RequestUser{
			public int invite_id;
		}

		public class Response : IResponseAPI {
            public List<Friend> playerList;
		}
	}
}
