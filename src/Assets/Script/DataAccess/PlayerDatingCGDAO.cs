using Assets.Script.DataAccess;
using System;
using UnityEngine;

/// <summary>
/// Provides the player's dating CG collection through a state object that starts local. Every
/// query, Add and load call is forwarded to the current state. SetDAOState installs a new state and
/// fills it with a list.
/// </summary>
public class PlayerDatingCGDAO : ProxyDAOBase
{
    private PlayerDatingCGDAOState daoState;
    public PlayerDatingCGDAO()
    {
        daoState = new PlayerDatingCGDAOLocalState(this);
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public PlayerDatingCGList GetPlayerDatingCGList()
    {
        return daoState.GetPlayerDatingCGList();
    }

    public DatingCGList GetCGListByCharacter(int characterID)
    {
        return daoState.GetCGListByCharacter(characterID);
    }

    public void Add(int itemID)
    {
        daoState.Add(itemID);
    }

    public bool HasCGByItemID(int itemID)
    {
        return daoState.HasCGByItemID(itemID);
    }

    public bool HasChip(int chipID)
    {
        return daoState.HasChip(chipID);
    }

    /// <summary>
    /// Assigning before SetData makes later calls read the list given here. The previous state is
    /// simply dropped.
    /// </summary>
    public void SetDAOState(PlayerDatingCGDAOState state, PlayerDatingCGList list)
    {
        this.daoState = state;
        this.daoState.SetData(list);
    }
}
