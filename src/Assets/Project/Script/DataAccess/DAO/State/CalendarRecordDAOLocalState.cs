/*
 * Initial state of a CalendarRecordDAO. LoadData fetches the player's calendar records and, on
 * success, switches the DAO to a CalendarRecordDAOServerState carrying them. Unlike the server
 * state, it notifies no observers after loading.
 */
using System;
using PL.Network;
using Assets.Script.DataAccess.DataStruct;

namespace Assets.Script.DataAccess.DAOState
{
	public class CalendarRecordDAOLocalState : CalendarRecordDAOState
	{
		public CalendarRecordDAOLocalState(CalendarRecordDAO dao) : base(dao)
		{
			recordList = new CalendarRecordList ();
		}

		~CalendarRecordDAOLocalState()
		{
			recordList = null;
		}

		public override void LoadData (Action<ProxyDAOBase> onFinished)
        {
			GetPlayerCalendarRecordAPI request = new GetPlayerCalendarRecordAPI(new GetPlayerCalendarRecordAPI.Send()
				{ 
					player_id = UserRecordInfo.player.Playerid,
					deviceUID = UserRecordInfo.DeviceUID
				});
			request.onSuccess = delegate(GetPlayerCalendarRecordAPI.Response data) {
				CalendarRecordList recordList = new CalendarRecordList
				{
					allData = data.allData
				};
				this.recordList = recordList;
				this.CalendarRecordDAO.SetState(new CalendarRecordDAOServerState(this.CalendarRecordDAO), this.recordList);
				if(onFinished != null)
					onFinished.Invoke(this.CalendarRecordDAO);
			};
			APINetworkService.RequestProcedual(request, true, RetryType.Add);
			// Replaces the constructor's empty list with another empty one after the request is
			// queued, so reads made before the response return no records.
			SetData (new CalendarRecordList());
		}

		public override void AddCalendarRecord (int mission , Action onFinish = null)
        {
		}
	}
}
