/*
 * Fetches a list of random players for the current user from the server and keeps it for callers.
 * RandomListLoad sends the player id and device UID, and the success handler replaces RandomList
 * with the returned playerList before firing onFinished.
 */
using UnityEngine;
using PL;
using PL.Network;
using System;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;

public class RequestRandomListLoadService
{
    //隨機人物
    public List<Friend> RandomList;
    /// <summary>
    /// Set this before calling RandomListLoad. It runs after each successful response, by which
    /// time RandomList already holds the new list.
    /// </summary>
    public Action onFinished;

    ~RequestRandomListLoadService()
    {
        RandomList = null;
    }

    public void RandomListLoad()
    {
        GetPlayerRandomListAPI api = new GetPlayerRandomListAPI(new GetPlayerRandomListAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID
        });

        api.onSuccess = data =>
        {
            RandomList = data.playerList;

            if (onFinished != null)
                onFinished();

        };

        APINetworkService.RequestProcedual(api);
    }

    private void LoadRandomListComplete(string data)
    {
        try
        {
            RandomList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Friend>>(data);

            if (onFinished != null)
                onFinished();
        }
        catch (Newtonsoft.Json.JsonSerializationException e)
        {
            Debug.LogWarning(e);
        }
    }
}
