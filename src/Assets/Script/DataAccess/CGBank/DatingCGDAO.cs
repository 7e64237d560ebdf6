/*
 * Holds the dating CG pictures and their chip (fragment) images once they are loaded under two
 * keys, and answers lookups against them. Picture records carry a picture id, a character id and
 * an item id; chip records carry the picture id they belong to, their own image id, an item id and
 * a position. LoadData must run before any query, because every lookup reads the two lists it
 * fills. Role-based chip lookup chains two queries: first the pictures of a character, then the
 * chips of each picture.
 */
using System;
using System.Collections.Generic;

public class DatingCGDAO: IDAO
{
    DatingCGList DateCGList;
    ChipCGList ChipCGList;

    public DatingCGDAO()
    {

    }

    public void LoadData()
    {
        // Both lists are replaced wholesale on each call, so earlier results that came from the
        // old lists keep pointing at the old data.
        DateCGList = DAOStaticService.Get<DatingCGList>("dating_cg_picture");
        ChipCGList = DAOStaticService.Get<ChipCGList>("dating_cg_image");
    }

    /// <summary>
    /// 查詢該CGid的碎片數量
    /// </summary>
    /// <param name="datecgid"></param>
    /// <returns></returns>
    public int FindDateChipCount( int datecgid)
    {
        // Counts every chip whose dating_picture_id matches; a picture with no chips gives 0.
        List<ChipCGData> result = ChipCGList.allData.FindAll(e => e.dating_picture_id.Equals(datecgid));

        if (result == null) return 0;

        return result.Count;
    }

    /// <summary>
    /// 透過碎片id尋找碎片cg
    /// </summary>
    /// <param name="chipcgid"></param>
    /// <returns></returns>
    public ChipCGData FindDateChipDataByChipID(int chipcgid)
    {
        // Returns the first chip whose image id matches, or null when none does.
        ChipCGData result = ChipCGList.allData.Find(e => e.dating_image_id.Equals(chipcgid));

        if (result == null)
            return null;

        return result;
    }

    /// <summary>
    /// 透過物品id尋找碎片cg
    /// </summary>
    /// <param name="itemid"></param>
    /// <returns></returns>
    public ChipCGData FindDateChipDataByItemid(int itemid)
    {
        ChipCGData result = ChipCGList.allData.Find(e => e.item_id.Equals(itemid));

        if (result == null)
            return null;

        return result;
    }

    /// <summary>
    /// 檢查當前道具是否為碎片
    /// </summary>
    /// <param name="itemID"></param>
    /// <returns></returns>
    public bool IsChipByItemid(int itemID)
    {
        // FindIndex gives -1 when no chip carries this item id, which maps to false; any match,
        // even a later duplicate, gives true.
        int result = ChipCGList.allData.FindIndex(e => e.item_id.Equals(itemID));

        if (result == -1)
            return false;

        return true;
    }

    /// <summary>
    /// 藉由角色id找尋該角色所有碎片CG
    /// </summary>
    /// <param name="characterID"></param>
    /// <returns></returns>
    public ChipCGList FindDateChipDataByRole(int characterID)
    {
        // Collects the chips of every picture owned by the character into a fresh list, grouped in
        // picture order. For example, pictures 1 and 3 with chips {a,b} and {c} give [a,b,c].
        List<DatingCGData> cgArray = FindDateCGDataByRole(characterID);

        ChipCGList result = new ChipCGList();

        foreach (DatingCGData cg in cgArray)
        {
            List<ChipCGData> chips = FindChipsByCGID(cg.dating_picture_id);
            // Chips are copied into the new list's allData, so adding to or removing from the
            // result leaves ChipCGList untouched.
            result.allData.AddRange(chips);
        }

        return result;
    }

    /// <summary>
    /// 藉由道具id搜尋
    /// </summary>
    /// <param name="itemid"></param>
    /// <returns></returns>
    public DatingCGData FindDateCGDataByItemid(int itemid)
    {
        // Returns the first picture whose item id matches, or null.
        DatingCGData result = DateCGList.allData.Find(e => e.item_id.Equals(itemid));

        if (result == null)
            return null;

        return result;
    }

    /// <summary>
    /// 搜尋角色id底下的CG
    /// </summary>
    /// <param name="roleid"></param>
    /// <returns></returns>
    public List<DatingCGData> FindDateCGDataByRole(int roleid)
    {
        // Collects every picture belonging to the role; a role with none gives an empty list.
        List<DatingCGData> result = DateCGList.allData.FindAll(e => e.character_id.Equals(roleid));

        if (result == null)
            return null;

        return result;
    }

    /// <summary>
    /// 透過該CGid搜尋該CGData
    /// </summary>
    /// <param name="datecgid"></param>
    /// <returns></returns>
    public DatingCGData FindDateCGData(int datecgid)
    {
        // Returns the first picture with this picture id, or null.
        DatingCGData result = DateCGList.allData.Find(e => e.dating_picture_id.Equals(datecgid));

        if (result == null)
            return null;

        return result;
    }

    void LoadFakeData()
    {
        DateCGList = new DatingCGList();

        DateCGList.allData.Add(new DatingCGData() { dating_picture_id = 1, character_id = 1, item_id = 9991 });
        DateCGList.allData.Add(new DatingCGData() { dating_picture_id = 2, character_id = 2, item_id = 9992 });
        DateCGList.allData.Add(new DatingCGData() { dating_picture_id = 3, character_id = 3, item_id = 9993 });
        DateCGList.allData.Add(new DatingCGData() { dating_picture_id = 4, character_id = 4, item_id = 9994 });

        ChipCGList = new ChipCGList();

        ChipCGList.allData.Add(new ChipCGData() { dating_picture_id = 1, dating_image_id = 1, item_id = 9991, position = 1 });
        ChipCGList.allData.Add(new ChipCGData() { dating_picture_id = 1, dating_image_id = 2, item_id = 9992, position = 2 });
        ChipCGList.allData.Add(new ChipCGData() { dating_picture_id = 1, dating_image_id = 3, item_id = 9993, position = 3 });
        ChipCGList.allData.Add(new ChipCGData() { dating_picture_id = 1, dating_image_id = 4, item_id = 9994, position = 4 });
    }

    public List<ChipCGData> FindChipsByCGID(int cgID)
    {
        // Same match as FindDateChipCount, but returns the chips themselves; an unknown id gives
        // an empty list.
        return ChipCGList.allData.FindAll(e => e.dating_picture_id == cgID);
    }
}
