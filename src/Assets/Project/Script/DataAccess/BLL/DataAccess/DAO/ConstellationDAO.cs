/*
 * Holds two static tables and answers lookups on them: the constellation list loaded under
 * "constellation" and the detail list loaded under "static_constellation_horoscope". The
 * constructor seeds empty lists, and LoadData replaces them; DAOFactory runs LoadData once, when
 * it first creates the instance. The list getters turn an empty table into null, while the find
 * methods fall back to a newly built default record instead of null.
 */
using UnityEngine;
using PL.Network;
using System;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

public class ConstellationDAO : IDAO
{
    Assets.Script.DataAccess.DataStruct.ConstellationList constellationList;
    Assets.Script.DataAccess.DataStruct.ConstellationDetailList constellationDetailList;

    public ConstellationDAO()
    {
        constellationList = new Assets.Script.DataAccess.DataStruct.ConstellationList();
        constellationDetailList = new Assets.Script.DataAccess.DataStruct.ConstellationDetailList();
    }

    ~ConstellationDAO() {
        
        constellationList = null;
        constellationDetailList = null;
    }

    public void LoadData()
    {
		constellationList = DAOStaticService.Get<Assets.Script.DataAccess.DataStruct.ConstellationList>("constellation");
		constellationDetailList = DAOStaticService.Get<Assets.Script.DataAccess.DataStruct.ConstellationDetailList>("static_constellation_horoscope");
    }

    public Assets.Script.DataAccess.DataStruct.ConstellationList GetConstellationList()
    {
        // Callers must null-check the result, because an empty allData yields null rather than the
        // empty list.
        return constellationList.allData.Count != 0 ? constellationList : null;
    }

    public Assets.Script.DataAccess.DataStruct.ConstellationDetailList GetConstellationDetailList()
    {
        return constellationDetailList.allData.Count != 0 ? constellationDetailList : null;
    }

    public Assets.Script.DataAccess.DataStruct.Constellation FindConstellationData(int constellation_id) {
        Assets.Script.DataAccess.DataStruct.Constellation con=constellationList.allData.Find(e=>e.ConstellationID.Equals(constellation_id));
        // A missing id gives a fresh default Constellation, so a miss cannot be told from a blank
        // record by testing for null.
        return con != null ? con : new Assets.Script.DataAccess.DataStruct.Constellation();
    }

    public Assets.Script.DataAccess.DataStruct.ConstellationDetail FinConstellationDetail( int constellation_id,string time ) {
        // Filters by an exact string match on DateTime first and by id second. For example, with
        // rows (3, T) and (5, T), the query (5, T) returns the second row, while (5, U) matches
        // nothing and yields a default ConstellationDetail.
        List<Assets.Script.DataAccess.DataStruct.ConstellationDetail> cd = constellationDetailList.allData.FindAll(e=>e.DateTime.Equals(time));
        Assets.Script.DataAccess.DataStruct.ConstellationDetail cds = cd.Find(e => e.constellation_id.Equals(constellation_id));
        return cds != null ? cds : new Assets.Script.DataAccess.DataStruct.ConstellationDetail();
    }
  
}
