/*
 * Serves talk entries from a loaded TalkContentList, by position or by Index value, and keeps a
 * separate history of entries reached while stepping. First clears that history and records the
 * opening entry, and Find and FindNextBy append to it, so callers start with First before the
 * other calls.
 */
using Assets.Script.DataAccess;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 談話內容
/// </summary>
public class TalkContentDAO : ITalkContentDAO
{
    ///content: XML Data 
    private TalkContentList Content;
    private TalkContentList ContentLog;

    public TalkContentDAO()
        : base()
    {
        Content = new TalkContentList();
        ContentLog = new TalkContentList();
    }

    public TalkContentDAO(TalkContentList content)
        : base()
    {
        Content = content;
        ContentLog = new TalkContentList();
    }

    /// <summary>
    /// Replaces only Content, so the history in ContentLog is kept.
    /// </summary>
    public void LoadData(string filePath)
    {
        Content = DAOStaticService.Get<TalkContentList>(filePath);
    }

    public void LoadDataByResourcePath(string filePath)
    {
        Content = DAOStaticService.Get<TalkContentList>(filePath);
    }

    /// <summary>
    /// 第一個節點
    /// </summary>
    /// <returns>第1個節點</returns>

    public TalkContent First()
    {
        List<TalkContent> allData = Content.allData;
        if (allData.Count < 1)
        {
            return null;
        }
        ContentLog.allData.Clear(); // Start with empty
        ContentLog.allData.Add(allData[0]);
        return allData[0];
    }

    public TalkContent Last()
    {
        List<TalkContent> allData = Content.allData;
        if (allData.Count < 1)
        {
            return null;
        }
        return allData[allData.Count - 1];
    }

    public TalkContent Find(int index)
    {
        List<TalkContent> allData = Content.allData;
        ContentLog.allData.Add(allData.Find(e => e.Index == index));
        return allData.Find(e => e.Index == index);
    }

    public TalkContent FindPrevBy(int index)
    {
        List<TalkContent> allData = Content.allData;
        int idx = allData.FindIndex(e => e.Index == index);
        // Does not wrap: a match at position 0 returns position 0, and no match gives -1, which is
        // clamped to the first entry.
        return allData[Mathf.Max(0, idx - 1)];
    }

    public TalkContent FindNextBy(int index)
    {
        List<TalkContent> allData = Content.allData;
        int idx = allData.FindIndex(e => e.Index == index);
        // With no match FindIndex gives -1, so idx becomes 0 and the first entry is returned and
        // logged.
        idx++;
        if (idx >= allData.Count)
        {
            return null;
        }
        ContentLog.allData.Add(allData[Mathf.Max(0, idx)]);
        return allData[Mathf.Max(0, idx)];
    }

    public System.Collections.Generic.List<TalkContent> SelectBeforeIndex(int index)
    {
        List<TalkContent> allData = Content.allData;
        int idx = allData.FindIndex(e => e.Index == index);
        idx--;
        // For a match at position 3 this returns positions 0 to 2; no match leaves idx at -2 and
        // gives an empty list.
        return allData.FindAll(e => allData.IndexOf(e) <= idx);
    }

    /// <summary>
    /// 談話歷史
    /// </summary>
    public System.Collections.Generic.List<TalkContent> LogList()
    {
        // Returns the live list, so later navigation changes what the caller holds.
        return ContentLog.allData;
    }
}
