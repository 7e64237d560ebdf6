/*
 * Online owned-clothes strategy that keeps the in-memory list in step with the server. LoadData
 * replaces the list with the server reply, notifies the DAO's observers, and then runs onFinished.
 * AddCloth and RemoveCloth first send the change to the server. The local list changes only inside
 * the success callback, and only when the server reports success and the list does not already
 * show the change; then observers are notified and onFinished runs. In any other case nothing
 * changes locally and onFinished is not called.
 */
using System;
using System.Collections.Generic;
using PL.Network;
namespace Assets.Script.DataAccess.DAOState{
	public class HavingClothDAOServerState : HavingClothDAOState {
		public HavingClothDAOServerState(HavingClothDAO dao) : base(dao){
		}
		public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetPlayerClothAPI(new GetPlayerClothAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerClothAPI.Response data) =>
            {
                var tempList = new HavingClothes { clothes = data.clothes };

                // The list is set before the notification so that observers read the new clothes.
                SetData(tempList);
                HavingClothDAO.NotifyObservers();
                if (onFinished != null)
                {
                    onFinished(HavingClothDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

        }
        public override void AddCloth(int clothID,Action onFinished)
        {
            var api = new AddPlayerClothAPI(new AddPlayerClothAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID, cloth_id = clothID });
            api.onSuccess = (AddPlayerClothAPI.Response data) =>
            {
                // Both checks must pass, so an id that is already held is not added twice even
                // when the server accepts the request.
                if(!IsHavingCloth(clothID) && data.success)
                {
                    // buyTime is the device clock when the reply arrives, not a value from the
                    // server.
                    havingClotheslist.clothes.Add(new PurchasedCloth { clothID = clothID, buyTime = DateTime.Now });
                    HavingClothDAO.NotifyObservers();
                    if (onFinished != null)
                    {
                        onFinished();
                    }
                }
                
            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);
            
        }

        public override void RemoveCloth(int clothID, Action onFinished)
        {
            var api = new DeletePlayerClothAPI(new DeletePlayerClothAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID, cloth_id = clothID });
            api.onSuccess = (DeletePlayerClothAPI.Response data) =>
            {
                if(IsHavingCloth(clothID) && data.success)
                {
                    // Find followed by Remove drops only the first entry with this id, unlike the
                    // RemoveAll used by the offline state.
                    var havingCloth = havingClotheslist.clothes.Find(e => e.clothID == clothID);
                    havingClotheslist.clothes.Remove(havingCloth);
                    HavingClothDAO.NotifyObservers();
                    if (onFinished != null)
                    {
                        onFinished();
                    }
                }
                
            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);
        }
	}
}
