/*
 * Sends like and unlike requests for an outfit mission record on behalf of the current player and
 * device. Each one calls onFinished only when the server reports success. A false result or a null
 * callback means nothing is called.
 */
using PL.Network;
using System;

public class RequestLikeOutfitBoxRecordService
{
    public RequestLikeOutfitBoxRecordService()
    {

    }

    /// <summary>
    /// Works the same way as Like and differs only in the API type it sends.
    /// </summary>
    public void CancelLike(int recordID , Action onFinished)
	{
        // The body identifies the caller by player id and device UID, and adds the record to act
        // on.
        UnlikeOutfitAPI.Send body = new UnlikeOutfitAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            outfitmission_record_id = recordID,
        };

        UnlikeOutfitAPI request = new UnlikeOutfitAPI(body);
        request.onSuccess = delegate(UnlikeOutfitAPI.Response data)
            {
                if (data.success)
                {
                    if (onFinished != null)
                    {
                        onFinished();
                    }
                }
            };

        APINetworkService.RequestProcedual(request);
    }

    public void Like(int recordID, Action onFinished)
	{
        LikeOutfitAPI.Send body = new LikeOutfitAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            outfitmission_record_id = recordID,
        };

        LikeOutfitAPI request = new LikeOutfitAPI(body);
        request.onSuccess = delegate(LikeOutfitAPI.Response data)
        {
            if (data.success)
            {
                if (onFinished != null)
                {
                    onFinished();
                }
            }
        };

        APINetworkService.RequestProcedual(request);
    }
}
