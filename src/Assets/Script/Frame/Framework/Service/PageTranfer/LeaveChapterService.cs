/*
 * Transfers to StoryPage from a story outfit mission. It copies the mission's story and chapter
 * ids onto a TransferChapterEntity and always sets GoStory to false.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class LeaveChapterService : DiarySceneTranferService
{
    public LeaveChapterService(StoryOutfitMission chapterData)
        :base (chapterData)
    {}

    protected override void TransferEntitySetting(ref GameObject entityObj)
    {
        StoryOutfitMission chapterData = ChapterData as StoryOutfitMission ;
        TransferChapterEntity entity = entityObj.AddComponent<TransferChapterEntity>() ;
        entity.StoryID = chapterData.StoryID ;
        entity.ChapterID = chapterData.ChapterID ;
        entity.GoStory = false ;
    }

    protected override string GetSceneName()
    {
        return "StoryPage" ;
    }
}
