/*
 * Exposes calendar mission records, both the full list and the ones marked played, through a
 * swappable state object. It begins in a local state; SetState installs another state and feeds it
 * a CalendarRecordList. Each query, each new record and the initial load go to whichever state is
 * current at call time, so results depend on whether SetState has run yet.
 */
using Assets.Script.DataAccess.DAOState;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CalendarRecordDAO : DataProvideBase
{
    /// <summary>
    /// Current backend for every call below; it is replaced only by SetState.
    /// </summary>
    private CalendarRecordDAOState daoState;
    public CalendarRecordDAO()
    {
        daoState = new CalendarRecordDAOLocalState(this);
    }

    ~CalendarRecordDAO()
    {
        daoState = null;
    }

    /// <summary>
    /// Loading is delegated to the current state, which receives the finish callback.
    /// </summary>
    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public List<CalendarRecordData> FindAllCalendarRecordList()
    {
        return daoState.FindAllCalendarRecordList();
    }

    public List<CalendarRecordData> FindPlayedRecordList()
    {
        return daoState.FindPlayedRecordList();
    }

    public CalendarRecordData FindCalendarRecordData(int missionid)
    {
        return daoState.FindCalendarRecordData(missionid);
    }

    /// <summary>
    /// onFinish defaults to null, and the current state receives it as given.
    /// </summary>
    public void AddCalendarRecord(int missionid, Action onFinish = null)
    {
        daoState.AddCalendarRecord(missionid, onFinish);
    }
    
    public bool IsHasMissionRecord(int missionid)
    {
        return daoState.IsHasMissionRecord(missionid);
    }

    public bool IsHasPlayedRecord(int missionid)
    {
        return daoState.IsHasPlayedRecord(missionid);
    }

    /// <summary>
    /// Assigns the state before calling SetData, so the record list lands in the newly installed
    /// state.
    /// </summary>
    public void SetState(CalendarRecordDAOState calendarRecordDAOState, CalendarRecordList recordList)
    {
        daoState = calendarRecordDAOState;
        daoState.SetData(recordList);
    }
}
