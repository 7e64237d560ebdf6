/*
 * Initial state of the vogue DAO: LoadData fetches the player's vogue data and puts an empty
 * placeholder in this state meanwhile. On success it gives the DAO a new server state holding the
 * result, then notifies observers and runs the callback. The other requests are answered at once
 * without contacting the server: false for saves and purchases, an empty contestant list, and the
 * local time as the result time.
 */
using Assets.Script.DataAccess.DataStruct; 
using PL.Network; 
using System;
using System.Collections.Generic;
using UnityEngine; 

namespace Assets.Script.DataAccess.DAOState
{
    public class VogueRequestDataDAOLocalState : VogueRequestDataDAOState
    {
        public VogueRequestDataDAOLocalState(VogueRequestDataDAO dao):base (dao)
        {

        }

        ~VogueRequestDataDAOLocalState()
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
                // The new server state receives the fetched data; its request methods, unlike the
                // ones below, go to the server.
                this.VogueRequestDataDAO.SetState(new VogueRequestDataDAOServerState(this.VogueRequestDataDAO), data.allData);

                this.VogueRequestDataDAO.NotifyObservers();

                if (onfinish != null)
                {
                    onfinish(this.VogueRequestDataDAO); 
                }
            };

            APINetworkService.RequestProcedual(sendData, true, RetryType.Add);
            // Placeholder so FindVogueReqesutData has stored data on this state until the response
            // arrives.
            this.SetData(new VogueRequestData()); 
        }

        public override void RequestSaveVogueClothID(List<int> clothID, Action<bool> onfinish)
        {
            // Calls onfinish synchronously and without a null check, so a null callback throws
            // NullReferenceException; the three methods below behave the same way.
            onfinish(false); 
        }

        public override void RequestContestantsList(Action<ContestantsList> onfinish)
        {
            onfinish(new ContestantsList()); 
        }

        public override void RequestBuyVogueCount(Action<bool> onfinish)
        {
            onfinish(false);
        }

        public override void RequestContestantsResult(int champion , 
            int second , 
            int contestant01 , 
            int contestant02 , 
            Action<DateTime> onfinish)
        {
            // Hands back the device's current time in place of an appraisal time from the server.
            onfinish(DateTime.Now); 
        }
    }
}
