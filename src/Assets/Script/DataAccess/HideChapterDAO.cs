/*
 * Loads the chapter_hide table and looks up hide settings by chapter id.
 */
using System;
using UnityEngine;


public class HideChapterDAO : IDAO
{
    private HideChapterList HideChapters;

    public HideChapterDAO()
    {
        HideChapters = new HideChapterList();
    }

    ~HideChapterDAO()
    {
        HideChapters = null;
    }

    public void LoadData()
    {
       HideChapters = DAOStaticService.Get<HideChapterList>("chapter_hide"); 
    }

    public HideChapter FindHideChpater(int chapterID)
    {
        HideChapter hideChapter = HideChapters.allData.Find(e=>e.ChapterID == chapterID);

        return hideChapter;
    }

    /// <summary>
    /// Returns true only when a record for the chapter exists and its is_hide flag is false. A
    /// missing record gives false.
    /// </summary>
    public bool IsHideChapter(int chapterID)
    {
        var data = this.HideChapters.allData.Find(e => e.ChapterID.Equals(chapterID));
        if (data != null)
        {
            if (data.is_hide == false)
            {
                return true;
            }
        }
        return false;
    }
}
