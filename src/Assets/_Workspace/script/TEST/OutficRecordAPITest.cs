/*
 * At start, sends the outfit record requests once with no callbacks. It then likes record 49 and
 * cancels that like inside the like callback.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class OutfiRecordAPITest : MonoBehaviour {

	// Use this for initialization
	void Start () {
        OutfitMissionOthersRecordDAO communityRecordDAO = new OutfitMissionOthersRecordDAO();
        communityRecordDAO.RequestCommunityRecord(49, 0, null);

        OutfitMissionRecordDAO outfitMissionRecordDAO = new OutfitMissionRecordDAO();
        outfitMissionRecordDAO.RequestMainData(null);
        outfitMissionRecordDAO.RequestOutfitMissionRecord(20, null);

        RequestLikeOutfitBoxRecordService likeOutfixRecordService = new RequestLikeOutfitBoxRecordService();
        // Nesting the cancel inside the callback keeps it from being sent until the like request
        // has completed.
        likeOutfixRecordService.Like(49,()=>
        {
            likeOutfixRecordService.CancelLike(49,()=> { return; });
        });
	}
}
