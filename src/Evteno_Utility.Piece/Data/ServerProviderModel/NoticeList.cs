/*
 * Holds calendar events and announcements, each in a list wrapper that starts empty.
 * MonthlyEventData ties a calendar entry of a given type and date to a mission, title and content,
 * and Notice carries text and an image path.
 */
using System;
using System.Collections.Generic;

//月曆活動結構
public class MonthlyList
{
    public List<MonthlyEventData> allData;
    public MonthlyList()
    {
        allData  = new List<MonthlyEventData> ();
    }
    public override string ToString()
    {
        string MonthlyList = "MonthlyList: \n";
        foreach (MonthlyEventData data in allData)
        {
            MonthlyList  += data.ToString();
        }
        return MonthlyList;
    }

}
public class MonthlyEventData
{
    public int calendar_id;
    public MonthlyEventType calendar_type;
    public DateTime date;
    public int mission_id;
    public string title;
    public string content;
    public MonthlyEventData(){}
}


//公告結構
public class Notice
{
    public int noticeID;
    public string text;
    public string imagePath;
    public Notice()
    {
    }
    public override string ToString()
    {
        // No header is written here; NoticeList adds one before all notices, so its output reads
        // NoticeList followed by each notice's three lines.
        string data = "noticeID:" + noticeID + "\n";
        data += "text:" + text + "\n";
        data += "imagePath:" + imagePath + "\n";
        return data;
    }

}
public class NoticeList
{
    public List<Notice> allData;

    public NoticeList()
    {
        allData = new List<Notice>();
    }
    public override string ToString()
    {
        string data = "NoticeList\n";
        foreach (Notice notice in allData)
        {
            data += notice.ToString();
        }

        return data;
    }
}
