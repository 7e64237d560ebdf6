/*
 * Drives one outfit box from a single mission record. SetOutfitMissionRecord must come before
 * Show. Show looks up the mission title and the background bundle name through the DAOs, then
 * fills every field of the box UI. Like switches the liked state through a request service. It
 * changes the record and the UI only in the success callback. Opening the detail view turns off
 * the UI camera, and the return callback turns it back on.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class CommunityOutfitBoxController
{
	private CommunityOutfitBoxUI outfitboxUI;

    public OutfitMissionRecord missionRecord;

	public CommunityOutfitBoxController(CommunityOutfitBoxUI outfitboxUI)
	{
		this.outfitboxUI = outfitboxUI;
	}

    public void SetOutfitMissionRecord(OutfitMissionRecord missionRecord)
    {
        this.missionRecord = missionRecord;
    }

    public void Show()
    {
        // With no record set, Show leaves the UI untouched.
        if (missionRecord == null)
        {
            return;
        }

        OutfitMissionDAO missionDAO = DAOFactory.GetDAO(DAOType.OutfitMission) as OutfitMissionDAO;

        // The mission is looked up by the record's missionID to get the title that is shown.
        OutfitMission mission = missionDAO.Find(missionRecord.missionID);

        BackgroundDAO backgroundDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;

        string background = backgroundDAO.FindAssetBundleName(missionRecord.bg_id);

        outfitboxUI.SetMissionTitle(mission.title);

        outfitboxUI.SetAvatar(missionRecord.clothList);

        outfitboxUI.SetLike(missionRecord.like);

        outfitboxUI.SetIsLiked(missionRecord.isLike);

        outfitboxUI.SetPlayerName(missionRecord.playerName);

        outfitboxUI.SetPlayerIcon(missionRecord.iconPath);

        outfitboxUI.SetAvatarBackground(background);
    }

    public void UpdateLike(bool isLike, int likeCount)
    {
        outfitboxUI.SetIsLiked(isLike);

        outfitboxUI.SetLike(likeCount);
    }

    public void SetPlayerInfoDirection(bool direction)
    {
        outfitboxUI.SetPlayerInfoActive(direction);
    }

    public void LoadMissionRecordOutfitDetail()
    {
        // The list's UI camera is turned off while the detail view is open.
        // OnOutfitDetailReturnEvent turns it back on.
        outfitboxUI.SetUICameraActive(false);

        LoadOutfitMissionRecordDetailService service = new LoadOutfitMissionRecordDetailService(missionRecord);
        service.Show(OnOutfitDetailReturnEvent);
    }

    private void OnOutfitDetailReturnEvent()
    {
        outfitboxUI.SetUICameraActive(true);
    }

    /// <summary>
    /// For OnClick.
    /// </summary>
    public void Like()
    {
        RequestLikeOutfitBoxRecordService service = new RequestLikeOutfitBoxRecordService();

        // The record's current isLike decides whether to cancel or add a like. The record changes
        // only after the request succeeds.
        if (missionRecord.isLike)
        {
            service.CancelLike(missionRecord.recordID, () =>
            {
                outfitboxUI.SetIsLiked(false);

                //同時更新記錄
                missionRecord.isLike = false;

                // The shown count follows the local record. For example, 7 likes become 6 after a
                // cancel, and 6 become 7 after a like.
                missionRecord.like--;

                UpdateLike(missionRecord.isLike, missionRecord.like);
            });
        }
        else
        {
            service.Like(missionRecord.recordID, () =>
            {
                outfitboxUI.SetIsLiked(true);

                //更新記錄
                missionRecord.isLike = true;

                missionRecord.like++;

                UpdateLike(missionRecord.isLike, missionRecord.like);
            });
        }
    }
}
