/*
 * Holds the store table loaded under the key "store" and answers lookups by store ID or building
 * ID. It also supports in-memory Add and Remove. Single-store lookups return a new blank Store
 * when nothing matches, so callers get an object instead of null.
 */
using Assets.Script.DataAccess;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 商店創造者
/// </summary>
public class StoreDAO : IDAO
{
    public StoreList storeList;

    public StoreDAO()
        : base()
    {
        storeList = new StoreList();
    }

    public void LoadData()
    {
        StoreList loadstorelist = DAOStaticService.Get<StoreList>("store");
        // A null result keeps the current list, which is the constructor's empty list unless
        // stores were added.
        if (loadstorelist != null)
        {
            storeList = loadstorelist;
        }
    }

    /// <summary>
    /// 增加商店
    /// </summary>
    /// <param name="store">商店內容</param>
    public void Add(Store store)
    {
        storeList.allData.Add(store);
    }

    /// <summary>
    /// 刪除商店
    /// </summary>
    /// <param name="store">商店內容</param>
    public void Remove(Store store)
    {
        storeList.allData.Remove(store);
    }

    /// <summary>
    /// 讀取商店內容
    /// </summary>
    /// <param name="storeID">商店ID</param>
    /// <returns>商店內容</returns>
    public Store FindStore(int storeID)
    {
        Store store = storeList.allData.Find(e => e.storeID == storeID);
        if (store == null)
            return new Store();
        return store;
    }

    /// <summary>
    /// 用建築ID找出第1個商店內容
    /// </summary>
    /// <param name="buildingiID">建築ID</param>
    public Store FindStoreByBuildingID(int buildingiID)
    {
        // When several stores share the building ID, this returns the first one in table order.
        Store store = storeList.allData.Find(e => e.buildingID.Equals(buildingiID));
        if (store == null)
        {
            return new Store();
        }
        return store;
    }

    /// <summary>
    /// 用建築ID找出所有商店內容
    /// </summary>
    /// <param name="buildingiID">建築ID</param>
    /// <returns>列表為NULL沒有內容</returns>
    public List<Store> FindAllStoreByBuildingID(int buildingiID)
    {
        // FindAll returns a new list, which is empty when no store has that building ID.
        return storeList.allData.FindAll(e => e.buildingID.Equals(buildingiID));
    }

    /// <summary>
    /// 搜尋所有商店
    /// </summary>
    public List<Store> GetAllStore()
    {
        // Returns the DAO's own list, so changes made through it affect later lookups.
        return storeList.allData;
    }
}
