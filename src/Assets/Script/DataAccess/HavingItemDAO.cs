/*
 * Serves owned items by type through a replaceable state object that starts local. SetState
 * installs another state and seeds it with an item list.
 */
using Assets.Script.DataAccess.DAOState;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HavingItemDAO : DataProvideBase
{
    HavingItemDAOState daoState;

    public HavingItemDAO()
    {
        daoState = new HavingItemDAOLocalState(this);
    }

    ~HavingItemDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public List<HavingItemData> FindItemsByType(ItemType type)
    {
        return daoState.FindItemsByType(type);
    }

    public void SetState(HavingItemDAOState havingItemDAOState, HavingItemList list)
    {
        daoState = havingItemDAOState;
        // The assignment comes first, so the list reaches the newly installed state.
        daoState.SetData(list);
    }
}
