/*
 * Holds story outfit missions in a list created empty; the finalizer drops it. ToString prints the
 * entry count, then each entry's dump.
 */
using System.Collections.Generic;

public class StoryOutfitMissionList
{
	public List<StoryOutfitMission> allData;

	public StoryOutfitMissionList()
	{
		allData = new List<StoryOutfitMission>();
	}
	~StoryOutfitMissionList()
	{
		allData = null;
	}

	public override string ToString ()
	{
		string result = "DataLenth:" + this.allData.Count + "\n";
		foreach (StoryOutfitMission data in this.allData)
		{
			result += data.ToString();
		}

		return result;
	}
}
