/*
 * Offline player data strategy. LoadData builds the per-player save path, queues a server request,
 * and loads PlayerData from the local JSON file. A successful reply switches the DAO to the server
 * state with the server's player data, notifies observers, and runs onFinished. SaveData writes
 * the current PlayerData to savePath and ignores every exception. UpdatePlayerData_New runs
 * LoadData again, while SaveTheme changes only the theme held in memory.
 */
using System;
using PL.Network;
using UnityEngine;
using System.Xml.Serialization;
namespace Assets.Script.DataAccess.DAOState{
    public class PlayerDataDAOLocalState : PlayerDataDAOState
    {
        public PlayerDataDAOLocalState(PlayerDataDAO dao) : base(dao){}
        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            // savePath has to be set before LoadLocalData below, because the loader callback there
            // calls SaveData with it.
            savePath = string.Format(GlobalFilePath.PlayerDataPath, UserRecordInfo.player.Playerid);
            var api = new GetPlayerDataAPI(new GetPlayerDataAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerDataAPI.Response data) =>
            {
                PlayerDataDAO.SetState(new PlayerDataDAOServerState(PlayerDataDAO), data.playerData);
                PlayerDataDAO.NotifyObservers();
                if (onFinished != null)
                {
                    onFinished(PlayerDataDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);
            
            SetData(LoadLocalData());
        }

        public override void SetData(PlayerData playerData){
			this.PlayerData=playerData;
        }

        public override void SaveData()
        {
            // Both catch blocks are empty, so a failed write produces no log and no exception.
            try
            {
                JsonSave.SaveSerialize( this.PlayerData, savePath);
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception)
            {
            }
        }

        public override void UpdatePlayerData_New(Action onFinish)
        {
            // The DAO passed to the callback is ignored, so onFinish runs once the server reply
            // has been applied.
            LoadData(data =>
            {
                if (onFinish != null)
                {
                    onFinish();
                }
            });
        }

        public override void SaveTheme(int player_id, int themeID, Action Onfinish)
        {
            // Only theme_now on the in-memory data changes here; nothing is written to disk and no
            // request is sent.
            PlayerData.theme_now = themeID;
            if(Onfinish != null)
            {
                Onfinish();
            }
        }

        private PlayerData LoadLocalData()
        {
            // The callback given to the JSON loader saves the current PlayerData to savePath.
            var playerData = new JsonLoad<PlayerData>().LoadData(savePath, () =>
            {
                SaveData();
            });
            return playerData;
        }
    }
}
