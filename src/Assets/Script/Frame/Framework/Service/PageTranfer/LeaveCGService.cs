/*
 * Transfers to StoryPage from CG data. It copies the story id, chapter id and GoStory flag from
 * ChapterData onto a TransferChapterEntity that survives the scene load.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class LeaveCGService : DiaryCGTranferService
{
    public LeaveCGService(LeaveCGData chapterData)
        :base (chapterData)
    {}

    protected override void TransferEntitySetting(ref GameObject entityObj)
    {
        LeaveCGData chapterData = ChapterData as LeaveCGData ;
        TransferChapterEntity entity = entityObj.AddComponent<TransferChapterEntity>() ;
        entity.StoryID = chapterData.StoryID ;
        entity.ChapterID = chapterData.ChapterID ;
        entity.GoStory = chapterData.GoStory ;
    }

    protected override string GetSceneName()
    {
        return "StoryPage" ;
    }
}
