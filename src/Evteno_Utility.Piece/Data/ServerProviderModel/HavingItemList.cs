/*
 * Records the items the player holds. Each HavingItemData has an item ID, type, quantity and buy
 * time, and both HavingItemList and HavingThemes keep lists of them, while HavingClothes keeps
 * PurchasedCloth entries. The buy time is stored as a DateTime but read and written as a string
 * for serialization. The list ToString overrides concatenate each entry's dump with no header.
 */
using System;
using System.Collections.Generic;
/// <summary>
/// 持有道具主記錄
/// </summary>
public class HavingItemList
{
    public List<HavingItemData> allData;
    public HavingItemList()
    {
        allData = new List<HavingItemData>();
    }

    public override string ToString()
    {
        string allItemData = string.Empty;
        foreach (HavingItemData data in this.allData)
        {
            allItemData += data.ToString();
        }

        return allItemData;
    }
}

/// <summary>
/// 持有道具記錄
/// </summary>
public class HavingItemData
{ 
    public int itemID;
    public ItemType itemType;
    public int quantity;
    public DateTime BuyTime;

    public HavingItemData()
    {
    }
    //序列化用
    public string dateTime
    {
        get { return BuyTime.ToString(); }
        set 
        {
            // A string that DateTime.Parse rejects is logged as a warning and leaves BuyTime as it
            // was, DateTime.MinValue if it was never set, instead of throwing into the caller.
            try
            {
                BuyTime = DateTime.Parse(value); 
            }
            catch(Exception e)
            {
            	UnityEngine.Debug.LogWarning(e);
            }
        }
    }

    public override string ToString()
    {
        string data = "HavingItemData\n";
        data += "ItemID:" + itemID + "\n";
        data += "Quantity:" + quantity + "\n";
        data += "BuyTime:" + BuyTime + "\n"; 

        return data;
    }
}

//// 道具擁有
/// <summary>
/// 已購主題
/// </summary>
public class HavingThemes
{
    public List<HavingItemData> themes;
    public HavingThemes()
    {
        themes = new List<HavingItemData>();
    }

    public override string ToString()
    {
        string themeStr = string.Empty;
        foreach (HavingItemData data in themes)
        {
            themeStr += data.ToString();
        }
        return themeStr;
    }
}

//// 道具擁有
/// <summary>
/// 已購衣服
/// </summary>
public class HavingClothes
{
    public List<PurchasedCloth> clothes;
    public HavingClothes()
    {
        clothes = new List<PurchasedCloth>(); 
    }
}
