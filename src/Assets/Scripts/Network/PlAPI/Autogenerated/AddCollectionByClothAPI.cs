/*
 * Wraps "collect_outfitbox_bycloth": like the plain collection call it targets a player, but it
 * also sends a list of cloth_id values, and it reads back a bool success.
 */
namespace PL.Network{
	using System.Collections.Generic;
	
	public class AddCollectionByClothAPI : BaseAPI<AddCollectionByClothAPI.Send, AddCollectionByClothAPI.Response>{

		public override string APIName {
			get {
				return "collect_outfitbox_bycloth";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public int target_player_id;
			public List<int> cloth_id;
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public AddCollectionByClothAPI (Send send) : base (send)
		{
		}
	}

}
