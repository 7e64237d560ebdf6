using UnityEngine;

/// <summary>
/// 章節記錄服務
/// </summary>
public class ChapterRecordService
{
    ChapterRecordDAO RecordDAO;  

    public ChapterRecordService(ChapterRecordDAO chpaterDAO)
    {
        //取得記錄DAO
        this.RecordDAO = chpaterDAO;
    }
    /// <summary>
    /// 開始遊玩章節
    /// </summary>
    /// <param name="chapterData"></param>
    public void StartPlayingChapter(StoryOutfitMission chapterData)
    {
        //在記錄中有找到此章節演繹記錄
        if (RecordDAO.IsHasChapterRecord(chapterData.ChapterID))
        {
            ChapterRecordData record = RecordDAO.FindChapterRecord(chapterData.ChapterID);
            //遊玩次數+1
            record.playNumber++;
        }
    }
    /// <summary>
    /// 結束遊玩章節
    /// </summary>
    /// <param name="chapterDetail"></param>
    public void StopPlayingChapter(StoryOutfitMission chapterDetail)
    {
    }
}
