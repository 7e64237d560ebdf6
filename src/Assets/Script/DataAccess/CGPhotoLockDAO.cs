/*
 * Keeps a per-player record, in a JSON file on the device, of which chapters' CG photos have been
 * watched, and notifies observers from DataProvideBaseByIDAO after each load and each successful
 * save. SetWatched adds a chapter at most once and writes the file straight away.
 */
using UnityEngine;

/// <summary>
/// 玩家CG照片鎖定記錄, 存於本機
/// </summary>
public class CGPhotoLockDAO : DataProvideBaseByIDAO, IDAO
{
    private string savePath;
    private CGPhotoLockList lockList;

    public CGPhotoLockDAO()
        : base()
    {
        lockList = new CGPhotoLockList();
        // The path template is filled with the player ID, so each player on the device gets a
        // separate file.
        savePath = string.Format(GlobalFilePath.CGPhotoLockPath, UserRecordInfo.player.Playerid);
    }

    ~CGPhotoLockDAO()
    {
        this.lockList = null;
    }

    public void LoadData()
    {
        // When JsonLoad runs this fallback, it resets to an empty list and writes that to disk.
        lockList = new JsonLoad<CGPhotoLockList>().LoadData(savePath, () =>
        {
            lockList = new CGPhotoLockList();
            SaveData();
        });
        NotifyObservers();
    }

    private void SaveData()
    {
        try
        {
            JsonSave.SaveSerialize(lockList, savePath);
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
            // A failed write is only logged, and observers are not notified.
            return;
        }
        NotifyObservers();
    }

    public bool IsWatched(int chapterID)
    {
        // Only entries flagged Watched count; an entry with Watched false reads as not watched.
        return lockList.PhotoLockData.Exists(e => e.ChapterID == chapterID && e.Watched);
    }

    public void SetWatched(int chapterID)
    {
        if (IsWatched(chapterID))
        {
            return;
        }
        lockList.PhotoLockData.Add(new CGPhotoLockData() { ChapterID = chapterID, Watched = true });
        SaveData();
    }
}
