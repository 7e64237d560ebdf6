/*
 * Cloth records and their XmlSerializer list: ClothDataList maps to a DATA root whose ROW children
 * each become one ClothData entry. CharacterClothData is a separate flat record with a cloth name,
 * type name, sprite and layer. The ToString methods build multi-line debug text, the list one
 * joining every entry's block after a header.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// Its fields carry no XmlElement, so XmlSerializer reads each from a child element with the exact
/// field name, case included, such as sprite_Large.
/// </summary>
public class ClothData
{
    /// <summary>
    /// 衣服ID
    /// </summary>
    public int clothID;

    /// <summary>
    /// 衣服種類ID
    /// </summary>
    public int typeID;

    public int itemID;

    public string sprite_Large;

    public string sprite_Small;

    /// <summary>
    /// XmlSerializer calls this public parameterless constructor to create each ROW entry before
    /// setting its fields.
    /// </summary>
    public ClothData()
    {
    }

    public override string ToString()
    {
        string data = "ClothData: " + this.clothID + "\n";
        data += "TypeId: " + this.typeID + "\n";
        data += "ItemID: " + this.itemID + "\n";
        data += "sprite_Large: " + sprite_Large + "\n";
        data += "sprite_Small: " + sprite_Small + "\n";
        return data;
    }


}


/// <summary>
/// 角色衣物總資料
/// </summary>
public class CharacterClothData
{
    /// <summary>
    /// 衣服ID
    /// </summary>
    public int clothID;

    /// <summary>
    /// 衣服名稱
    /// </summary>
    public string clothName;

    /// <summary>
    /// 衣服種類ID
    /// </summary>
    public int clothType;

    /// <summary>
    /// 衣服種類名稱
    /// </summary>
    public string typeName;

    /// <summary>
    /// 圖片sprite
    /// </summary>
    public string spriteName;

    /// <summary>
    /// 衣服顯示層次
    /// </summary>
    public int layer;
}

/// <summary>
/// 衣物列表
/// </summary>
[XmlRootAttribute("DATA")]
public class ClothDataList
{
    [XmlElement("ROW")]
    public List<ClothData> allData;

    public ClothDataList()
    {
        allData = new List<ClothData>();
    }
    ~ClothDataList()
    {
        allData = null;
    }

    public override string ToString()
    {
        string data = "ClothDataList:\n";
        foreach (ClothData clothData in allData)
        {
            data += clothData.ToString();
        }

        return data;
    }
}
