/*
 * Online owned-item strategy. Each LoadData asks the server for the player's items, replaces the
 * stored list with the reply, notifies observers, and runs onFinished if one is given. Only a
 * success callback is set here.
 */
using System;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState{
	public class HavingItemDAOServerState : HavingItemDAOState {
		public HavingItemDAOServerState(HavingItemDAO dao) : base(dao){}
        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetPlayerHavingItemAPI(new GetPlayerHavingItemAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerHavingItemAPI.Response data) =>
            {
                var tempList = new HavingItemList { allData = data.allData };

                SetData(tempList);
                HavingItemDAO.NotifyObservers();
                if (onFinished != null)
                {
                    onFinished(HavingItemDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);
        }
	}
}
