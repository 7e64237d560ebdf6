/*
 * Shows the community outfit box UI for one fixed mission record. The record is handed to the UI's
 * controller before Show is called, so the box opens with that data.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System.Collections.Generic;
using System;

public class MissionRecordOutfitBoxTest : MonoBehaviour {

    public CommunityOutfitBoxUI outfitBoxUI;

    private void Start()
    {
        OutfitMissionRecord record = FakeData();
        CommunityOutfitBoxController controller = outfitBoxUI.controller;
        controller.SetOutfitMissionRecord(record);
        controller.Show();
    }

    public OutfitMissionRecord FakeData()
    {
        // Record 31 with two cloth IDs and fixed score, rank and like values.
        OutfitMissionRecord record = new OutfitMissionRecord()
        {
            recordID = 31,
            playerID = 1,
            missionID = 1,
            clothList = new List<int>() { 33,48 },
            bg_id = 1,
            time = DateTime.Today,
            score = 8742,
            rank = 87,
            playerName = "小小屁孩",
            iconPath = "http://203.0.113.10/pl_developer/fileupload/player_icon/0000001.png",
            like = 45,
        };
        return record;
    }
}
