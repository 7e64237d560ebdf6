/*
 * Helper for story UI that shades ticket sprites and totals a story's recorded scores.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryUIService
{
    /// <summary>
    /// Colors the first five children of root: those below number are white and the rest are gray,
    /// so a number of 3 lights children 0 to 2. Root needs at least five children carrying a
    /// UISprite.
    /// </summary>
    public void CreateTickets(int number, GameObject root)
    {
        for (int i = 0; i < 5; i++)
        {
            if (i < number)
            {
                root.transform.GetChild(i).GetComponent<UISprite>().color = Color.white;
            }
            else
            {
                root.transform.GetChild(i).GetComponent<UISprite>().color = Color.gray;
            }
        }
    }
    public int CountScore(int storyid)
    {
        ChapterRecordDAO record = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;

        StoryOutfitMissionDAO theStory = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        List<StoryOutfitMission> missions = theStory.FindOutfitMissionByStoryID(storyid);

        /* 一個故事內包含多個物件  取出該故事所有的記錄檔  */
        //先取得範圍內的物件
        int score = 0;
        // Only records with a nonzero score count, and only when their chapter belongs to the
        // story; for example, scores of 2 and 3 in the story plus 4 elsewhere total 5.
        List<ChapterRecordData> records = record.GetAllChapterRecord().FindAll(e => e.score != 0);
        if (records.Count > 0)  //籤在該範圍中找到物件
        {
            foreach (ChapterRecordData recordData in records)
            {
                if (missions.Find(e => e.ChapterID == recordData.chapterID) != null)
                {
                    if (recordData != null)
                    {
                        score += recordData.score;
                    }
                }
            }
        }
        return score;
    }
}
