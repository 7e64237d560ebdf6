/*
 * Wraps three account-setting server calls, each sent with the current player's ID and device UID:
 * fetching a dictionary code, submitting a dictionary code, and setting the notification
 * preference. Each callback is optional and is invoked only from the API's onSuccess handler.
 */
using Assets.Script.DataAccess;
using PL.Network;
using System;

public class RequestSettingService
{
    public RequestSettingService()
    { }

    public void ReuqestDictionaryCode(Action<string> onComplete)
    {
        var api = new GetDictionaryCodeAPI(new GetDictionaryCodeAPI.Send()
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID
        });

        api.onSuccess = (GetDictionaryCodeAPI.Response data) =>
        {
            if (onComplete != null)
            {
                // Passes just the dictionaryCode field of the response on to the caller.
                onComplete(data.dictionaryCode);
            }
        };

        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    }

    public void RequestExcuteDictionary(string dictionaryCode, Action<bool> onComplete)
    {
        var api = new SubmitDictionaryCodeAPI(new SubmitDictionaryCodeAPI.Send()
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            dictionary_code = dictionaryCode
        });

        api.onSuccess = (SubmitDictionaryCodeAPI.Response data) =>
        {
            if (onComplete != null)
            {
                // The result is the response's success flag, so a request that completes can still
                // report false to the caller.
                onComplete(data.success);
            }
        };

        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    }

    public void RequestNotification(int enable, Action onComplete)
    {
        var api = new SetNotificationAPI(new SetNotificationAPI.Send()
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            agreeNotification = enable //0 or 1
        });

        api.onSuccess = (SetNotificationAPI.Response data) =>
        {
            if (onComplete != null)
            {
                // No response data is passed on; the callback only signals that the server
                // accepted the setting.
                onComplete();
            }
        };

        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    }

}
