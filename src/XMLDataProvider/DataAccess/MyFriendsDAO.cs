/*
 * Serves the friend list from a state object and keeps a local file of which friends have had
 * gifts. RequestMainData fetches the friend list, switches to a server state holding it and
 * notifies observers. The gift records are read from and written to a per-player JSON path;
 * SetGifsFriendsData only changes memory, so Save must be called to keep them.
 */
using Assets.Script.DataAccess.DAOState;
using PL.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;



public class FriendsDAO : DataProvideBase
{
    FriendsDAOState daoState;
    string savePath;
    /// <summary>
    /// Gift records, one per SetGifsFriendsData call, in memory until Save writes them.
    /// </summary>
    List<FriendDataGifs> GifsFriend;

    public FriendsDAO()
    {
        daoState = new FriendsDAOLocalState(this);
        GifsFriend = new List<FriendDataGifs>();
        // The file path is formatted with the player id, so each player has a separate gift file.
        savePath = string.Format(GlobalFilePath.FriendDataPath, UserRecordInfo.player.Playerid);
    }

    ~FriendsDAO()
    {
        daoState = null;
    }

    #region off-line data use only

    public void LoadData()
    {
        try
        {
            // Save(null) is passed as the callback JsonLoad may invoke. On any failure below a
            // warning is logged and the previous list, empty right after construction, stays.
            GifsFriend = new JsonLoad<List<FriendDataGifs>>().LoadData(savePath, () => Save(null));
        }
        catch (FileNotFoundException e)
        {
            Debug.LogWarning(e);
        }
        catch (XmlException e)
        {
            Debug.LogWarning(e + "Serialzation Fail,use empty data");
        }
        catch (Exception e)
        {
            Debug.LogWarning("目前沒有此檔案" + e);
        }
    }

    /// <summary>
    /// Returns the Gifts flag of the first record for that friend, or false when none exists.
    /// </summary>
    public bool FindGifsData(int friendid)
    {
        FriendDataGifs result = GifsFriend.Find(e => e.playerID.Equals(friendid));
        if (result != null)
        {
            return result.Gifts;
        }

        return false;
    }


    /// <summary>
    /// Reports success only when serialization completes; any exception gives false, and a null
    /// callback is skipped.
    /// </summary>
    public void Save(Action<bool> onFinished)
    {
        try
        {
            JsonSave.SaveSerialize(GifsFriend, savePath);
            if (onFinished != null) onFinished(true);
        }
        catch (InvalidOperationException)
        {
            if (onFinished != null) onFinished(false);
        }
        catch (Exception)
        {
            if (onFinished != null) onFinished(false);
        }

    }

    public void SetGifsFriendsData(int friendid)
    {
        // Appends without looking for an existing record, so FindGifsData keeps reading the
        // earliest entry for that friend. day holds only the day of the month.
        GifsFriend.Add(new FriendDataGifs()
        {
            playerID = friendid,
            day = DateTime.Now.Day,
            Gifts = true
        });
    }

    #endregion

    /// <summary>
    /// Reads through the current state, so the contents change after RequestMainData replaces it.
    /// </summary>
    public List<FriendsData> Friend
    {
        get
        {
            return daoState.FriendList;
        }
    }

    /// <summary>
    /// Matches on the nested friend's playerID and returns the list's default when none matches.
    /// </summary>
    public FriendsData FindFriendData(int playerID)
    {
        FriendsData result = daoState.FriendList.Find(e => e.friend.playerID == playerID);

        return result;
    }

    #region ProxyDAO IF
    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        GetFriendListAPI api = new GetFriendListAPI(new GetFriendListAPI.Send()
        { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
        api.onSuccess = (GetFriendListAPI.Response data) =>
        {
            // A new server state replaces the old one on every successful fetch, then receives the
            // fetched list.
            daoState = new FriendsDAOServerState(this);
            daoState.SetFriendList(data.playerList);
            
            // Observers are told before onFinished runs, so they see the new list first.
            NotifyObservers();
            if (onFinished != null)
                onFinished(this);
        };
        APINetworkService.RequestProcedual(api, false, RetryType.Add);
    }
    #endregion

}
