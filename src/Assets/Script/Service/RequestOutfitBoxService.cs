/*
 * Loads the player's own outfit boxes and then their collection, one after the other. Both go into
 * one OutfitBoxList, which is handed to the callback after the second response. It also deletes
 * collection entries by id. The same OutfitBoxList object and the Onfinish field are shared by
 * every request made through one instance.
 */
using Assets.Script.DataAccess.DataStruct;
using PL.Network;
using System;

public class RequestOutfitBoxService
{
    private OutfitBoxList OutfitBoxData;
    private Action<OutfitBoxList> Onfinish;
    public RequestOutfitBoxService()
    {
        OutfitBoxData = new OutfitBoxList();
    }
    ~RequestOutfitBoxService()
    {
        OutfitBoxData = null;
    }

    public void DataRequestServer(Action<OutfitBoxList> onfinish)
    {
        Onfinish = onfinish;
        // The collection request starts only inside the first request's success handler, so if the
        // first never succeeds, the callback never runs.
        MyOutfitBoxResponseData(delegate() { SocialOutfitBoxResponseData(); });
    }

    /// <summary>
    /// onFinished receives data.success, true or false, whenever the request's success handler
    /// runs.
    /// </summary>
    public void DeleteRequestServer(int id, Action<bool> onFinished)
    {
        DeleteCollectionAPI.Send body = new DeleteCollectionAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            outfitbox_id = new System.Collections.Generic.List<int>() { id }
        };
        DeleteCollectionAPI request = new DeleteCollectionAPI(body);
        request.onSuccess = delegate(DeleteCollectionAPI.Response data)
            {
                if (onFinished != null)
                {
                    onFinished(data.success);
                }
            };

        APINetworkService.RequestProcedual(request);
    }

    /// <summary>
    /// The parameter Onfinish hides the field of the same name. Here it is the step that starts the
    /// collection request, not the caller's callback.
    /// </summary>
    private void MyOutfitBoxResponseData(Action Onfinish)
    {
        GetOutfitBoxAPI.Send body = new GetOutfitBoxAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
        };
        GetOutfitBoxAPI request = new GetOutfitBoxAPI(body);
        request.onSuccess = delegate(GetOutfitBoxAPI.Response data)
        {
            OutfitBoxData.MyOutfitBoxData = data.allData;

            if (Onfinish != null)
            {
                Onfinish();
            }
        };

        APINetworkService.RequestProcedual(request);
    }

    private void SocialOutfitBoxResponseData()
    {
        GetCollectionAPI.Send body = new GetCollectionAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
        };
        GetCollectionAPI request = new GetCollectionAPI(body);
        request.onSuccess = delegate(GetCollectionAPI.Response data)
        {
            OutfitBoxData.SocialOutfitBoxData = data.allData;

            if (Onfinish != null)
            {
                Onfinish(OutfitBoxData);
            }
        };

        APINetworkService.RequestProcedual(request);
    }
}
