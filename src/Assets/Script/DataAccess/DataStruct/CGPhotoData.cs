/*
 * Data shapes for story CG photos. StoryCGData pairs a chapter with an item, ShowPhotoData carries
 * what a photo entry shows plus its unlocked and owned flags, and CGPhotoLockList records per
 * chapter whether it was watched. Most of these types build multi-line ToString output, and the
 * list types start with empty lists.
 */
using System.Collections.Generic; 

public class StoryCGData
{
    public int ChapterID;
    public int ItemID;

    public StoryCGData()
    {

    }
}

public class ShowPhotoData
{
    public int ChapterID;
    public string PhotoName; //檔名不含副檔名(ex: cg101-01)
    public string ChapterPart; //上巻、中巻、下巻
    public string ChapterName; //章節名稱
    public bool isUnlock;
    public bool isHaving;
    
    public ShowPhotoData()
    {

    }


    public override string ToString()
    {
        string result ="ShowPhotoData: \n";
        result +="ChapterID: "+ ChapterID + "\n";
        result +="PhotoName: "+ PhotoName + "\n";
        result +="ChapterPart: " + ChapterPart + "\n";
        result +="ChapterName: " + ChapterName + "\n";
        result +="isUnlock: "+ isUnlock + "\n";
        // isHaving is printed under the label "isNew".
        result +="isNew: " + isHaving + "\n";
        return result;
    }
}

public class StoryCGDataList
{
    public List<StoryCGData> allData;
 
    public StoryCGDataList()
    {
        this.allData = new List<StoryCGData>();
    }

    ~StoryCGDataList()
    {
        this.allData = null;
    } 

    /// <summary>
    /// StoryCGData does not override ToString, so each entry adds its full type name with no line
    /// break, not its fields.
    /// </summary>
    public override string ToString()
    {
        string result = "StoryCGDataList: \n";
        foreach (var data in this.allData)
        {
            result += data.ToString();
        }
        return result;
    }
    
}

public class CGPhotoLockData
{
    public int ChapterID;
    public bool Watched;
    public CGPhotoLockData()
    {

    }

    public override string ToString()
    {
        string result = "CGPhotoLockData: \n";
        result += "ChapterID:" + ChapterID + "\n";
        result += "Watched:" + Watched + "\n";
        return result;
    }
}

/// <summary>
/// 紀錄哪些照片是鎖住的
/// </summary>
public class CGPhotoLockList
{
    public List<CGPhotoLockData> PhotoLockData;
    public CGPhotoLockList()
    {
        this.PhotoLockData = new List<CGPhotoLockData>();
    }
    /// <summary>
    /// After the heading, each entry adds its own ChapterID and Watched lines in list order.
    /// </summary>
    public override string ToString()
    {
        string result = "CGPhotoLockList: \n";
        foreach (var data in this.PhotoLockData)
        {
            result += data.ToString();
        }
        return result;
    }
    ~CGPhotoLockList()
    {
        this.PhotoLockData.Clear();
        this.PhotoLockData = null;
    }

}
