/*
 * Wraps the "collect_outfitbox" call: the request adds target_player_id to RequestUser, and the
 * response holds a bool success.
 */
namespace PL.Network{
	public class AddCollectionAPI : BaseAPI<AddCollectionAPI.Send, AddCollectionAPI.Response>{

		public override string APIName {
			get {
				return "collect_outfitbox";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public int target_player_id;
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public AddCollectionAPI (Send send) : base (send)
		{
		}
	}

}
