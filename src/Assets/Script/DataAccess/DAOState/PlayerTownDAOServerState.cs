/*
 * State the town DAO uses once data has been fetched: each LoadData re-requests the player's
 * buildings and replaces this state's list, without switching to another state.
 */
using PL.Network;
using System;

namespace Assets.Script.DataAccess.DAOState
{
    public class PlayerTownDAOServerState : PlayerTownDAOState
    {
        public PlayerTownDAOServerState(PlayerTownDAO dao) : base(dao)
        {
            this.PlayerTownList = new PlayerTownList();
        }

        ~PlayerTownDAOServerState()
        {
            this.PlayerTownList = null;
        }

        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            GetPlayerBuildingsAPI sendData = new GetPlayerBuildingsAPI(new GetPlayerBuildingsAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID
            });
            sendData.onSuccess = (data) =>
            {
                PlayerTownList list = new PlayerTownList();

                list.allData = data.allData;
                // The old list is replaced, not merged; lists handed out earlier by
                // GetPlayerTownList keep the previous contents.
                this.PlayerTownList = list;

                // As in the local state, observers are notified only when onFinished is non-null,
                // after it runs.
                if (onFinished != null)
                {
                    onFinished(this.PlayerTownDAO);
                    this.PlayerTownDAO.NotifyObservers();
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }
    }
}
