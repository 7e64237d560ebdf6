/*
 * Records which cloths, CG chapters, calendar entries, dating CG items and mails the player has
 * seen, in a per-player JSON file on the device. Every Check method goes through the private
 * Check, which ignores IDs already present and otherwise appends and saves at once; loading and
 * each successful save notify observers from DataProvideBaseByIDAO. Both mail kinds share one
 * MailID list, so an ID seen through either counts for both.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家已看過的內容, 存於本機
/// </summary>
public class CheckedDAO : DataProvideBaseByIDAO, IDAO
{
    private string savePath;
    private CheckedRecord record;

    public CheckedDAO()
        : base()
    {
        record = new CheckedRecord();
        // The path template is filled with the player ID, giving each player a separate file.
        savePath = string.Format(GlobalFilePath.CheckRecordPath, UserRecordInfo.player.Playerid);
    }

    ~CheckedDAO()
    {
        this.record = null;
    }

    public void LoadData()
    {
        // When JsonLoad runs this fallback, a fresh empty record is written to disk.
        record = new JsonLoad<CheckedRecord>().LoadData(savePath, () =>
        {
            record = new CheckedRecord();
            SaveData();
        });
        NotifyObservers();
    }

    private void SaveData()
    {
        try
        {
            JsonSave.SaveSerialize(record, savePath);
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
            // A failed write is only logged; observers are not notified.
            return;
        }
        NotifyObservers();
    }

    private void Check(List<int> list, int id)
    {
        // Duplicate IDs return before saving, which keeps each list free of repeats and skips a
        // write and notification when nothing changed.
        if (list.Contains(id))
        {
            return;
        }
        list.Add(id);
        SaveData();
    }

    public void CheckClothID(int clothID)
    {
        Check(record.ClothID, clothID);
    }

    public bool IsCheckedCloth(int clothID)
    {
        return record.ClothID.Contains(clothID);
    }

    public void CheckCG(int chapterID)
    {
        Check(record.CGChapterID, chapterID);
    }

    public void CheckCalendar(int calendarID)
    {
        Check(record.CalendarID, calendarID);
    }

    public void CheckDatingCG(int itemID)
    {
        Check(record.DatingCGItemID, itemID);
    }

    public bool IsCheckedDatingCG(int itemID)
    {
        return record.DatingCGItemID.Contains(itemID);
    }

    public void CheckAttachmentMail(AttachmentMail mail)
    {
        // Uses the nested mailData.mailID, the same list as join-friend mail.
        Check(record.MailID, mail.mailData.mailID);
    }

    public void CheckJoinFriendMail(JoinFriendMail mail)
    {
        Check(record.MailID, mail.mailData.mailID);
    }
}
