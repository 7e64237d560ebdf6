/*
 * Holds per-character intimacy state received as lists. IntimacyLevelData carries the character,
 * level and current intimacy, and DatingData carries the same three values plus a count of
 * unclaimed gift boxes. Each list wrapper starts empty, and its ToString writes a header and then
 * each entry's multi-line dump in list order.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
/// <summary>
/// 親密度情報
/// </summary>
public class IntimacyLevelList
{
    public List<IntimacyLevelData> allData;
    public IntimacyLevelList()
    {
        allData  = new List<IntimacyLevelData> ();
    }
    public override string ToString()
    {
        string IntimacyLevelList = "IntimacyLevelList: \n";
        // An empty list produces only the header line.
        foreach (IntimacyLevelData data in allData)
        {
            IntimacyLevelList  += data.ToString();
        }
        return IntimacyLevelList;
    }
}

/// <summary>
/// 約會等級記錄
/// </summary>
public class DatingDataList
{
    public List<DatingData> allData;
    public DatingDataList()
    {
        allData = new List<DatingData>();
    }
    public override string ToString()
    {
        string DatingDataList = "DatingDataList: \n";
        foreach (DatingData data in allData)
        {
            DatingDataList += data.ToString();
        }
        return DatingDataList;
    }
}

/// <summary>
/// 約會等級記錄
/// </summary>
public class DatingData
{
    public int character_id; //角色ID
    public int level; //親密度等級
    /// <summary>
    /// Kept as a plain int beside the level; nothing here derives one from the other.
    /// </summary>
    public int intimacy; //親密度
    public int unreceiveGiftBox; //未領取禮物箱數
    public DatingData() { }

    public override string ToString()
    {
        string DateCGdata = "DatingData:\n";
        DateCGdata += "character_id:" + character_id + "\n";
        DateCGdata += "level:" + level + "\n";
        DateCGdata += "intimacy:" + intimacy + "\n";
        DateCGdata += "unreceiveGiftBox:" + unreceiveGiftBox + "\n";
        return DateCGdata;
    }
}

/// <summary>
/// 親密度資料
/// </summary>
public class IntimacyLevelData
{
    public int character_id; //角色ID
    public int level; //親密度等級
    public int intimacy; //目前親密度
    public IntimacyLevelData() { }

    public override string ToString()
    {
        string DateCGdata = "DateCGData:\n";
        DateCGdata += "character_id:" + character_id + "\n";
        DateCGdata += "level:" + level + "\n";
        DateCGdata += "intimacy:" + intimacy + "\n";
        return DateCGdata;
    }
}
