using Assets.Script.DataAccess;
using System;
using System.Collections.Generic;
using UnityEngine;
using PL.Network;


/// <summary>
/// Provides the player's dating records through a state object. It starts with a local state that
/// receives this DAO. Loading and lookups go to the current state, and SetState swaps in another
/// state together with its record list.
/// </summary>
public class PlayerDatingRecordDAO : DataProvideBase
{
    
    private Assets.Script.DataAccess.DAOState.PlayerDatingRecordDAOState daoState;
    public PlayerDatingRecordDAO()
    {
        daoState =  new  Assets.Script.DataAccess.DAOState.PlayerDatingRecordDAOLocalState(this);
    }

    ~PlayerDatingRecordDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public List<DatingData> GetAllDatingRecord()
    {
        return daoState.GetAllDatingRecord();
    }

    public DatingData FindDatingRecord(int characterid)
    {
        return daoState.FindDatingRecord(characterid);
    }

    /// <summary>
    /// The parameter hides the field, which is why this.daoState is needed to assign the new state.
    /// </summary>
    public void SetState(Assets.Script.DataAccess.DAOState.PlayerDatingRecordDAOState daoState,DatingDataList recordList)
    {
        this.daoState = daoState;
        this.daoState.SetData(recordList);
    }


}
