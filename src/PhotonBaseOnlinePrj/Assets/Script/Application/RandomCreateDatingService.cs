/*
 * Picks a random dating mission for the current character and parks it on a new GameObject that
 * survives scene loads, where SerchDatingEntityService later finds and removes it. A mission whose
 * talk stage has no talk content is rejected and another one drawn.
 */
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;

public class RandomCreateDatingService
{
    private DatingOutfitMission DatingOutfitMission;

    ~RandomCreateDatingService()
    {
        this.DatingOutfitMission = null;
    }

    public void CreateEntity()
    {
        GameObject entityObj = new GameObject("DatingMissionEntity");
        // The mission is chosen before the component is added, since TransferEntitySetting copies
        // the field.
        this.RandomDatingMission();
        this.TransferEntitySetting(ref entityObj);

        Object.DontDestroyOnLoad(entityObj.gameObject);
    }

    private void TransferEntitySetting(ref GameObject entityObj)
    {
        var outfitEntity = entityObj.AddComponent<DatingMissionEntity>();
        outfitEntity.DatingMission = this.DatingOutfitMission;
    }

    private void RandomDatingMission()
    {
        DatingMissionDAO storyMissionDAO = DAOFactory.GetDAO(DAOType.DatingMission) as DatingMissionDAO;
        RandomService randomService = new RandomService();
        var findDatingMissionList = storyMissionDAO.FindDatingMissionByCharacterID(
            MissionDataInfor.DatingMission_CharacterID);

        // When the DAO returns null no mission is chosen and the entity carries whatever the field
        // already holds.
        if (findDatingMissionList != null)
        {
            int findListIndex = randomService.randbit(0, findDatingMissionList.Count);
            this.DatingOutfitMission = findDatingMissionList[findListIndex];
            this.CheckHasTalkContent();
        }
    }

    private void CheckHasTalkContent()
    {
        TalkStageDAO talkStageDAO = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
        var talkStage = talkStageDAO.FindTalkStage(this.DatingOutfitMission.TalkID);
        var talkDataList = DAOStaticService.Get<TalkContentList>(talkStage.ContentPath);

        // Missing or empty talk data triggers another draw through a recursive call.
        if (talkDataList == null || talkDataList.allData.Count == 0)
        {
            this.RandomDatingMission();
        }
    }
}
