/*
 * Server-backed state for the player's profile data. LoadData builds the per-player save path and
 * requests the player data. On success it stores the data, notifies the DAO's observers, runs the
 * caller's callback and then writes the data to disk. SaveTheme sends a theme change and, only
 * when the server reports success, reloads the whole player data through UpdatePlayerData_New, so
 * onFinish fires after that reload rather than after the theme call.
 */
using PL.Network;
using System;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public class PlayerDataDAOServerState : PlayerDataDAOState
    {
        public PlayerDataDAOServerState(PlayerDataDAO dao)
            : base(dao)
        {
        }

        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            // The path must be set before the request, because SaveData in the success handler
            // writes to it; it is rebuilt on every load from the current player id.
            this.savePath = string.Format(GlobalFilePath.PlayerDataPath, UserRecordInfo.player.Playerid);

            GetPlayerDataAPI sendData = new GetPlayerDataAPI(new GetPlayerDataAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID
            });
            sendData.onSuccess = (data) =>
            {
                this.SetData(data.playerData);
                this.PlayerDataDAO.NotifyObservers();

                if(onFinished != null)
                {
                    onFinished(this.PlayerDataDAO);
                }

                // Saving comes after the observers and the callback, so they see the new data even
                // if the write then fails.
                this.SaveData();
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }

        public override void SetData(PlayerData playerData)
        {
            this.PlayerData = playerData;
        }

        /// <summary>
        /// Exceptions from serialization or the file write are caught and not rethrown, so SaveData
        /// returns normally whether or not the file was written.
        /// </summary>
        public override void SaveData()
        {
            try
            {
                JsonSave.SaveSerialize(this.PlayerData, this.savePath);
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception)
            {
            }

            return;
        }

        public override void UpdatePlayerData_New(Action onFinish)
        {
            // Adapts the parameterless callback to LoadData's signature; the DAO handed to the
            // lambda is ignored.
            this.LoadData(data => 
            {
                if(onFinish != null)
                {
                    onFinish();
                }
            });
        }

        public override void SaveTheme(int player_id, int themeID, Action onFinish)
        {
            // The request carries the current player id from UserRecordInfo.
            SavePlayerThemeAPI sendData = new SavePlayerThemeAPI(new SavePlayerThemeAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID,
                theme_id = themeID
            });
            sendData.onSuccess = data => 
            {
                // When success is false nothing reloads and onFinish is never invoked.
                if (data.success == true)
                {
                    this.UpdatePlayerData_New(onFinish);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }
    }
}
