/*
 * Wraps the login-flow server calls, tutorial state, login, player creation and tutorial
 * completion, each built from UserRecordInfo.DeviceUID and sent through APINetworkService, with
 * the result passed to an optional callback on success. RequestTutorialState is the only call here
 * that first fixes the device ID from PlayerPrefs, so the others rely on it, or other code, having
 * set DeviceUID beforehand.
 */
using System;
using PL.Network;
using UnityEngine;

/// <summary>
/// Carries the new player's ID and creation state from the create-player response to the caller.
/// </summary>
public class CreatePlayerRequest
{
    public int playerID;
    public int createstate;
}

public class RequestLoginService
{
    public RequestLoginService()
    {
    }

    /// <summary>
    /// PlayerPrefs key under which the device ID is kept across launches.
    /// </summary>
    private static string DEVICE_ID_KEY = "DeviceID";

    public void RequestTutorialState(Action<int> onFinished)
    {
        // Must run before the request is built, since the send data reads DeviceUID.
        ResetDeviceID();

        GetTutorialStateAPI.Send sendData = new GetTutorialStateAPI.Send
                                                {
                                                    deviceUID = UserRecordInfo.DeviceUID,
                                                    notificationId = GCMNotificationTool.regID
                                                };
        GetTutorialStateAPI getMessage = new GetTutorialStateAPI(sendData);

        // Only the status field reaches the caller.
        getMessage.onSuccess = delegate(GetTutorialStateAPI.Response data)
                                   {
                                       if (onFinished != null)
                                           onFinished(data.status);
                                   };

        // The true second argument is passed by all four calls here but not by the log requests.
        APINetworkService.RequestProcedual(getMessage, true);
    }

    public void RequestLogin(Action<int> onFinished)
    {
        LoginAPI.Send sendData = new LoginAPI.Send
                                     {
                                         deviceUID = UserRecordInfo.DeviceUID
                                     };
        LoginAPI getServerList = new LoginAPI(sendData);

       
        // Hands back the player_id from the response.
        getServerList.onSuccess = delegate(LoginAPI.Response data)
                                      {
                                          if (onFinished != null)
                                              onFinished(data.player_id);
                                      };

        APINetworkService.RequestProcedual(getServerList,true);
    }

    /// <summary>
    /// iconID, constellationID and playerName are sent unchanged as iconid, constellation and name.
    /// </summary>
    public void RequestCreatePlayer(int iconID, int constellationID, string playerName,
                                    Action<CreatePlayerRequest> onFinished)
    {
        // Always sent as "android", whatever platform runs the code.
        string deviceType = "android";

        CreatePlayerAPI.Send sendData = new CreatePlayerAPI.Send
                                            {
                                                deviceUID = UserRecordInfo.DeviceUID,
                                                iconid = iconID,
                                                constellation = constellationID,
                                                name = playerName,
                                                deviceType = deviceType,
                                                notificationId = GCMNotificationTool.regID
                                            };
        CreatePlayerAPI CreateplayerAPI = new CreatePlayerAPI(sendData);


        // Copies both response fields into a CreatePlayerRequest before calling back.
        CreateplayerAPI.onSuccess = delegate(CreatePlayerAPI.Response data)
                                        {
                                            CreatePlayerRequest request = new CreatePlayerRequest
                                                                              {
                                                                                  playerID = data.playerID,
                                                                                  createstate = data.createstate
                                                                              };

                                            if (onFinished != null)
                                                onFinished(request);
                                        };

        APINetworkService.RequestProcedual(CreateplayerAPI, true);
    }

    public void RequestBeginnerGuideComplete(Action<int> onFinished)
    {
        var sendData = new FinishTrtorialAPI.Send
                           {
                               deviceUID = UserRecordInfo.DeviceUID
                           };
        var finishTrtorialAPI = new FinishTrtorialAPI(sendData);

        // As with login, the callback gets the response's player_id.
        finishTrtorialAPI.onSuccess = delegate(FinishTrtorialAPI.Response data)
                                          {
                                              if (onFinished != null)
                                                  onFinished(data.player_id);
                                          };

        APINetworkService.RequestProcedual(finishTrtorialAPI, true);
    }
    
    void ResetDeviceID()
    {
        // The stored value wins once it exists; the system identifier is only the default on a
        // first run, and writing it back pins it for later launches.
        UserRecordInfo.DeviceUID = PlayerPrefs.GetString(DEVICE_ID_KEY, SystemInfo.deviceUniqueIdentifier);
        PlayerPrefs.SetString(DEVICE_ID_KEY, UserRecordInfo.DeviceUID);
    }
}
