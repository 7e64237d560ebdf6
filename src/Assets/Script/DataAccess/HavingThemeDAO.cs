/*
 * Serves the owned themes through a replaceable state object. Any state installed by SetState
 * lasts only until the next RequestMainData.
 */
using Assets.Script.DataAccess.DAOState;
using PL.Network;
using System;
using UnityEngine;

public class HavingThemeDAO : DataProvideBase
{
    HavingThemeDAOState daoState;
    public HavingThemeDAO()
    {
        daoState = new HavingThemeDAOLocalState(this);
    }
    public HavingThemes HavingThemes
    {
        get { return daoState.GetHavingThemesData(); }
    }

    ~HavingThemeDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        // Each load request builds a fresh local state, dropping any state set earlier through
        // SetState.
        daoState = new HavingThemeDAOLocalState(this);

        daoState.LoadData(onFinished);
    }
    public HavingThemes FindAllHavingThemes()
    {
        return daoState.GetHavingThemesData();
    }

    internal void SetState(HavingThemeDAOServerState state, HavingThemes themesdata)
    {
        daoState = state;
        daoState.SetData(themesdata);
    }
}
