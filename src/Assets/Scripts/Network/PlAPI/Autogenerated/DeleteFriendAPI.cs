/*
 * Wraps "remove_friend": it sends one friend_id on top of RequestUser and receives a bool success.
 */
namespace PL.Network{
	public class DeleteFriendAPI : BaseAPI<DeleteFriendAPI.Send, DeleteFriendAPI.Response>{

		public override string APIName {
			get {
				return "remove_friend";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public int friend_id;
		}

		public class Response : IResponseAPI{
			public bool success;
		}

		public DeleteFriendAPI (Send send) : base (send)
		{
		}
	}

}
