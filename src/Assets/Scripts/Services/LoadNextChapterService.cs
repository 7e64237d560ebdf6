/*
 * Prepares a move to the StoryMission scene: the base class is given the chapter, and the carried
 * object gets a ChapterListEntity holding that chapter's ID.
 */
using UnityEngine;

public class LoadNextChapterService : DiarySceneTranferService
{
    public LoadNextChapterService(StoryOutfitMission chapterData) :base(chapterData)
    {

    }

    protected override void TransferEntitySetting(ref GameObject entityObj)
    {
        ChapterListEntity entity = entityObj.AddComponent<ChapterListEntity>();
        entity.AssignData(ChapterData.ChapterID);
    }

    protected override string GetSceneName()
    {
        return "StoryMission";
    }

}
