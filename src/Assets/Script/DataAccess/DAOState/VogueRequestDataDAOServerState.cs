/*
 * Server-backed state for the vogue feature. Each method builds an API request with the current
 * player id and device UID, sends it through APINetworkService and reports the answer through the
 * caller's callback from the success handler. LoadData is the only method here that stores data in
 * the state and notifies the DAO's observers. The save, buy, contestants and result calls pass the
 * server's answer straight to the callback. Callbacks are set only on success, so none of them
 * runs when a request fails.
 */
using Assets.Script.DataAccess.DataStruct; 
using PL.Network; 
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.DataAccess.DAOState
{
    public class VogueRequestDataDAOServerState : VogueRequestDataDAOState
    {
        public VogueRequestDataDAOServerState(VogueRequestDataDAO dao) : base(dao)
        {
        }

        ~VogueRequestDataDAOServerState()
        {
            this.VogueRequestData = null;
        }

        public override void LoadData(Action<ProxyDAOBase> onfinish)
        {
            GetPlayerVogueDataAPI sendData = new GetPlayerVogueDataAPI(new GetPlayerVogueDataAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID
            });

            sendData.onSuccess = (data) =>
            {
                // Stores before notifying so observers reading through FindVogueReqesutData see
                // the new data; the callback runs last.
                this.SetData(data.allData);
                this.VogueRequestDataDAO.NotifyObservers();
                if (onfinish != null)
                {
                    onfinish(this.VogueRequestDataDAO);
                }
            };

            APINetworkService.RequestProcedual(sendData, true , RetryType.Add); 
        }

        public override void RequestSaveVogueClothID(List<int> clothID, Action<bool> onfinish)
        {
            SavePlayerVogueWearAPI sendData = new SavePlayerVogueWearAPI(new SavePlayerVogueWearAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID, 
                ClothID = clothID,  
            });

            // Only data.success is passed on; the stored vogue data is not reloaded, so LoadData
            // must be called to refresh it.
            sendData.onSuccess = (data) =>
            {
                if (onfinish != null)
                {
                    onfinish(data.success);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }

        public override void RequestContestantsList(Action<ContestantsList> onfinish)
        {
            GetVogueContestantsAPI sendData = new GetVogueContestantsAPI( new GetVogueContestantsAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID, 
            });

            sendData.onSuccess = (data) =>
            {
                // The response's allData is wrapped in a new ContestantsList on each call and is
                // not kept in this state.
                ContestantsList contestantList = new ContestantsList(); 
                contestantList.allData = data.allData; 

                if (onfinish != null)
                {
                    onfinish(contestantList);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }

        public override void RequestBuyVogueCount(Action<bool> onfinish)
        {
            BuyVogueRewearAPI sendData = new BuyVogueRewearAPI(new BuyVogueRewearAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID,
            });

            // Same pattern as the cloth save: the callback receives data.success and the stored
            // data stays as it was.
            sendData.onSuccess = (data) =>
            {
                if (onfinish != null)
                {
                    onfinish(data.success);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }

        public override void RequestContestantsResult(int champion,
            int second,
            int contestant01,
            int contestant02,
            Action<DateTime> onfinish)
        {
            // Sends the four contestant ids as given, as champion, second and two further
            // contestants, with no check that they differ.
            SendContestantsResultAPI sendData = new SendContestantsResultAPI(new SendContestantsResultAPI.Send
            {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID,
                champion = champion,
                second = second,
                contestant01 = contestant01,
                contestant02 = contestant02,
            });

            sendData.onSuccess = (data) =>
            {
                // DateTime.Parse throws FormatException on an unreadable AppraiseTime, which stops
                // the handler before onfinish runs.
                DateTime result = DateTime.Parse(data.AppraiseTime);

                if (onfinish != null)
                {
                    onfinish(result);
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
        }
    }
}
