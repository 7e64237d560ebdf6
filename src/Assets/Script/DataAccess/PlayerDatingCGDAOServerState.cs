/*
 * Server-backed state for the player's dating CG collection: LoadData requests the owned CGs and
 * chips, copies both lists into a new PlayerDatingCGList, stores it through SetData and calls the
 * callback with the DAO. Until the load succeeds the stored list is null, which the base class's
 * Has checks read as owning nothing.
 */
using System;
using PL.Network;
using UnityEngine; 
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct; 

namespace Assets.Script.DataAccess
{
    public class PlayerDatingCGDAOServerState : PlayerDatingCGDAOState
    {
        public PlayerDatingCGDAOServerState(PlayerDatingCGDAO dao) : base(dao)
        {

        }

        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            GetPlayerDatingCGAPI sendData = new GetPlayerDatingCGAPI(new GetPlayerDatingCGAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID
            });
            sendData.onSuccess = (data) =>
            {
                PlayerDatingCGList list = new PlayerDatingCGList();
                list.cgList = data.cgList;
                list.chipList = data.chipList;

                // No NotifyObservers call follows; only the callback learns that the load
                // finished.
                this.SetData(list);
                if (onFinished != null)
                {
                    onFinished(this.cgDAO);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }
    }
}
