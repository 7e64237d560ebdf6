/*
 * Exposes the owned clothes by passing every query and change to a replaceable state object, which
 * starts as a local state bound to this DAO. SetState swaps in another state and hands it a cloth
 * list, so every later call goes through that state.
 */
using Assets.Script.DataAccess.DAOState;
using PL.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HavingClothDAO : DataProvideBase
{
    HavingClothDAOState daoState;

    public HavingClothDAO()
    {
        daoState = new HavingClothDAOLocalState(this);
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public List<PurchasedCloth> GetAllHavingClothes()
    {
        return daoState.GetAllHavingClothes();
    }

    public void AddCloth(int clothID, Action onFinished)
    {
        daoState.AddCloth(clothID, onFinished);
    }


    public void RemoveCloth(int clothID, Action onFinished)
    {
        daoState.RemoveCloth(clothID, onFinished);
    }


    public bool IsHavingCloth(int id)
    {
        return daoState.IsHavingCloth(id);
    }

    internal void SetState(HavingClothDAOState clothDAOServerState, HavingClothes clothList)
    {
        daoState = clothDAOServerState;
        // SetData runs after the swap, so the list seeds the new state and not the old one.
        daoState.SetData(clothList);
    }
}
