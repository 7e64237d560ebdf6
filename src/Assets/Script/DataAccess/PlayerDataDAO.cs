using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DAOState;
using PL.Network;
using System;

/// <summary>
/// Exposes the player's points, coins and eCurrency by reading them from a replaceable state
/// object. The DAO starts in a local state. SetState switches it to a server state and gives it the
/// data. Loading, updating, story point checks and theme saving are passed on to whichever state is
/// current.
/// </summary>
public class PlayerDataDAO : DataProvideBase
{
    public Assets.Script.DataAccess.DAOState.PlayerDataDAOState daoState;
    public PlayerDataDAO()
    {
        // The local state receives this DAO, so it has a reference it can use to call SetState
        // later.
        daoState = new Assets.Script.DataAccess.DAOState.PlayerDataDAOLocalState(this);
    }

    public static int MaxGameCoin = 999999999;

    public static int MaxECurrency = 999999;

    public PlayerData PlayerData
    {
        get
        {
            return daoState.GetPlayerData();
        }
    }

    /// <summary>
    /// Each getter asks the current state for PlayerData, so the values follow a state switch
    /// immediately. The private setters write into that same PlayerData object.
    /// </summary>
    public int SystemPoint
    {
        get
        {
            return this.daoState.GetPlayerData().SystemPoints;
        }
        private set
        {
            this.daoState.GetPlayerData().SystemPoints = value;
        }
    }

    public int SocialPoint
    {
        get
        {
            return this.daoState.GetPlayerData().SocialPoints;
        }
        private set
        {
            this.daoState.GetPlayerData().SocialPoints = value;
        }
    }

    public int GameCoins
    {
        get
        {
            return this.daoState.GetPlayerData().GameCoins;
        }
        private set
        {
            this.daoState.GetPlayerData().GameCoins = value;
        }
    }

    public int eCurrency
    {
        get
        {
            return this.daoState.GetPlayerData().eCurrency;
        }
        private set
        {
            this.daoState.GetPlayerData().eCurrency = value;
        }
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);

    }

    public void UpdatePlayerData(System.Action onFinidshed)
    {
        daoState.UpdatePlayerData_New(onFinidshed);
    }

    public bool HasStoryPoint()
    {
        return daoState.HasStoryPoint();
    }

   
    public void SaveTheme(int player_id, int themeID, Action Onfinish)
    {
        daoState.SaveTheme(player_id, themeID, Onfinish);
    }

    /// <summary>
    /// The state is assigned before SetData, so the data goes into the new state and not the old
    /// one.
    /// </summary>
    internal void SetState(Assets.Script.DataAccess.DAOState.PlayerDataDAOServerState state, PlayerData data)
    {
        this.daoState = state;
        daoState.SetData(data);
    }
}
