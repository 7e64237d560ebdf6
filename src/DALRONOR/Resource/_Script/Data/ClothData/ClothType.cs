/*
 * XmlSerializer-mapped cloth type records: ClothTypeList maps to a DATA root whose repeated ROW
 * children each become a ClothType, with the child elements idcloth_type, id_maintype, name and
 * layer filling its fields. ToString on the list concatenates each type's four-line block after a
 * header line.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// 衣服種類
/// </summary>
public class ClothType
{
    /// <summary>
    /// 衣服種類
    /// </summary>
    [XmlElement("idcloth_type")]
    public int TypeId;

    [XmlElement("id_maintype")]
    public int MainTypeId;

    /// <summary>
    /// 種類名稱
    /// </summary>
    [XmlElement("name")]
    public string Name;

    /// <summary>
    /// 衣服顯示層次
    /// </summary>
    [XmlElement("layer")]
    public int Layer;

    public ClothType()
    { }

    public override string ToString()
    {
        string data = string.Empty;
        data += "TypeId:" + TypeId + "\n";
        data += "MainTypeId:" + MainTypeId + "\n";
        data += "Name:" + Name + "\n";
        data += "Layer:" + Layer + "\n";
        return data;
    }

}
/// <summary>
/// 衣服種類清單
/// </summary>
[XmlRootAttribute("DATA")] 
public class ClothTypeList
{
    /// <summary>
    /// XmlElement on a list makes the ROW items sit directly under DATA with no wrapper element,
    /// and each ROW is appended in document order.
    /// </summary>
    [XmlElement("ROW")]
    public List<ClothType> Clothes;

    public ClothTypeList() 
    { 
        Clothes = new List<ClothType>(); 
    }
    ~ClothTypeList() 
    {
        Clothes = null;
    } 
    public override string ToString()
    {
        string data = "ClothType: \n";
        foreach (ClothType type in Clothes)
        {
            data += type.ToString();
        }

        return data;
    }
}
