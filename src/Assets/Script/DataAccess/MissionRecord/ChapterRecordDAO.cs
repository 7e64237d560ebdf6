/*
 * Exposes chapter and score records through a state object, starting from a local state bound to
 * this instance. Unlike the achievement and calendar record classes it derives directly from
 * ProxyDAOBase. RequestMainData, the queries and the existence check all go to the current state,
 * and SetState swaps that state and loads it with a ChapterRecordList.
 */
using Assets.Script.DataAccess.DAOState;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChapterRecordDAO : ProxyDAOBase
{
    private ChapterRecordDAOState daoState;
    public ChapterRecordDAO()
    {
        daoState = new ChapterRecordDAOLocalState(this);
    }

    ~ChapterRecordDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        // The current state performs the load and gets the callback.
        daoState.LoadData(onFinished);
    }

    public List<ChapterRecordData> GetAllChapterRecord()
    {
        return daoState.GetAllChapterRecord();
    }

    public List<ChapterRecordData> GetAllScoreRecord()
    {
        return daoState.GetAllScoreRecord();
    }

    public ChapterRecordData FindChapterRecord(int chapterID)
    {
        return daoState.FindChapterRecord(chapterID);
    }

    public bool IsHasChapterRecord(int chapterID)
    {
        return daoState.IsHasChapterRecord(chapterID);
    }
    /// <summary>
    /// Order matters: the incoming state is stored first and then given the record list.
    /// </summary>
    public void SetState(ChapterRecordDAOState chapterRecordDAOState, ChapterRecordList recordList)
    {
        daoState = chapterRecordDAOState;
        daoState.SetData(recordList);
    }
}
