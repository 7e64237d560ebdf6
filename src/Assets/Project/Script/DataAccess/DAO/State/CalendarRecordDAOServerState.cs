/*
 * State a CalendarRecordDAO holds after its first successful load. LoadData refetches and replaces
 * the record list. AddCalendarRecord asks the server to create a calendar entry for a mission and
 * appends it locally without a refetch. Both notify the DAO's observers on success.
 */
using System;
using PL.Network;
using Assets.Script.DataAccess.DataStruct;

namespace Assets.Script.DataAccess.DAOState
{
	public class CalendarRecordDAOServerState : CalendarRecordDAOState
	{
		public CalendarRecordDAOServerState(CalendarRecordDAO dao) : base(dao)
		{ 
			recordList = new CalendarRecordList();
		}
		
		~CalendarRecordDAOServerState()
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
				SetData(recordList);
				this.CalendarRecordDAO.NotifyObservers();
				if(onFinished != null)
					onFinished.Invoke(this.CalendarRecordDAO);
			};
			APINetworkService.RequestProcedual(request, true, RetryType.Add);
		}

		public override void AddCalendarRecord(int mission , Action onFinish = null)
        {
			AddPlayerCalendarAPI request = new AddPlayerCalendarAPI(new AddPlayerCalendarAPI.Send() { player_id = UserRecordInfo.player.Playerid ,deviceUID = UserRecordInfo.DeviceUID, mission_id = mission });
			request.onSuccess = delegate(AddPlayerCalendarAPI.Response data) {
				// A calendarID of 0 or less counts as failure: nothing is appended, observers are
				// not told and onFinish is never invoked.
				if(data.calendarID > 0)
                {
					// For example, calendarID 42 for mission 7 appends {42, 7} to the current
					// list, which is whichever list the last LoadData installed.
					this.recordList.allData.Add (new CalendarRecordData(){ CalendarRecordID = data.calendarID, MissionID = mission});
					this.CalendarRecordDAO.NotifyObservers();
					if(onFinish != null)
                    {
						onFinish.Invoke();
					}
				}
			};
			APINetworkService.RequestProcedual(request, true, RetryType.Add);
		}
	}
}
