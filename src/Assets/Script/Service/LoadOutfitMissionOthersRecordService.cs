/*
 * Fetches other players' outfit records for one mission. When they arrive, it opens a viewer for
 * them and pushes a DestroySelfRStrategy for that viewer, carrying onReturn, onto ReturnStacker.
 */
using Assets.Script.DataAccess;
using System;
using UnityEngine;

public class LoadOutfitMissionOthersRecordService
{
	public int missionID;
	private Action onReturn;
    private string prefabName = "OutfitBoxOthersRecordViewer";
    public GameObject outfitOthersRecord;

    public LoadOutfitMissionOthersRecordService(int missionID,Action onReturn)
    {
        this.missionID = missionID;
        this.onReturn = onReturn;
    }

    ~LoadOutfitMissionOthersRecordService()
    {
        outfitOthersRecord = null;
    }

    public void ShowOthersRecord()
    {
        OutfitMissionOthersRecordDAO dao = new OutfitMissionOthersRecordDAO();

        dao.RequestCommunityRecord(missionID, 0, delegate(OutfitMissionRecordList data)
        {
            UnityEngine.Object prefab = Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + prefabName);

            GameObject obj = GameObject.Instantiate(prefab) as GameObject;
            // outfitOthersRecord stays null until the response arrives, and each call replaces it
            // with a new viewer.
            outfitOthersRecord = obj;
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj, onReturn));

            // The controller gets the records before ShowUp, which also receives onReturn.
            OutfitMissionOthersController contr = obj.GetComponent<OutfitMissionOthersUI>().controller;
            contr.SetRecordList(missionID, data);
            contr.ShowUp(onReturn);
        });
    }
}
