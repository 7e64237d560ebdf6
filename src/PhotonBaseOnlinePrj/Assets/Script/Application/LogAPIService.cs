/*
 * Sends log requests to the server through APINetworkService: one when an ad is clicked, and one
 * with a character ID, a click count and a total time for loading. Player and device IDs are read
 * from UserRecordInfo when each request is built.
 */
using System;
using PL.Network;

public class LogAPIService
{
    public LogAPIService()
    {
    }

    public static void ClickAD(int adID)
    {
        ADLogAPI.Send sendData = new ADLogAPI.Send
                                     {
                                         player_id = UserRecordInfo.player.Playerid,
                                         deviceUID = UserRecordInfo.DeviceUID,
                                         ad_id = adID
                                     };

        ADLogAPI getServerList = new ADLogAPI(sendData);
        // The response is ignored; for the caller the request is fire-and-forget.
        getServerList.onSuccess = delegate(ADLogAPI.Response data)
                                      {
                                      };
        APINetworkService.RequestProcedual(getServerList);
    }

    public static void ClickLoading(int roleID, int clickTotal, long timeTotal, Action callback = null)
    {
        // With no valid player ID nothing is sent, but the callback still runs so the caller's
        // flow continues.
        if (UserRecordInfo.player.Playerid <= 0)
        {   
            if (callback != null)
            {
                callback();
            }
            return;
        }

        // loading_time divides timeTotal by 10,000,000 and rounds to two places, e.g. 23,456,789
        // becomes 2.35.
        LoadingLogAPI.Send sendData = new LoadingLogAPI.Send
                                          {
                                              player_id = UserRecordInfo.player.Playerid,
                                              deviceUID = UserRecordInfo.DeviceUID,
                                              character = roleID,
                                              click_count = clickTotal,
                                              loading_time = Math.Round(timeTotal/10000000.0, 2)
                                          };

        LoadingLogAPI getServerList = new LoadingLogAPI(sendData);
        // The callback fires only on a successful response, and a null callback is allowed.
        getServerList.onSuccess = delegate(LoadingLogAPI.Response data)
                                      {
                                          if (callback != null)
                                          {
                                              callback();
                                          }
                                      };
        APINetworkService.RequestProcedual(getServerList);
    }
}
