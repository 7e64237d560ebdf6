/*
 * Item record with an ID, an ItemType, name, description and icon, plus a list wrapper that starts
 * empty. Each ToString returns newline-separated label:value lines, the list putting an "itemList"
 * header before every item's block in list order.
 */
using System.Collections.Generic;
 
 
/// <summary>
/// 道具記錄表
/// </summary>
public class Item
{
    public Item() { }

    public int itemID;

    public ItemType type;
  
    public string name;

    /// <summary>
    /// item 任務里有用到
    /// </summary>
    public string description;

    public string icon;

    public override string ToString()
    {
        string Itemdata = "Item:" + itemID + "\n";
        Itemdata += "name:" + name + "\n";
        Itemdata += "description:" + description + "\n";
        Itemdata += "icon:" + icon + "\n";
        return Itemdata;
    }
}

public class ItemList
{
    public List<Item> allData;
    public ItemList()
    {
        allData = new List<Item>();
    }
    public override string ToString()
    {
        string Itemdata = "itemList\n";
        foreach (Item data in allData)
            Itemdata += data.ToString();
        return Itemdata;
    }
}
