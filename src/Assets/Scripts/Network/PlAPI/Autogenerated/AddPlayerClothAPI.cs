/*
 * Wraps "add_having_cloth": it sends a single cloth_id on top of RequestUser and receives a bool
 * success.
 */
namespace PL.Network{
	public class AddPlayerClothAPI : BaseAPI<AddPlayerClothAPI.Send, AddPlayerClothAPI.Response>{

		public override string APIName {
			get {
				return "add_having_cloth";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public int cloth_id;
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public AddPlayerClothAPI (Send send) : base (send)
		{
		}
	}

}
