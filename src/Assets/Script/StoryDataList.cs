/*
 * Holds story entries; ToString prints the count, then each entry's dump.
 */
using System.Collections.Generic;

public class StoryDataList
{
	public List<StoryData> alldata;

	/// <summary>
	/// alldata stays null here, so it must be assigned before ToString runs.
	/// </summary>
	public StoryDataList()
	{
	}

	public override string ToString()
	{
		string result = "DataLenth:" + this.alldata.Count + "\n";
		foreach (StoryData data in this.alldata)
		{
			result += data.ToString();
		}

		return result;
	}
}
