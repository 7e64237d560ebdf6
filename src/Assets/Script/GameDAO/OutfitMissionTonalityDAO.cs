/*
 * Holds the outfit-mission tonality table and answers lookups by mission ID. The table starts
 * empty or is passed in, and LoadData replaces it with the static data stored under the key
 * "MissionTonality".
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class OutfitMissionTonalityDAO : IDAO
{
    public OutfitMissionTonalityList outfitMissionTonalityList;

    public OutfitMissionTonalityDAO()
        : base()
    {
        outfitMissionTonalityList = new OutfitMissionTonalityList();
    }

    public OutfitMissionTonalityDAO(OutfitMissionTonalityList tonalitys)
        : base()
    {
        outfitMissionTonalityList = tonalitys;
    }

    public OutifitMissionTonality FindMission(int missionID)
    {
        // Returns the first entry with a matching missionID, or null when none matches.
        return outfitMissionTonalityList.allData.Find(e => e.missionID == missionID);
    }

    public void AddData(OutifitMissionTonality tonality)
    {
        // Appends to the current list, so a later LoadData call replaces the list and drops
        // entries added here.
        outfitMissionTonalityList.allData.Add(tonality);
    }


    public void LoadData()
    {
        outfitMissionTonalityList = DAOStaticService.Get<OutfitMissionTonalityList>("MissionTonality");
    }
}
