/*
 * Holds stores in a list created empty; ToString joins each store's dump under one header.
 */
using System.Collections.Generic;

public class StoreList
{
	public List<Store> allData;

	public StoreList()
	{	
		allData = new List<Store>();
	}

	public override string ToString()
	{
		string result = "Store List:\n";
        foreach(Store data in allData)
        {
			result += data.ToString();
        }
        
		return result;
	}

}
