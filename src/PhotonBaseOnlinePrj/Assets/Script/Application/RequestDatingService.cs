/*
 * Asks the server to start a date with one character and hands the response's success flag to the
 * caller.
 */
using System;
using PL.Network;

public class RequestDatingService
{

    private int characterID;

    public RequestDatingService(int characterID)
    {
        this.characterID = characterID;
    }

    public void RequestServ(Action<bool> onFinished)
    {
        // Player and device IDs come from UserRecordInfo at send time.
        StartDatingAPI.Send sendData = new StartDatingAPI.Send 
                                                   {
                                                       player_id = UserRecordInfo.player.Playerid,
                                                       deviceUID = UserRecordInfo.DeviceUID,
                                                       character_id = this.characterID
                                                   };

        StartDatingAPI startDate = new StartDatingAPI(sendData);

        // The callback runs only on a successful response and may be null.
        startDate.onSuccess = delegate(StartDatingAPI.Response data)
                     {
                         if (onFinished != null)
                             onFinished(data.success);
                     };

       APINetworkService.RequestProcedual(startDate);

    }
}
