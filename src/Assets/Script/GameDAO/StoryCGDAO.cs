/*
 * Loads story CG entries under "storycg" and finds one by chapter ID or by item ID.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class StoryCGDAO : IDAO
{
    private StoryCGDataList PhotosList;

    public StoryCGDAO()
        : base()
    {
        PhotosList = new StoryCGDataList();
    }

    public void LoadData()
    {
        PhotosList = DAOStaticService.Get<StoryCGDataList>("storycg");
    }

    public StoryCGData FindData(int chapterID)
    {
        // Returns the first entry with that ChapterID, or null when none matches.
        return PhotosList.allData.Find(e => e.ChapterID == chapterID);
    }

    /// <summary>
    /// CG尋找
    /// </summary>
    /// <param name="itemID">itemID</param>
    /// <returns>CG內容</returns>
    public StoryCGData FindCGPhotoByItem(int itemID)
    {
        // Null when no entry has that ItemID.
        StoryCGData item = PhotosList.allData.Find(e => e.ItemID.Equals(itemID));
        if (item != null)
        {
            StoryCGData result = item;
            return result;
        }
        return null;
    }
}
