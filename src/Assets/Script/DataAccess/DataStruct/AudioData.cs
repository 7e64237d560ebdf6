/*
 * Audio entries with an id and two names, plus AudioDataList, whose constructor starts allData as
 * an empty list.
 */
using System.Collections.Generic;

public class AudioDataStruct
{
    public int audioID;
    public string audioName; //實體路徑(ex:椅子1.jp)
    public string sourceName;//政視名稱

    public AudioDataStruct()
    {
    }
}

/// <summary>
/// 對應Json格式
/// </summary>
public class AudioDataList
{
    public List<AudioDataStruct> allData;

    public AudioDataList()
    {
        this.allData = new List<AudioDataStruct>();
    }

    ~AudioDataList()
    {
        this.allData = null;
    }
}
