/*
 * Keeps the current player's shopping cart in memory and mirrors it to a JSON file whose path
 * comes from GlobalFilePath.ShoppingcartPath and the player ID. Each change to the list goes
 * through SaveData, which writes the file and then calls NotifyObservers. Listeners therefore hear
 * about a change only after the write succeeds. LoadData reads the file back and also notifies.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShoppingcartDAO : DataProvideBaseByIDAO, IDAO
{
    private string savePath;
    private ShoppingcartItemList ShoppingList;

    public ShoppingcartDAO()
        : base()
    {
        ShoppingList = new ShoppingcartItemList();
        // UserRecordInfo.player must be set before the cart is constructed, because the save path
        // is fixed here and never rebuilt.
        savePath = string.Format(GlobalFilePath.ShoppingcartPath, UserRecordInfo.player.Playerid);
    }

    ~ShoppingcartDAO()
    {
        this.ShoppingList = null;
    }

    public void LoadData()
    {
        // The callback given to the loader resets the cart to an empty list and writes that list
        // to savePath.
        ShoppingList = new JsonLoad<ShoppingcartItemList>().LoadData(savePath, () =>
        {
            ShoppingList = new ShoppingcartItemList();
            SaveData();
        });
        NotifyObservers();
    }

    private void SaveData()
    {
        // A failed write is logged as a warning and the method returns early, so the in-memory
        // change stays but observers are not notified.
        try
        {
            JsonSave.SaveSerialize(ShoppingList, savePath);
        }
        catch (System.InvalidOperationException e)
        {
            Debug.LogWarning(e);
            return;
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e);
            return;
        }
        NotifyObservers();
    }

    /// <summary>
    /// 加入購物車
    /// </summary>
    /// <param name="price">價格表</param>
    public void AddMerchandise(MerchandisePrice price, int storyid)
    {
        // Items whose payment is PaymentType.None are ignored. There is no duplicate check, so
        // call HasMerchandise first if an item must appear only once.
        if (PaymentType.None != price.Payment)
        {
            ShoppingcartItem item = new ShoppingcartItem();
            item.Merchandiseid = price.merchandiseID;
            item.Payment = price.Payment;
            item.StoryID = storyid;
            ShoppingList.allData.Add(item);
            SaveData();
        }
    }

    /// <summary>
    /// 減少購物車
    /// </summary>
    /// <param name="merchandise">刪除貨物</param>
    public void DeleteMerchandise(int merchandise)
    {
        // Removes only the first item with that merchandise ID. An unknown ID changes nothing and
        // skips the save.
        ShoppingcartItem item = ShoppingList.allData.Find(e => e.Merchandiseid.Equals(merchandise));
        if (item == null)
        {
            return;
        }
        ShoppingList.allData.Remove(item);
        SaveData();
    }

    /// <summary>
    /// 購物車內容
    /// </summary>
    /// <param name="storeid">頁面區分</param>
    /// <returns>購物車內容</returns>
    public List<ShoppingcartItem> StoreShoppingList(int storeid = 0)
    {
        // A storeid of 0 returns the cart's own list. Any other value filters by StoryID and
        // returns null, not an empty list, when nothing matches.
        if (storeid == 0)
        {
            return ShoppingList.allData;
        }
        List<ShoppingcartItem> items = ShoppingList.allData.FindAll(e => e.StoryID.Equals(storeid));
        if (items.Count == 0)
        {
            return null;
        }
        return items;
    }

    /// <summary>
    /// 檢查購物車內是否已有商品
    /// </summary>
    /// <param name="merchandiseid">物品ID</param>
    /// <returns>true=有, false=沒有</returns>
    public bool HasMerchandise(int merchandiseid)
    {
        ShoppingcartItem item = ShoppingList.allData.Find(e => e.Merchandiseid.Equals(merchandiseid));
        return !(item == null);
    }

    /// <summary>
    /// 在購物車內查找物品。
    /// </summary>
    /// <param name="merchandiseid">物品ID</param>
    /// <returns>商品明細</returns>
    public ShoppingcartItem SearchMerchandise(int merchandiseid)
    {
        ShoppingcartItem item = ShoppingList.allData.Find(e => e.Merchandiseid.Equals(merchandiseid));
        if (item == null)
        {
            return null;
        }
        return item;
    }
}
