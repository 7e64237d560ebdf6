/*
 * Collects talk content entries in memory and writes them as XML to a given path with
 * XmlSave.DataSave. Add and Remove edit chapterContent directly, and First reads its first entry.
 */
using Assets.Script.DataAccess;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 談話建立創建者
/// </summary>
public class TalkContentCreater : ITalkContentDAO
{
    ///content: Data xml
    public TalkContentList chapterContent;
    public TalkContentCreater()
        : base()
    {
        chapterContent = new TalkContentList();
    }

    public void Add(TalkContent content)
    {
        chapterContent.allData.Add(content);
    }

    public void Remove(TalkContent content)
    {
        chapterContent.allData.Remove(content);
    }

    public void Save(string filePath)
    {
        // Writes whatever chapterContent holds at the time of the call, so add entries before
        // saving.
        XmlSave.DataSave(chapterContent, filePath);
    }

    public void LoadData(string filePath)
    {
    }

    public void LoadDataByResourcePath(string filePath)
    {
    }

    public TalkContent First()
    {
        // Needs at least one entry, because the list indexer throws on an empty list.
        return chapterContent.allData[0];
    }

    public TalkContent Last()
    {
        return null;
    }

    public TalkContent Find(int index)
    {
        return null;
    }

    public TalkContent FindPrevBy(int index)
    {
        return null;
    }

    public TalkContent FindNextBy(int index)
    {
        return null;
    }

    public System.Collections.Generic.List<TalkContent> SelectBeforeIndex(int index)
    {
        return null;
    }

    public System.Collections.Generic.List<TalkContent> LogList()
    {
        return null;
    }
}
