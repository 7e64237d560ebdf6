/*
 * Server-time state used after the first successful sync: each LoadData fetches the server's date
 * string, recomputes the clock offset through SetData and calls the callback with the DAO, staying
 * in this state.
 */
using PL.Network;
using System;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public class ServerTimeDAOServerState : ServerTimeDAOState
    {
        public ServerTimeDAOServerState(ServerTimeDAO dao)
            : base(dao)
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
                // SetData parses data.date with Convert.ToDateTime, so an unreadable date throws
                // inside this handler and onFinished is not called.
                this.SetData(data.date);

                if (onFinished != null)
                {
                    onFinished(this.SeverTimeDAO);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }
    }
}
