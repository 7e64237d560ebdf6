/*
 * Offline owned-clothes strategy. LoadData queues a server request and sets an empty HavingClothes
 * for immediate use. A successful reply switches the DAO to the server state with the fetched
 * clothes and then runs onFinished. AddCloth and RemoveCloth change only the in-memory list, send
 * nothing to the server, and do not call onFinished.
 */
using System;
using PL.Network;

namespace Assets.Script.DataAccess.DAOState{
	public class HavingClothDAOLocalState : HavingClothDAOState {
		public HavingClothDAOLocalState(HavingClothDAO dao) : base(dao){
        }
		public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetPlayerClothAPI(new GetPlayerClothAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerClothAPI.Response data) =>
            {
                var tempList = new HavingClothes { clothes = data.clothes };

                HavingClothDAO.SetState(new HavingClothDAOServerState(HavingClothDAO), tempList);

                if (onFinished != null)
                {
                    onFinished(HavingClothDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

            this.SetData(new HavingClothes());
        }
        public override void AddCloth(int clothID, Action onFinished)
        {
            // An id that is already owned is skipped, and buyTime is taken from the device clock.
            if(!IsHavingCloth(clothID))
				havingClotheslist.clothes.Add(new PurchasedCloth{clothID = clothID,buyTime = DateTime.Now});
        }

        public override void RemoveCloth(int clothID, Action onFinished)
        {
            // Removes every entry with that id, and does nothing when there is no match.
            havingClotheslist.clothes.RemoveAll(e => e.clothID == clothID);
        }
	}
}
