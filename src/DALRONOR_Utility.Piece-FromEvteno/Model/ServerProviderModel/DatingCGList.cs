/*
 * Dating CG data: a main CG record links a picture ID to a character and an item, and chip CG
 * records each link a chip image ID to a main picture ID, a position and an item. Each record type
 * has a list wrapper that starts empty, and the wrappers' ToString append every record's debug
 * block after a header.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

public class DatingCGList
{
    public List<DatingCGData> allData;
    public DatingCGList()
    {
        allData  = new List<DatingCGData> ();
    }
    public override string ToString()
    {
        string DatingCGListdata = "DateCGList: \n";
        foreach (DatingCGData data in allData)
        { 
            DatingCGListdata  += data.ToString();
        }
        return DatingCGListdata;
    }
   
}
public class DatingCGData
{
    public int dating_picture_id; //主CGID
    public int character_id; //對象ID
    public int item_id; //道具ID
    public DatingCGData(){}
    
    public override string ToString()
    {
        string DatingCGData = "DateCGData:\n";
        DatingCGData += "DateCG_Id:" + dating_picture_id + "\n";
        DatingCGData += "ItemID:" + item_id + "\n";
        DatingCGData += "RoleID:" + character_id + "\n";

        return DatingCGData;
    }
}



//////////////////////////
//約會系統Chip CG
//////////////////////////
public class ChipCGList
{
    public List<ChipCGData> allData;
    public ChipCGList()
    {
        allData  = new List<ChipCGData> ();
    }
    public override string ToString()
    {
        string ChipCGList = "ChipCGList: \n";
        foreach (ChipCGData data in allData)
        {
            ChipCGList  += data.ToString();
        }
        return ChipCGList;
    }

}
public class ChipCGData
{
    public int dating_image_id; //CHIP CG ID
    /// <summary>
    /// Holds the same kind of ID as DatingCGData.dating_picture_id, going by both fields' comments,
    /// so several chips can carry one main CG's ID.
    /// </summary>
    public int dating_picture_id; //主CGID
    public int position;
    public int item_id; //道具ID
    public ChipCGData(){}
    
    public override string ToString()
    {
        string HideChapterdata = " ChipCGData:\n";
        HideChapterdata += " ChipCGID:" + dating_image_id + "\n";
        HideChapterdata += "DateCG_Id:" + dating_picture_id + "\n";
        HideChapterdata += "ItemID:" + item_id + "\n";

        return HideChapterdata;
    }
}
