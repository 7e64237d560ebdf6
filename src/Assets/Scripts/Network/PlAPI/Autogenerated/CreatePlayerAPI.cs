/*
 * Wraps "request_create_player": the request is built on ISendAPI rather than RequestUser and
 * carries device and profile data, and the response returns playerID and createstate.
 */
namespace PL.Network{
	public class CreatePlayerAPI : BaseAPI<CreatePlayerAPI.Send, CreatePlayerAPI.Response>{

		public override string APIName {
			get {
				return "request_create_player";
			}
			set {
			}
		}

		public class Send : ISendAPI{
			/// <summary>
			/// Both versions are copied from UserRecordInfo.serverData when a Send is constructed.
			/// </summary>
			public int app_version = UserRecordInfo.serverData.appVersion;
			public int static_version = UserRecordInfo.serverData.staticVersion;
			public string deviceUID;
			public int iconid;
			public int constellation;
			public string name;
			public string deviceType;
			public string notificationId;
		}

		public class Response : IResponseAPI{
			public int playerID;
			public int createstate;
		}

		public CreatePlayerAPI (Send send) : base (send)
		{
		}
	}

}
