/*
 * Holds outfit place rank entries in a list created empty; ToString joins each entry's dump under
 * one header.
 */
using System.Collections.Generic;

public class ThemeOutfitPlaceRankList
{
	public List<ThemeOutfitPlaceRank> allData;

	public ThemeOutfitPlaceRankList()
	{
		this.allData = new List<ThemeOutfitPlaceRank>();
	}

	public override string ToString()
	{
		string result = "ThemeOutfitPlaceRankList Data: \n";
		foreach(ThemeOutfitPlaceRank outfitPlaceRank in this.allData)
		{
			result += outfitPlaceRank.ToString();
		}

		return result;
	}
}
