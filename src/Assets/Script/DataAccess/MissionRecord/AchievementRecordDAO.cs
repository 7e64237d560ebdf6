/*
 * Exposes a player's achievement records through a swappable state object that does all the real
 * work. It starts in a local state built around this instance, and SetState can later swap in
 * another state together with a record list. Loading and every query are forwarded to whichever
 * state is current.
 */
using Assets.Script.DataAccess.DAOState;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AchievementRecordDAO : DataProvideBase
{
    private AchievementRecordDAOState daoState;

    public AchievementRecordDAO()
    {
        // The local state receives this instance, so it can call back into the DAO.
        daoState = new AchievementRecordDAOLocalState(this);
    }

    ~AchievementRecordDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        // The callback is handed to the current state, which decides when to call it.
        daoState.LoadData(onFinished);
    }


    public List<AchievementRecordData> GetAllAchievementRecord()
    {
        return daoState.GetAllAchievementRecord();
    }
       
    public AchievementRecordData FindAchievementRecord(int achievementID)
    {
        return daoState.FindAchievementRecord(achievementID);
    }

    public bool IsHasRecord(int achievementID)
    {
        return daoState.IsHasRecord(achievementID);
    }

    /// <summary>
    /// The new state becomes current before it gets the records, so SetData runs on the incoming
    /// state, not the outgoing one.
    /// </summary>
    public void SetState(AchievementRecordDAOState toDoListRecordDAOState, ToDoListRecordDataList recordList)
    {
        daoState = toDoListRecordDAOState;
        daoState.SetData(recordList);
    }
}
