/*
 * Initial state of the dating record DAO: LoadData requests the player's intimacy records and sets
 * an empty list meanwhile. On success it gives the DAO a new server state holding the records,
 * then notifies observers and runs the callback.
 */
using PL.Network;
using System;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public class PlayerDatingRecordDAOLocalState : PlayerDatingRecordDAOState
    {
        public PlayerDatingRecordDAOLocalState(PlayerDatingRecordDAO dao)
            : base(dao)
        {

        }

        public void SaveData()
        { }

        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            GetPlayerIntimacyAPI sendData = new GetPlayerIntimacyAPI(new GetPlayerIntimacyAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID
            });
            sendData.onSuccess = (data) =>
            {
                DatingDataList list = new DatingDataList
                {
                    allData = data.allData
                };

                // From here the DAO holds the server state with the fetched records; this object's
                // empty list is left behind.
                this.PlayerDatingRecordDAO.SetState(new PlayerDatingRecordDAOServerState(this.PlayerDatingRecordDAO), list);
                this.PlayerDatingRecordDAO.NotifyObservers();

                if (onFinished != null)
                {
                    onFinished(this.PlayerDatingRecordDAO);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
            // Placeholder so GetAllDatingRecord and FindDatingRecord find a list before the
            // response arrives.
            this.SetData(new DatingDataList());
        }
    }
}
