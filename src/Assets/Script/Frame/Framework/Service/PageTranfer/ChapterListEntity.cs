/*
 * Looks up a chapter's outfit mission by ID, then its talk stage, and stores the talk ID and that
 * stage's content list in static fields of AssetBundleCheckVersion for the loading screen to read.
 */
using UnityEngine;

/// <summary>
/// 帶往 StoryMission 場景的章節, 並告知 Loading 畫面下一章的對話 (檢查其背景的 AssetBundle)
/// </summary>
public class ChapterListEntity : MonoBehaviour
{
    public StoryOutfitMission ChapterData { get; set; }

    public void AssignData(int chapterID)
    {
        StoryOutfitMissionDAO storyDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        ChapterData = storyDAO.FindOutfitMissionByChapterID(chapterID);

        TalkStageDAO talkDAO = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
        Assets.Script.DataAccess.DataStruct.TalkStage talk = talkDAO.FindTalkStage(ChapterData.TalkID);
        AssetBundleCheckVersion.NextTalkID = ChapterData.TalkID;
        // Content is fetched from the path stored on the talk stage, not from a fixed key.
        AssetBundleCheckVersion.NextTalkContentList = DAOStaticService.Get<TalkContentList>(talk.ContentPath);
    }
}
