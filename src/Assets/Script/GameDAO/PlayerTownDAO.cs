/*
 * Serves the player's town buildings by passing every call to a swappable state object. It starts
 * with a local state built around this provider. SetState switches to a server state and hands it
 * the town list, and callers use the same methods whichever state is active.
 */
using Assets.Script.DataAccess.DAOState;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerTownDAO : DataProvideBase
{
    private PlayerTownDAOState daoState;

    public PlayerTownDAO()
        : base()
    {
        daoState = new PlayerTownDAOLocalState(this);
    }

    ~PlayerTownDAO()
    {
        this.daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public List<PlayerTown> GetPlayerTownList()
    {
        return daoState.GetPlayerTownList();
    }

    public PlayerTown SearchPlayerTownByBuildingID(int id)
    {
        return daoState.SearchPlayerTownByBuildingID(id);
    }

    internal void SetState(PlayerTownDAOServerState playerTownDAOState, PlayerTownList playertowndata)
    {
        // The new state is assigned first, so the town list goes into the server state and not the
        // local one.
        daoState = playerTownDAOState;
        daoState.SetPlayerTownList(playertowndata);
    }
}
