/*
 * Initial state of an AchievementRecordDAO. LoadData fetches the player's achievement records and,
 * on success, moves the DAO to an AchievementRecordDAOServerState seeded with them, then notifies
 * observers and finally invokes the callback.
 */
using System;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState
{
	public class AchievementRecordDAOLocalState : AchievementRecordDAOState
	{
		public AchievementRecordDAOLocalState(AchievementRecordDAO dao) : base(dao)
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
				this.AchievementRecordDAO.SetState(new AchievementRecordDAOServerState(this.AchievementRecordDAO), recordList);
				this.AchievementRecordDAO.NotifyObservers ();
				if(onFinished != null)
					onFinished.Invoke(this.AchievementRecordDAO);
			};
			APINetworkService.RequestProcedual(request, true, RetryType.Add);
			// Runs right after the request is queued, so lookups made before the response see an
			// empty list instead of a null one.
			SetData (new ToDoListRecordDataList());
		}
	}
}
