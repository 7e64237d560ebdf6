/*
 * Holds the merchandise table loaded from the "merchandise" source and answers lookups by item,
 * merchandise, store and store class. The constructor starts with a new list, so merchandiseList
 * is not null before LoadData. LoadData keeps a fresh list when the source returns null. Add and
 * Remove change only this in-memory list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;




public class MerchandiseDAO : IDAO
{
    public MerchandiseList merchandiseList;

    public MerchandiseDAO()
    {
        merchandiseList = new MerchandiseList();
    }

 

    public void LoadData()
    {
        MerchandiseList localData = DAOStaticService.Get<MerchandiseList>("merchandise");

        if(localData != null)
        {
            merchandiseList = localData;
        }else{
            merchandiseList = new MerchandiseList();
        }
    }

    public void Add(Merchandise merchandise)
    {
        merchandiseList.allData.Add(merchandise);
    }
    public void Remove(Merchandise merchandise)
    {
        merchandiseList.allData.Remove(merchandise);
    }
    /// <summary>
    /// Find returns the first entry with this item id, or null when none matches.
    /// </summary>
    public Merchandise FindItem(int itemID)
    {
        return merchandiseList.allData.Find(e => e.itemID == itemID);
    }
    public Merchandise FindMerchandise(int merchandiseID)
    {
        return merchandiseList.allData.Find(e => e.merchandiseID == merchandiseID);
    }

    public List<Merchandise> FindMerchandisesByStore(int storeID)
    {
        return merchandiseList.allData.FindAll(e => e.storeID == storeID);
    }

    public Merchandise First()
    {
        // First throws InvalidOperationException when the list is empty.
        return merchandiseList.allData.First();
    }

    public List<Merchandise> FindMerchandisesByStoreClass(int storeClassID,int storeID=1)
    {
        // For store 1, results are limited to that store. Any other storeID matches the class
        // across all stores. Both branches keep only items that are selling.
        if(storeID == 1)
        {
            return merchandiseList.allData.FindAll(e => e.storeClassID == storeClassID && e.selling == true && e.storeID == storeID);
        }else{
            return merchandiseList.allData.FindAll(e => e.storeClassID == storeClassID && e.selling == true);
        }
    }
    public List<Merchandise> FindMerchandisesByStoreID(int storeID)
    {
        return merchandiseList.allData.FindAll(e => e.storeID == storeID && e.selling == true);
    }
}
