/*
 * Dating record state used after the first load: each LoadData re-requests the intimacy records,
 * replaces the stored list, notifies observers and then calls the callback, staying in this state.
 */
using PL.Network;
using System;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public class PlayerDatingRecordDAOServerState : PlayerDatingRecordDAOState
    {
        public PlayerDatingRecordDAOServerState(PlayerDatingRecordDAO dao)
            : base(dao)
        {

        }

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

                // The list is replaced as a whole; lists handed out earlier by GetAllDatingRecord
                // keep the old records.
                this.SetData(list);
                this.PlayerDatingRecordDAO.NotifyObservers();

                if (onFinished != null)
                {
                    onFinished(this.PlayerDatingRecordDAO);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }
    }
}
