/*
 * Wraps "entity_buy_item": it sends origin_data, signature, source and productId strings on top of
 * RequestUser and receives a bool success.
 */
namespace PL.Network{
	public class BuyEntityItemAPI : BaseAPI<BuyEntityItemAPI.Send, BuyEntityItemAPI.Response>{

		public override string APIName {
			get {
				return "entity_buy_item";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public string origin_data;
			public string signature;
			public string source;
			public string productId;
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public BuyEntityItemAPI (Send send) : base (send)
		{
		}
	}

}
