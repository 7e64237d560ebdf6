/*
 * Sends a DiaryPurchaseAPI request with the current player ID, device UID and chapter ID through
 * APINetworkService. The callback runs only when the response's success flag is true and is
 * skipped when null.
 */
using Assets.Script.DataAccess;

using PL.Network;

public class StoryPointService {

    //消耗章節的扣除體力
    public static void ChapterConsumeStoryPoint(StoryOutfitMission chapterDetail, System.Action cb = null)
    {
        var api = new DiaryPurchaseAPI(new DiaryPurchaseAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            chapter_id = chapterDetail.ChapterID,
        });
        api.onSuccess = data =>
        {
            if (data.success)
                if (cb != null)
                    cb();
        };

        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    } 
}
