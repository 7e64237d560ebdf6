/*
 * Opens the detail view for one mission record. It instantiates the detail prefab from the
 * community resources path, sets its world position to the origin and its scale to one, and passes
 * the record and the return callback to the view's OutfitDetailController.
 */
using System;
using UnityEngine;

public class LoadOutfitMissionRecordDetailService
{
    private Assets.Script.DataAccess.OutfitMissionRecord missionRecord;

    private string OutfitDetailPrefab = "MissionRecordOutfitDetail";

    public LoadOutfitMissionRecordDetailService(Assets.Script.DataAccess.OutfitMissionRecord missionRecord)
    {
        this.missionRecord = missionRecord;
    }

    public void Show(Action onReturn)
    {
        UnityEngine.Object loadOutfitDetailPrefab = Resources.Load(GlobalResourcesPath.CommunityPrefab + OutfitDetailPrefab);
        
        GameObject outfitDetail = GameObject.Instantiate(loadOutfitDetailPrefab) as GameObject;

        SetOutfitBoxTransform(outfitDetail.transform);

        OutfitDetailController controller = outfitDetail.GetComponent<OutfitDetailController>();

        // The return callback is passed on, and the detail controller calls it when the view is
        // closed.
        controller.Init(missionRecord, onReturn);
    }

    private void SetOutfitBoxTransform(Transform outfitBoxTransform)
    {
        // This sets the world position, not the local one.
        outfitBoxTransform.transform.position = Vector3.zero;

        outfitBoxTransform.transform.localScale = Vector3.one;
    }
}
