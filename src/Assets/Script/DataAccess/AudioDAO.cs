/*
 * Looks up audio entries in the table fetched under "audio", by numeric ID or by the name used in
 * scripts, and exposes the whole list.
 */
using System.Collections.Generic;

/// <summary>
/// 音樂音效靜態資料
/// </summary>
public class AudioDAO : IDAO
{
    private AudioDataList audioList;

    public AudioDAO()
    {
        audioList = new AudioDataList();
    }

    public void LoadData()
    {
        audioList = DAOStaticService.Get<AudioDataList>("audio");
    }

    /// <summary>
    /// 以ID找音樂, 沒有回傳名稱為 ITEM_NULL 的資料
    /// </summary>
    public AudioDataStruct FindAudioDataByID(int audioID)
    {
        AudioDataStruct data = audioList.allData.Find(e => e.audioID.Equals(audioID));
        // A missing ID yields a new entry carrying the requested ID and ITEM_NULL as its name
        // instead of null, so callers can read its fields without a null check.
        if (data == null)
        {
            data = new AudioDataStruct();
            data.audioID = audioID;
            data.audioName = DAOConstant.ITEM_NULL;
        }
        return data;
    }

    /// <summary>
    /// 以劇本上的名稱找音樂, 沒有回傳null
    /// </summary>
    public AudioDataStruct FindAudioDataBySource(string sourceName)
    {
        return audioList.allData.Find(e => e.sourceName == sourceName);
    }

    public List<AudioDataStruct> GetAllMusicList()
    {
        // Returns the live list, so a caller that changes it changes the table itself.
        return audioList.allData;
    }
}
