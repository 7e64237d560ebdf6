/*
 * Wraps "game_buy_item": it sends a list of merchandise IDs and a payment type string on top of
 * RequestUser, and receives a bool success.
 */
namespace PL.Network{
	using System.Collections.Generic;
	
	public class BuyGameItemAPI : BaseAPI<BuyGameItemAPI.Send, BuyGameItemAPI.Response>{

		public override string APIName {
			get {
				return "game_buy_item";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public List<int> merchandise_id;			//	購買商品分類
			public string payment_type;			//	付款方式
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public BuyGameItemAPI (Send send) : base (send)
		{
		}
	}

}
