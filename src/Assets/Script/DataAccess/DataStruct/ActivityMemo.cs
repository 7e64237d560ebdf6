/*
 * Activity memo entries and ActivityMemoList, whose constructor gives a new list an empty,
 * non-null allData.
 */
using System;
using System.Collections.Generic;

public class ActivityMemoData
{
    public int MemoID; 

    public string Title;

    public string Content;

    public string IconPath;

    public DateTime Date;

    public ActivityMemoType ActivityType;

    public int ActivityID;

    public ActivityMemoData() { }
}

/// <summary>
/// 對應Json格式
/// </summary>
public class ActivityMemoList
{
    public List<ActivityMemoData> allData; 

    public ActivityMemoList( )
    {
        this.allData = new List<ActivityMemoData>(); 
    }

    ~ActivityMemoList()
    {
        this.allData = null; 
    }
}
