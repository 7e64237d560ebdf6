/*
 * Holds store classes in a list created empty; ToString joins each class's dump under one header.
 */
using System.Collections.Generic;

public class StoreClassList
{
	public List<StoreClass> allData;

	public StoreClassList()
	{
		allData = new List<StoreClass>();	
	}

	public override string ToString ()
	{
		string result = "StoreClassList:\n";
		foreach(StoreClass data in allData)
		{
			result += data.ToString();
		}

		return result;
	}
}
