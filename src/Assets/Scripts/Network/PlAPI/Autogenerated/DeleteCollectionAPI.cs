/*
 * Wraps "delete_outfitbox": it sends a list of outfitbox_id values, so several boxes go in one
 * call, and receives a bool success.
 */
namespace PL.Network{
	using System.Collections.Generic;
	
	public class DeleteCollectionAPI : BaseAPI<DeleteCollectionAPI.Send, DeleteCollectionAPI.Response>{

		public override string APIName {
			get {
				return "delete_outfitbox";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public List<int> outfitbox_id;
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public DeleteCollectionAPI (Send send) : base (send)
		{
		}
	}

}
