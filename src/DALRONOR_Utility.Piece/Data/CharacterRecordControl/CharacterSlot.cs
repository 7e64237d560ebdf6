/*
 * Data record for one speaker portrait in a dialog: its slot position, avatar ID, mask flag,
 * effect and size. ToString prints all five fields on labelled lines, with enums shown by member
 * name.
 */
using System.Xml.Serialization;

/// <summary>
/// 對話時角色頭像
/// </summary>
public class CharacterSlot
{
    /// <summary>
    /// 頭像相對位置
    /// </summary>
    public CharacterSlotPosition Slot;

    /// <summary>
    /// 頭像ID(沒使用)
    /// </summary>
    public int AvatarID;

    public bool Mask;
    public CharacterSlotEffect Effect;
    public CharacterSlotSize Size;

    public CharacterSlot()
    { 
    }

    public override string ToString()
    {
        string m_CharacterSlot = "CharacterSlot: \n";
        m_CharacterSlot += "Slot:" + Slot + "\n";
        m_CharacterSlot += "AvatarID:" + AvatarID + "\n";
        m_CharacterSlot += "Mask:" + Mask + "\n";
        m_CharacterSlot += "Effect:" + Effect + "\n";
        m_CharacterSlot += "Size:" + Size + "\n";
         
        return m_CharacterSlot;
    }
}
