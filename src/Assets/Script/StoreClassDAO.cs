/*
 * Loads store classes from the static data store under the key store_class and answers lookups by
 * store, by ID and by name, with in-memory add and remove.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class StoreClassDAO : IDAO
{
    //Fields
    public StoreClassList storeClassList;

	public StoreClassDAO(){
		storeClassList = new StoreClassList();
	}

    //Mthod
	public void LoadData()
	{
		// Any load failure is logged as a warning and replaced by an empty list, so later lookups
		// find nothing instead of failing.
		try
		{
			storeClassList = DAOStaticService.Get<StoreClassList> ("store_class");
		}
		catch(Exception e)
		{
			storeClassList = new StoreClassList();
			Debug.LogWarning(e);
		}
	}

	public List<StoreClass> FindStoreClassByStore(int storeID)
	{
		return this.storeClassList.allData.FindAll(delegate(StoreClass e)
		{
			return e.storeID == storeID;
		});
	}

    public StoreClass FindStoreClass(int storeClassID)
    {
		return this.storeClassList.allData.Find(delegate(StoreClass e)
        {
            return e.storeClassID == storeClassID;
        });
    }

    public void Add(StoreClass storeClass)
    {
        storeClassList.allData.Add(storeClass);
    }

    public void Remove(StoreClass storeClass)
    {
        storeClassList.allData.Remove(storeClass);
    }

	/// <summary>
	/// Returns null on no match; an entry with a null storeClassName throws, since Equals is called
	/// on it.
	/// </summary>
	public StoreClass FindStoreClassByName(string name)
	{
		return this.storeClassList.allData.Find(delegate(StoreClass e)
		{
			return e.storeClassName.Equals(name);
		});
	}
}
