/*
 * Transfer subclass that adds nothing to the entity and returns an empty scene name, so only the
 * bare entity and the loading page come out of it.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class DiaryTransferTestService : DiarySceneTranferService
{
    public DiaryTransferTestService(StoryOutfitMission chapterData)
        :base (chapterData)
    {
    }

    protected override void TransferEntitySetting(ref GameObject entityObj)
    {
    }

    protected override string GetSceneName()
    {
        return string.Empty ;
    }
}
