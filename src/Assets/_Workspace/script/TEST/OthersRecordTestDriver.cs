/*
 * Opens the others-record viewer, either with thirty generated records or through the load
 * service, depending on useFakeData. The fake path loads the viewer prefab from Resources,
 * instantiates it, passes the record list to its controller and shows it. The other path leaves
 * both loading and display to the service.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System;
using System.Collections.Generic;

public class OthersRecordTestDriver : MonoBehaviour {
    public bool useFakeData;
    private string prefabName = "OutfitBoxOthersRecordViewer";

    private void Start()
    {
        if (useFakeData)
        {
            OutfitMissionRecordList missionRecordList = FakeData();
            // The resource path is the outfit box prefab folder followed by prefabName.
            UnityEngine.Object othersUIObj = Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + prefabName);
            GameObject instantiateObj = Instantiate(othersUIObj) as GameObject;
            OutfitMissionOthersUI outfitBoxUI = instantiateObj.GetComponent<OutfitMissionOthersUI>();
            OutfitMissionOthersController controller = outfitBoxUI.controller;
            // The record list must be set before ShowUp so the viewer opens with the records
            // already in place.
            controller.SetRecordList(1, missionRecordList);
            controller.ShowUp(null);
        }
        else 
        {
            LoadOutfitMissionOthersRecordService service = new LoadOutfitMissionOthersRecordService(49, null);
            service.ShowOthersRecord();
        }
    }

    public OutfitMissionRecordList FakeData()
    {
        OutfitMissionRecordList outfitList = new OutfitMissionRecordList();

        // The generated records differ only in ID and like count; IDs run from 31 to 60.
        for (int i = 0; i < 30; i++)
        {
            // Random.Range with int arguments excludes the top value. like is therefore 45 plus a
            // value from -30 to 49, which gives 15 to 94.
            OutfitMissionRecord record = new OutfitMissionRecord()
            {
                recordID = 31 + i,
                playerID = 1,
                missionID = 1,
                clothList = new List<int>() { 33,48 },
                bg_id = 1,
                time = DateTime.Today,
                score = 8742,
                rank = 87,
                playerName = "小小屁孩",
                iconPath = "http://203.0.113.10/pl_developer/fileupload/player_icon/0000001.png",
                like = 45 + UnityEngine.Random.Range(-30, 50),
                isLike = false
            };
            outfitList.allData.Add(record);
        }
        return outfitList;
    }
}
