/*
 * Wraps "add_player_calendar": it sends a mission_id on top of RequestUser and receives the new
 * calendarID.
 */
namespace PL.Network{
	public class AddPlayerCalendarAPI : BaseAPI<AddPlayerCalendarAPI.Send, AddPlayerCalendarAPI.Response>{

		public override string APIName {
			get {
				return "add_player_calendar";
			}
			set {
			}
		}

		public class Send : RequestUser{
			public int mission_id;
		}

		public class Response : IResponseAPI{
			public int calendarID;
		}

		public AddPlayerCalendarAPI (Send send) : base (send)
		{
		}
	}

}
