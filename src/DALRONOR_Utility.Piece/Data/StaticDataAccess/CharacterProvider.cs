/*
 * Character records and an XmlSerializer container for them: with no XmlRoot, the container maps
 * to a CharacterProvider root whose repeated CharacterData elements each become one entry. Each
 * entry holds an ID, name, SpeakType and four icon names; ToString prints a count line, then each
 * entry's ID, name and type.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
///<summary>
///角色資料
///</summary>
public class CharacterData
{
    /// <summary>
    /// 角色ID
    /// </summary>
    public int CharacterID;

    /// <summary>
    /// 角色名稱
    /// </summary>
    public string Name;

    /// <summary>
    /// 說話角色顏色
    /// </summary>
    public SpeakType Type;

    public string PhoneIcon;
    public string DatingIcon;
    public string PopIcon;
    public string ModelIcon;

    public CharacterData() { }

    public override string ToString()
    {
        string m_CharacterData = "CharacterData: \n";
        m_CharacterData += "CharacterID: " + this.CharacterID + "\n";
        m_CharacterData += "Name: " + this.Name + "\n";
        m_CharacterData += "Type: " + this.Type + "\n";

        return m_CharacterData;
    }
}

public class CharacterProvider
{ 
    [XmlElement("CharacterData")]
    public List<CharacterData> CharacterData;

    public CharacterProvider(){}

    public override string ToString()
    {
        // Reads Count first, so CharacterData must be non-null here; the constructor does not
        // create the list.
        string m_CharacterProvider = "DataLenth: " + this.CharacterData.Count + "\n";
        foreach (CharacterData Data in this.CharacterData)
        {
            m_CharacterProvider += Data.ToString();
        }

        return m_CharacterProvider;
    }

}
