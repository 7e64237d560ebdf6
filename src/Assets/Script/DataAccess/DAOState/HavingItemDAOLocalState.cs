/*
 * Offline owned-item strategy. LoadData queues the server request and sets an empty HavingItemList
 * so lookups have a list right away. On success the DAO switches to the server state with the
 * fetched items, observers are notified, and then onFinished runs.
 */
using System;
using System.Xml.Serialization;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState{
	public class HavingItemDAOLocalState : HavingItemDAOState {
		public HavingItemDAOLocalState(HavingItemDAO dao) : base(dao){
		}
		public override void LoadData (Action<ProxyDAOBase> onFinished)
		{
            var api = new GetPlayerHavingItemAPI(new GetPlayerHavingItemAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerHavingItemAPI.Response data) =>
            {
                var tempList = new HavingItemList { allData = data.allData };

                HavingItemDAO.SetState(new HavingItemDAOServerState(HavingItemDAO), tempList);
                // Observers are notified after SetState so that they see the state that was
                // switched in.
                HavingItemDAO.NotifyObservers();
                if (onFinished != null)
                {
                    onFinished(HavingItemDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

            SetData(new HavingItemList());
		}
	}
}
