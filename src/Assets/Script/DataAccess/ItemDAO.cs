/*
 * Loads the item table from the "item" source and finds, adds or removes items in it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;




public class ItemDAO : IDAO
{
    public ItemList itemList;

    public ItemDAO()
    {
        itemList = new ItemList();
    }

  

    public void LoadData()
    {
        itemList = DAOStaticService.Get<ItemList>("item");

        // When the loaded table has no allData, a fresh ItemList replaces it before the exception
        // reaches the caller.
        if (itemList.allData == null)
        {
            itemList = new ItemList();
            throw new NullReferenceException("error");

        }
    }


    /// <summary>
    /// Returns the first item whose itemID matches, or null.
    /// </summary>
    public Item FindItem(int itemID)
    {
        Item item = itemList.allData.Find(e => e.itemID.Equals(itemID));

        if (item == null)
        {
            return null;
        }

        return item;
    }

    public void Add(Item item)
    {
        itemList.allData.Add(item);
    }

    public void Remove(Item item)
    {
        itemList.allData.Remove(item);
    }

}
