/*
 * Wraps the "ad_hyperlink" call: it sends an ad_id on top of RequestUser and receives an integer
 * success.
 */
namespace PL.Network{
	public class ADLogAPI : BaseAPI<ADLogAPI.Send, ADLogAPI.Response>{

		public override string APIName {
			get {
				return "ad_hyperlink";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public int ad_id;
		}

		public class Response : IResponseAPI{
			public int success;
		}

		public ADLogAPI (Send send) : base (send)
		{
		}
	}

}
