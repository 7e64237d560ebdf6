/*
 * Holds town buildings in a list created empty; ToString joins each building's dump under one
 * header.
 */
using System.Collections.Generic;
public class TownBuildingList
{
	public List<TownBuilding> allData;
	public TownBuildingList()
	{
		this.allData = new List<TownBuilding>();
	}

	public override string ToString()
	{
		string result = "TownBuildingList Data: \n";
		foreach(TownBuilding townBuilding in this.allData)
		{
			result += townBuilding.ToString();
		}

		return result;
	}
}
