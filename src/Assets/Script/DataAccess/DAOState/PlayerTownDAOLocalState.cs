/*
 * Initial state of the player town DAO: LoadData requests the player's buildings and leaves an
 * empty list in place meanwhile. When the response arrives it hands the DAO a new
 * PlayerTownDAOServerState holding the fetched list, so later loads go through that state.
 */
using PL.Network; 
using System;
using UnityEngine; 

namespace Assets.Script.DataAccess.DAOState
{
    public class PlayerTownDAOLocalState : PlayerTownDAOState
    {
        public PlayerTownDAOLocalState(PlayerTownDAO dao):base(dao)
        {
            this.PlayerTownList = new PlayerTownList();
        }

        ~PlayerTownDAOLocalState()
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
                // Replaces this state on the DAO; the fetched list goes to the new state, not to
                // this object.
                this.PlayerTownDAO.SetState(new PlayerTownDAOServerState(this.PlayerTownDAO), list);

                if (onFinished != null)
                {
                    onFinished(this.PlayerTownDAO);
                    // Observers are notified only when a callback was passed, and only after that
                    // callback has run.
                    this.PlayerTownDAO.NotifyObservers();
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
            // Placeholder so GetPlayerTownList has a list to return until the response replaces
            // the state.
            this.SetPlayerTownList(new PlayerTownList());
        }
    }
}
