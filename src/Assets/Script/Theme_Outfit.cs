/*
 * Links tonality IDs to mission IDs and keeps the links in a list created empty; the finalizer
 * clears and drops it.
 */
using System.Collections.Generic;

public class OutifitMissionTonality
{
	public int tonalityID;

	public int missionID;

	public OutifitMissionTonality ()
	{
	}
}

public class OutfitMissionTonalityList
{
	public List<OutifitMissionTonality> allData;

	public OutfitMissionTonalityList()
	{
		allData = new List<OutifitMissionTonality>();
	}
	~OutfitMissionTonalityList()
	{
		allData.Clear();
		allData = null;
	}
}
