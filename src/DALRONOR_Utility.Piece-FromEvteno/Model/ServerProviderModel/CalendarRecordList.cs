/*
 * Calendar play records and their list: each record ties a calendar date ID to a mission, a play
 * count, an outfit ID and an appraisal value. The list starts empty, and its ToString appends
 * every record's debug block after a header line.
 */
using System.Collections.Generic;

public class CalendarRecordList
{
    public List<CalendarRecordData> allData;
    public CalendarRecordList()
    {
        allData = new List<CalendarRecordData>();

    }
    public override string ToString()
    {
        string CalendarRecords = "CalendarRecordList: \n";
        foreach (CalendarRecordData data in allData)
        {
           CalendarRecords += data.ToString();
        }
        return CalendarRecords;
    }
}
public class CalendarRecordData
{
    public int CalendarRecordID; //月曆日期
    public int MissionID;
    public int PlayCount; //玩過的次數
    public int UseOutfitID;
    public int Appraisal;  //遊玩評價
    public CalendarRecordData()
    { }
    public override string ToString()
    {
        // Prints the date ID, mission, outfit and play count, one label:value pair per line.
        string CalendarRecordListdata = "CalendarRecordData:" + CalendarRecordID + "\n";
        CalendarRecordListdata += "Mission_id:" + MissionID + "\n";
        CalendarRecordListdata += "id:" + UseOutfitID + "\n";
        CalendarRecordListdata += "Played:" + PlayCount + "\n"; 
        return CalendarRecordListdata; 
    }
}
