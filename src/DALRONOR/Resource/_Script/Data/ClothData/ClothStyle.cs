using System.Collections.Generic;
//如果結構更動，CharacterRecord.cs的記錄也會跟著變舊必須重寫

public class ClothStyle
{
    /// <summary>
    /// 造型ID
    /// </summary>
    public int StyleId;

    /// <summary>
    /// 造型名稱
    /// </summary>
    public string Name;

    /// <summary>
    /// 背景
    /// </summary>
    public string BackGround;
}

public class DefaultNode
{
    public int StyleId ;
    public int SlotId ;
    public int ClothMainTypeId ;
    public string SpriteName ;
}
/// <summary>
/// 服裝大類
/// </summary>
public class ClothMainType
{
    public int MainTypeId;
    /// <summary>
    /// Dress UP View
    /// </summary>
    public string Name;

    /// <summary>
    /// OutFit View 
    /// </summary>
    public string SpriteName;

    /// <summary>
    /// OutFit View Shower
    /// </summary>
    public ShowerType Displayer;

    /// <summary>
    /// OutFit View Atlas
    /// </summary>
    public string ClothAtlas;
}

/// <summary> 
/// 服裝大類清單
/// </summary>
public class ClothMainTypeList
{
    public List<ClothMainType> Clothes;

    public ClothMainTypeList()
    {
        Clothes = new List<ClothMainType>();
    }
    ~ClothMainTypeList()
    {
        Clothes = null;
    }

    public override string ToString()
    {
        string ChapterMainTypeList = "ChapterMainTypeList:\n";
        foreach (ClothMainType data in Clothes)
        {
            ChapterMainTypeList += "MainTypeId:" + data.MainTypeId;
            ChapterMainTypeList += "Name:" + data.Name;
            ChapterMainTypeList += "Displayer:" + data.Displayer;
            ChapterMainTypeList += "SpriteName:" + data.SpriteName;
        }
        return ChapterMainTypeList;
    }
}
