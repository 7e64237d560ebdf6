using Assets.Script.DataAccess;
using System;
using UnityEngine;




/// <summary>
/// Gives the server time through a state object that starts local and is passed this DAO. SetState
/// installs another state and hands it a time string. GetTime then reads from that state.
/// </summary>
public  class ServerTimeDAO :ProxyDAOBase
{
    private Assets.Script.DataAccess.DAOState.ServerTimeDAOState daoState;
    public ServerTimeDAO()
    {
        daoState = new Assets.Script.DataAccess.DAOState.ServerTimeDAOLocalState(this);
    }

    ~ServerTimeDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);

    }

    public DateTime GetTime()
    {
        return daoState.GetServerTime();
    }
    public void SetState(Assets.Script.DataAccess.DAOState.ServerTimeDAOState severTimeDAOState,string time)
    {
        daoState = severTimeDAOState;
        // The time arrives as a string, and the installed state turns it into the DateTime that
        // GetTime returns.
        daoState.SetData(time);
    }
}
