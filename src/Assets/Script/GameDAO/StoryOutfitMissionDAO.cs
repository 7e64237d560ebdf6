/*
 * Holds the outfit-mission chapter table loaded under "outfitmission_story", where each row has a
 * story ID, a chapter ID and a talk ID. Per-story queries filter rows by StoryID and keep table
 * order, so a chapter's index within its story is its position among that story's rows.
 * HasNextChapter, NextChapterID and PrevChapterID work on the whole table. Stepping can therefore
 * move from one story's last chapter into the next story's rows.
 */
using Assets.Script.DataAccess;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class StoryOutfitMissionDAO : IDAO
{
    private StoryOutfitMissionList MissionList;

    public StoryOutfitMissionDAO()
        : base()
    {
        MissionList = new StoryOutfitMissionList();
    }

    ~StoryOutfitMissionDAO()
    {
        this.MissionList = null;
    }

    public void LoadData()
    {
        MissionList = DAOStaticService.Get<StoryOutfitMissionList>("outfitmission_story");
    }

    /// <summary>
    /// 搜尋劇情任務
    /// </summary>
    /// <param name="storyid">劇情</param>
    /// <returns>任務清單</returns>
    public List<StoryOutfitMission> FindOutfitMissionByStoryID(int storyid)
    {
        // A story with no rows gives an empty list.
        List<StoryOutfitMission> data = MissionList.allData.FindAll(e => e.StoryID == storyid).ToList();
        if (data == null)
            data = new List<StoryOutfitMission>();
        return data;
    }

    /// <summary>
    /// 搜尋劇情任務
    /// </summary>
    /// <param name="talkID">對話ID</param>
    /// <returns>任務清單 NULL代表沒有任務</returns>
    public StoryOutfitMission FindOutfitMissionByTalkID(int talkID)
    {
        // Returns the first row with that TalkID, or null.
        return MissionList.allData.Find(e => e.TalkID == talkID);
    }

    /// <summary>
    /// 查詢任務
    /// </summary>
    /// <param name="chapterid">任務ID</param>
    /// <returns>任務內容 NULL代表不存在</returns>
    public StoryOutfitMission FindOutfitMissionByChapterID(int chapterid)
    {
        StoryOutfitMission mission = MissionList.allData.Find(e => e.ChapterID.Equals(chapterid));
        if (mission == null)
        {
            return null;
        }
        return mission;
    }

    /// <summary>
    /// 直接用劇情ID與集數找出內容
    /// </summary>
    /// <param name="storyid">劇情集數ID</param>
    /// <param name="index">第n集 n-1</param>
    /// <returns>任務章節</returns>
    public StoryOutfitMission FindChapterDetailData(int storyid, int index)
    {
        // index is zero-based among this story's rows and must be below TotalChapter(storyid),
        // because the list indexer throws otherwise. Example: for a story with chapters 501, 502
        // and 503 in that order, index 1 returns 502.
        List<StoryOutfitMission> missions =
            MissionList.allData.FindAll(e => e.StoryID.Equals(storyid));
        return missions[index];
    }

    /// <summary>
    /// 是否有下一個任務劇情。
    /// </summary>
    /// <param name="chapter">任務章節值</param>
    public bool HasNextChapter(StoryOutfitMission chapter)
    {
        // True unless chapter has the same ChapterID as the last row of the whole table. LINQ Last
        // throws if the table is empty.
        return !(MissionList.allData.Last().ChapterID == chapter.ChapterID);
    }

    /// <summary>
    /// 下一個章節ID
    /// </summary>
    /// <param name="chapter">任務章節</param>
    /// <returns>章節ID</returns>
    public int NextChapterID(StoryOutfitMission chapter)
    {
        int idx = MissionList.allData.FindIndex(e => e.ChapterID.Equals(chapter.ChapterID));
        // Clamped to the last row. Example: with chapters [101, 102, 201], chapter 102 gives 201,
        // and chapter 201 gives 201 itself.
        idx = Mathf.Min(idx + 1, MissionList.allData.Count - 1);
        StoryOutfitMission data = MissionList.allData[idx];
        return data.ChapterID;
    }

    /// <summary>
    /// 總共集數
    /// </summary>
    /// <param name="storyid">劇情ID</param>
    /// <returns>劇情集數</returns>
    public int TotalChapter(int storyid)
    {
        List<StoryOutfitMission> missions =
            MissionList.allData.FindAll(e => e.StoryID.Equals(storyid));
        int length = missions.Count;
        return length;
    }

    /// <summary>
    /// 找出前一個章的ID
    /// </summary>
    /// <param name="chapterid">任務章節</param>
    /// <returns>章節ID</returns>
    public int PrevChapterID(int chapterid)
    {
        int idx = MissionList.allData.FindIndex(e => e.ChapterID.Equals(chapterid));
        // Clamped at the first row, so the first chapter returns its own ID.
        idx = Mathf.Max(idx - 1, 0);
        StoryOutfitMission data = MissionList.allData[idx];
        return data.ChapterID;
    }

    /// <summary>
    /// 第一個章節
    /// </summary>
    public StoryOutfitMission First()
    {
        if (MissionList.allData.Count < 1)
        {
            return null;
        }
        return MissionList.allData[0];
    }
}
