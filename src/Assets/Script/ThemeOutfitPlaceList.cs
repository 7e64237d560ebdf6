/*
 * Holds outfit places in a list created empty; ToString joins each place's dump under one
 * BuildingOutfitPlaceList header.
 */
using System.Collections.Generic;

public class ThemeOutfitPlaceList
{
	public List<ThemeOutfitPlace> allData;

	public ThemeOutfitPlaceList()
	{
		this.allData = new List<ThemeOutfitPlace>();
	}

	public override string ToString()
	{
		string result = "BuildingOutfitPlaceList Data: \n";
		foreach(ThemeOutfitPlace outfitPlace in this.allData)
		{
			result += outfitPlace.ToString();
		}

		return result;
	}
}
