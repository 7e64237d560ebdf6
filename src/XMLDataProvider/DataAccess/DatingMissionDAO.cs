/*
 * Holds the dating outfit missions and searches them by character, dating or mission ID. The
 * constructor sets up an empty list, and LoadData replaces it with the data read under a fixed
 * key. The lookups report a miss in different ways.
 */
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;

public class DatingMissionDAO : IDAO
{
    DatingOutfitMissionList MissionList;

    public DatingMissionDAO()
    {
        MissionList = new DatingOutfitMissionList();
    }

    ~DatingMissionDAO()
    {
        MissionList = null;
    }

    public  void LoadData()
    {
        // Replaces the list made in the constructor, so lookups see loaded data only after this
        // call.
        MissionList = DAOStaticService.Get<DatingOutfitMissionList>("outfitmission_dating");
    }

    public  DatingOutfitMissionList AllDatingMissions()
    {
        return MissionList;
    }

    public  List<DatingOutfitMission> FindDatingMissionByCharacterID(int characterID)
    {
        List<DatingOutfitMission> result = MissionList.allData.FindAll(e => e.CharacterID.Equals(characterID));

        // A character with no missions gets null, not an empty list.
        if (result.Count < 1)
            return null;

        return result;
    }

    public  DatingOutfitMission FindDatingMission(int datingID)
    {
        DatingOutfitMission result = MissionList.allData.Find(e => e.DatingOutfitID.Equals(datingID));

        // A missing dating ID gives a new default mission instead of null, so a miss cannot be
        // detected by a null check.
        if (result == null)
            return new DatingOutfitMission();

        return result;
    }

    public  DatingOutfitMission FindDatingMissionByMissionID(int missionID)
    {
        DatingOutfitMission result = MissionList.allData.Find(e => e.MissionID.Equals(missionID));

        if (result == null)
            return new DatingOutfitMission();

        return result;
    }

    public DatingOutfitMission First()
    {
        // An empty list gives null here, unlike the default mission returned by the ID lookups.
        if (MissionList.allData.Count < 1)
            return null;

        return MissionList.allData[0];
    }
}
