/*
 * Keeps the player's saved outfit and a working set of items being worn, and writes that set to
 * the server. RequestMainData fetches the saved cloth ids, stores them and switches to a
 * server-backed state. AddNowClothID and RemoveNowClothID edit the working set, and SaveData
 * copies it over the saved ids, sends them, and on success notifies observers and calls the stored
 * callback.
 */
using Assets.Script.DataAccess;
using Newtonsoft.Json;
using PL.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterClothDAO:DataProvideBase
{
    /// <summary>
    /// Null until RequestMainData succeeds; clothID is the saved outfit and nowClothID the one
    /// being edited.
    /// </summary>
    private CharacterClothes characterCloth;
    public CharacterClothes CharacterCloth { get { return characterCloth; } private set { } }
    /// <summary>
    /// Starts as a local state and becomes a server state after the first successful fetch.
    /// </summary>
    private CharacterClothDAOState daoState;
    /// <summary>
    /// Callback kept by SaveData for SaveResult to call once the save succeeds.
    /// </summary>
    private Action OnFinished;
    
    public CharacterClothDAO()
    {
        daoState = new CharacterClothDAOLocalState(this);        
    }        

    #region 初始資料取得
    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        GetPlayerDressAPI api = new GetPlayerDressAPI(new GetPlayerDressAPI.Send()
        { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
        // Runs only when the request succeeds, so characterCloth and the state change happen only
        // on a good reply.
        api.onSuccess = (GetPlayerDressAPI.Response data) =>
                {
                    CharacterClothes result = new CharacterClothes();
                    // Ids are copied into a new CharacterClothes rather than keeping the
                    // response's list.
                    result.clothID.AddRange(data.clothID);

                    characterCloth = result;

                    // The server state is installed before onFinished, so the callback already
                    // sees server-backed lookups.
                    daoState = new CharacterClothDAOServerState(this);

                    if (onFinished != null) onFinished(this);
                };
        APINetworkService.RequestProcedual(api,
            true,
            RetryType.Add);
    }
    #endregion

    public void SaveData(Action onFinished)
    {
        // A later SaveData overwrites this field, so only the newest callback is called.
        OnFinished = onFinished;

        SaveCurrentCloth(SaveResult);
    }    

    #region 取得衣裝

    public List<int> CharacterClothBefore()
    {
        if (characterCloth == null) return new List<int>();

        // Returns the stored list itself, so callers that change it change the saved outfit.
        return characterCloth.clothID;
    }

    public List<int> CharacterClothing()
    {
        return daoState.CharacterClothing();
    }

    public bool HasCloth(int clothID)
    {
        if (daoState.CharacterClothing().Find(e => e.Equals(clothID))!=0)
            return true;

        return false;
    }

    public void AddNowClothID(int addid)
    {
        // Does nothing before the first fetch or without a working list, and skips ids already
        // present, so each id appears once.
        if (characterCloth != null && characterCloth.nowClothID!=null)
            if (!characterCloth.nowClothID.Contains(addid))
                characterCloth.nowClothID.Add(addid);
    }

    public void RemoveNowClothID(int removeid)
    {
        int result = characterCloth.nowClothID.FindIndex(e => e.Equals(removeid));
        if (result != -1)
            characterCloth.nowClothID.RemoveAt(result);

    }
    #endregion

    public void DAONotifyObservers()
    {
         NotifyObservers();
    }

    public void SaveCurrentCloth(Action<bool> onFinished)
    {
        if (characterCloth == null)
        {
            Debug.LogWarning("沒有先前穿著資料");
            onFinished(false);
            return;
        }

        // The saved list is replaced by the working list before sending, so the local copy changes
        // even if the request fails.
        characterCloth.clothID.Clear();
        characterCloth.clothID.AddRange(CharacterCloth.nowClothID);

        SavePlayerDressAPI api = new SavePlayerDressAPI(new SavePlayerDressAPI.Send()
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            cloth_array = characterCloth.clothID,
        });
        // The callback gets the server's success flag; the caller decides what a false means.
        api.onSuccess = (SavePlayerDressAPI.Response data) =>
        {
            if (onFinished != null) onFinished(data.success);
        };
        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    }


    /// <summary>
    /// On false nothing happens: observers are not told and the stored callback is not called.
    /// </summary>
    void SaveResult(bool result)
    {
        if (result)
        {
            NotifyObservers();
            if (OnFinished != null) OnFinished();
        }
        
    }

    bool SaveIsSuccess(string reponseData)
    {
        bool result = JsonConvert.DeserializeObject<bool>(reponseData);
        return result;
    }
   
    

    ~CharacterClothDAO()
    {
        characterCloth = null;
    }
}
