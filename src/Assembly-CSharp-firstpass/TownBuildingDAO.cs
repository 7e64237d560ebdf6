/*
 * Holds the town-building table that LoadData takes from DAOStaticService under "townbuilding",
 * and searches its allData list by building type or building ID. The constructor starts with an
 * empty TownBuildingList object, and LoadData replaces that object entirely.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

///<summary>
/// 內部 List 資料只會有一份是不會動態添加或刪除的.
///</summary>
public class TownBuildingDAO : IDAO{
    private TownBuildingList TownBuildingList{set;get;}

    public TownBuildingDAO() {
        this.TownBuildingList = new TownBuildingList();
    }

    ~TownBuildingDAO() {
        this.TownBuildingList = null;
    }

    public void LoadData(){
        // Swaps in a new list object, so references that GetTownBuildingList returned before this
        // call still point to the old one.
        this.TownBuildingList = DAOStaticService.Get<TownBuildingList>("townbuilding");
    }

    /// <summary>
    /// FindAll builds a new list, which is empty when no building has this type.
    /// </summary>
    public List<TownBuilding> FindTownBuildingListByType(TownBuildingType type){
        List<TownBuilding> buildings =  this.TownBuildingList.allData.FindAll (delegate(TownBuilding e){
            return e.TownBuildingType.Equals(type);
        });
        return (buildings != null) ? buildings :  null;
    }

    public TownBuildingList GetTownBuildingList(){
        return this.TownBuildingList;
    }

    public TownBuilding FindTownBuildingByBuildingID(int id){
        
        TownBuilding town = this.TownBuildingList.allData.Find (delegate(TownBuilding e){
            return e.TownBuildingID.Equals(id);
        });
        
        if(town != null)
            return town;
        
        // A missing ID is only logged, and the caller gets a new default TownBuilding instead of
        // null, so a non-null result does not mean a match.
        Debug.LogWarning("Cant find building by buildingID: " + id);
        return town = new TownBuilding ();
    }
}
