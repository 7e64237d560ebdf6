/*
 * Holds player town entries in a list created empty; ToString joins each entry's dump under one
 * header.
 */
using System.Collections.Generic;
public class PlayerTownList
{
	public List<PlayerTown> allData;

	public PlayerTownList()
	{
		this.allData = new List<PlayerTown>();
	}

	public override string ToString()
	{
		string result = "PlayerTowList: \n";
		foreach(PlayerTown playerTown in this.allData)
		{
			result += playerTown.ToString();
		}

		return result;
	}
}
