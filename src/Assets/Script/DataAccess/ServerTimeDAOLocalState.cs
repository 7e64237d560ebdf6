/*
 * Initial server-time state: LoadData requests the server date and, on success, switches the DAO
 * to ServerTimeDAOServerState with that date before calling the callback.
 */
using System;
using UnityEngine;
using Assets.Script.DataAccess;
using PL.Network; 

namespace Assets.Script.DataAccess.DAOState
{
    public class ServerTimeDAOLocalState : ServerTimeDAOState
    {
        public ServerTimeDAOLocalState(ServerTimeDAO severTimeDAO) : base(severTimeDAO)
        {

        }

        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            GetServerTimeAPI sendData = new GetServerTimeAPI(new GetServerTimeAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID
            });
            sendData.onSuccess = (data) =>
            {
                this.SeverTimeDAO.SetState(new ServerTimeDAOServerState(this.SeverTimeDAO), data.date);

                if (onFinished != null)
                {
                    onFinished(this.SeverTimeDAO);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
            // Until the response arrives the offset is about 15 minutes, so GetServerTime reads
            // about 15 minutes behind the device clock. ToString drops fractions of a second, and
            // Convert.ToDateTime parses the text back using the same current culture.
            this.SetData(DateTime.Now.AddMinutes(-15).ToString());
        }
    }
}
