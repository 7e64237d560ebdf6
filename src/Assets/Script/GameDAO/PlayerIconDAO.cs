/*
 * Provides a fixed set of player portrait entries, each pairing an icon ID with face and hair IDs
 * and a name. The entries are built in code, not read from data. LoadData must run before
 * FindPlayerIconDataList, because the constructor leaves the list null.
 */
using Assets.Script.DataAccess.DataStruct;
using System.Collections.Generic;
using UnityEngine;

public class PlayerIconDAO : IDAO
{
    private PlayerIconDataList PlayerIconDataList;

    public PlayerIconDAO()
        : base()
    {
    }

    public void LoadData()
    {
        PlayerIconStaticData();
    }

    /// <summary>
    /// 玩家頭像
    /// </summary>
    public List<PlayerIconData> FindPlayerIconDataList()
    {
        // Returns the DAO's own list when it has entries, and otherwise a new empty list.
        if (PlayerIconDataList.allData.Count == 0)
        {
            return new List<PlayerIconData>();
        }
        return PlayerIconDataList.allData;
    }

    private void PlayerIconStaticData()
    {
        // Builds a new list each time, so repeated LoadData calls give the same four entries,
        // IconID 1 to 4, without duplicates.
        PlayerIconDataList = new PlayerIconDataList();
        PlayerIconData piad1 = new PlayerIconData() { IconID = 1, FaceID = 239, HairID = 71, FaceName = "楊幂" };
        PlayerIconData piad2 = new PlayerIconData() { IconID = 2, FaceID = 237, HairID = 241, FaceName = "雪芙" };
        PlayerIconData piad3 = new PlayerIconData() { IconID = 3, FaceID = 238, HairID = 242, FaceName = "恩惠" };
        PlayerIconData piad4 = new PlayerIconData() { IconID = 4, FaceID = 240, HairID = 243, FaceName = "陽菜" };
        PlayerIconDataList.allData.Add(piad1);
        PlayerIconDataList.allData.Add(piad2);
        PlayerIconDataList.allData.Add(piad3);
        PlayerIconDataList.allData.Add(piad4);
    }
}
