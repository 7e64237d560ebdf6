/*
 * Data record for a chapter with a heart requirement value, dialog image and text strings and a
 * hide flag, plus a list wrapper. ToString builds a multi-line debug string from the ID, the
 * requirement and the image field only.
 */
using System.Collections.Generic;

public class HideChapter
{
    /// <summary>
    /// 章節ID
    /// </summary>
    public int ChapterID;

    /// <summary>
    /// 離家好感度需求
    /// </summary>
    public int HeartCondtition;

    /// <summary>
    /// 對話圖示 (不定)
    /// </summary>
    public string DialogImage;

    /// <summary>
    /// 內文  (不定)
    /// </summary>
    public string DialogContent;

    /// <summary>
    /// 是否隱藏
    /// </summary>
    public bool is_hide;

    public HideChapter(){ }

    public override string ToString()
    {
        string HideChapterdata = "HideChapter: \n";
        HideChapterdata += "ChapterID: " + ChapterID + "\n";
        HideChapterdata += "HeartCondtition: " + HeartCondtition + "\n";
        HideChapterdata += "PreviewImage: " + DialogImage + "\n";
        return HideChapterdata;
    }
}

public class HideChapterList
{
    /// <summary>
    /// Starts as an empty list in the constructor, so Add works on a new wrapper without a null
    /// check.
    /// </summary>
    public List<HideChapter> allData;
    public HideChapterList()
    {
        allData = new List<HideChapter>();
    }
    ~HideChapterList()
    {
        allData = null;
    }
}
