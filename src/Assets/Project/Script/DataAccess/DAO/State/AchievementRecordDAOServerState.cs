/*
 * State an AchievementRecordDAO moves to after its first successful load. LoadData here refetches
 * the records and replaces this state's list in place instead of switching state.
 */
using System;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState
{
	public class AchievementRecordDAOServerState : AchievementRecordDAOState
	{
		public AchievementRecordDAOServerState(AchievementRecordDAO dao) : base(dao)
		{}

		public override void LoadData (Action<ProxyDAOBase> onFinished)
        {
			GetAchievementRecordAPI request = new GetAchievementRecordAPI(new GetAchievementRecordAPI.Send()
				{ 
					player_id = UserRecordInfo.player.Playerid,
					deviceUID = UserRecordInfo.DeviceUID
				});
			request.onSuccess = delegate(GetAchievementRecordAPI.Response data) {
				ToDoListRecordDataList recordList = new ToDoListRecordDataList
				{
					allData = data.allData
				};
				// The previous list stays readable until this point, and observers are told only
				// after the swap, so they read the new records.
				SetData (recordList);
				this.AchievementRecordDAO.NotifyObservers ();
				if(onFinished != null)
					onFinished.Invoke(this.AchievementRecordDAO);
			};
			APINetworkService.RequestProcedual(request, true, RetryType.Add);
		}
	}
}
