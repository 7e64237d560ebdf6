/*
 * Wraps "request_buy_vogue_count" with a request carrying nothing beyond RequestUser's own fields
 * and a bool success response.
 */
namespace PL.Network{
	public class BuyVogueRewearAPI : BaseAPI<BuyVogueRewearAPI.Send, BuyVogueRewearAPI.Response>{

		public override string APIName {
			get {
				return "request_buy_vogue_count";
			}
			set {
			}
		}

		public class Send : RequestUser{
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public BuyVogueRewearAPI (Send send) : base (send)
		{
		}
	}

}
