/*
 * Holds to-do reward entries in a list and joins their text into one string after a header line.
 */
using System.Collections.Generic;

public class ToDoListRewardsList
{
	public List<ToDoListRewardsData> allData;

	public ToDoListRewardsList()
	{
		allData = new List<ToDoListRewardsData>();
	}

	public override string ToString()
	{
		string result = "ToDoListDataList: \n";
		// Entries are concatenated in list order, with no separator added between them.
		foreach(ToDoListRewardsData data in allData)
		{
			result += data.ToString();
		}

		return result;
	}
}
