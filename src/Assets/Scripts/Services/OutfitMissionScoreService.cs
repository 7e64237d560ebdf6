/*
 * Fetches a mission's outfit score and rewards from the server, choosing the API name by mission
 * type. Story, Calendar and Theme missions share one request shape, and Dating missions also send
 * the character ID from MissionDataInfor. On success the result is stored in responseData. For the
 * shared shape every reward icon is then loaded through AssetBundleService before onFinished runs,
 * while the Dating path calls onFinished at once. A null mission, or a type not listed in the
 * switch, sends nothing and never calls onFinished.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System;
using PL.Network;

public class OutfitMissionScoreService
{
    /// <summary>
    /// Index of the next reward icon to load; it advances as each load completes.
    /// </summary>
    int loadingCount = 0;  // 讀取旗標

    /// <summary>
    /// Starts as an empty reward object and is replaced by each successful response.
    /// </summary>
    public OutfitMissionReward responseData;

    public OutfitMissionScoreService()
    {
        responseData = new OutfitMissionReward();
    }

    public void RequestOutfitMissionScore(OutfitMission mission, Action<OutfitMissionReward> onFinished)
    {
        if (mission == null) { return; }

        switch (mission.type)
        {
            case OutfitMissionType.Story:
                RequestNomalMissionScore("request_storyoutfit_score",mission, onFinished);
                break;
            case OutfitMissionType.Calendar:
                RequestNomalMissionScore("request_calendaroutfit_score", mission, onFinished);
                break;
            case OutfitMissionType.Theme:
                RequestNomalMissionScore("request_themeoutfit_score", mission, onFinished);
                break;
            case OutfitMissionType.Dating:
                RequestDatingMissionScore("request_datingoutfit_score", mission, onFinished);
                break;
        }
    }

    void RequestNomalMissionScore(string requestAPI, OutfitMission mission, Action<OutfitMissionReward> onFinished)
    {
        var api = new GetOutfitScoreAPI(new GetOutfitScoreAPI.Send()
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            mission_id = mission.missionID
        });
        api.APIName = requestAPI;

        api.onSuccess = (GetOutfitScoreAPI.Response data) =>
        {
            this.responseData = data.allData;

            Action EndLoading = () =>
            {
                if (onFinished != null)
                {
                    onFinished(this.responseData);
                }
                
            };
            //讀取獎勵圖片
            Loading(this.responseData.rewards, EndLoading);
        };

        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    }

    /// <summary>
    /// Loads reward icons one at a time: each load callback bumps loadingCount and starts the next.
    /// With three rewards, icons 0, 1 and 2 load in turn and then loadingEnd runs once. Null
    /// rewards, or a count already reached, end immediately.
    /// </summary>
    void Loading(Reward[] rewards, Action loadingEnd)
    {
        if (rewards == null || rewards.Length <= loadingCount)
        {
            loadingEnd();
            return;
        }
        //讀取獎勵圖片
        ItemDAO ItemAccess = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        AssetBundleService.Load(ItemAccess.FindItem(rewards[loadingCount].itemID).icon, (assets) =>
        {
            loadingCount++;  // 第X張圖片讀取完成
            if(rewards.Length <= loadingCount)
            {
                loadingEnd();
            }
            else
            {
                Loading(rewards,loadingEnd);
            }
            
        });
    }

    void RequestDatingMissionScore(string requestAPI, OutfitMission mission, Action<OutfitMissionReward> onFinished)
    {
        var api = new GetDatingOutfitScoreAPI(new GetDatingOutfitScoreAPI.Send()
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            mission_id = mission.missionID,
            character_id = MissionDataInfor.DatingMission_CharacterID
        });
        api.APIName = requestAPI;

        api.onSuccess = (GetDatingOutfitScoreAPI.Response data) =>
        {
            this.responseData = data.allData;
            if (onFinished != null)
            {
                onFinished(this.responseData);
            }
        };

        APINetworkService.RequestProcedual(api, true, RetryType.Add);
    }

}
