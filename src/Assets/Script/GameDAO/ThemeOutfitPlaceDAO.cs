/*
 * Loads outfit places under "outfitplace" and looks them up by town building ID, which can match
 * many places. It can also look them up by mission ID, which returns the first match or null.
 */
using Assets.Script.DataAccess;
using System.Collections.Generic;
using UnityEngine;

public class ThemeOutfitPlaceDAO : IDAO
{
    private ThemeOutfitPlaceList ThemeOutfitPlaceList;

    public ThemeOutfitPlaceDAO()
        : base()
    {
        ThemeOutfitPlaceList = new ThemeOutfitPlaceList();
    }

    public void LoadData()
    {
        ThemeOutfitPlaceList = DAOStaticService.Get<ThemeOutfitPlaceList>("outfitplace");
    }

    public ThemeOutfitPlaceList GetThemeOutfitPlaceList()
    {
        // Returns the list object itself, not a copy.
        return ThemeOutfitPlaceList;
    }

    public List<ThemeOutfitPlace> SearchOutfitPlaceByBuildingID(int id)
    {
        // FindAll returns a new list, which is empty when no place has that TownBuildingID.
        List<ThemeOutfitPlace> Places = ThemeOutfitPlaceList.allData.FindAll(e => e.TownBuildingID.Equals(id));

        if (Places != null)
        {
            return Places;
        }
        return Places = new List<ThemeOutfitPlace>();
    }

    public ThemeOutfitPlace SearchOutfitPlaceByMissionID(int id)
    {
        ThemeOutfitPlace Places = ThemeOutfitPlaceList.allData.Find(e => e.MissionID.Equals(id));
        if (Places != null)
        {
            return Places;
        }
        return null;
    }
}
