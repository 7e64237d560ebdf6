/*
 * Per-chapter play records with a play count, score and purchased flag, collected in a list that
 * starts empty. The list's ToString puts the record count in its header line, then appends each
 * record's block.
 */
using System.Collections.Generic;

public class ChapterRecordData
{
    public int chapterID;//章節號
    public int playNumber;//玩過次數
    public int score;//評分
    public bool purchased;//付費
    public ChapterRecordData(){ }
    public override string ToString()
    {
        string data = "ChapterRecordData:\n";
        // Labels and values are joined with no separator, so a chapterID of 3 prints as
        // "chapterID3".
        data += "chapterID" + chapterID + "\n";
        data += "playNumber" + playNumber + "\n";
        data += "score" + score + "\n";
        data += "purchased" + purchased + "\n";
        return data;
    }
}

public class ChapterRecordList
{
    public List<ChapterRecordData> allData;
    public ChapterRecordList()
    {
        allData = new List<ChapterRecordData>();
    }
    ~ChapterRecordList()
    {
        allData.Clear();
        allData = null;
    }

    public override string ToString()
    {
        string AllData = "ChapterRecordList :" + allData.Count + "\n";
        foreach (ChapterRecordData data in allData)
        {
            AllData += data.ToString();
        }
        return AllData;
    }
}
