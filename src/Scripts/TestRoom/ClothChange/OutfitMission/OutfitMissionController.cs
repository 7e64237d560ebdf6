/*
 * Runs an outfit mission on top of MissionController. SetMission stores the mission and its finish
 * callback. A save persists the current outfit, requests the mission score, plays the settlement
 * and then reloads player data, owned clothes and owned items before reporting the reward.
 * Returning skips scoring and reports an empty OutfitMissionReward after the same reload.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using Assets.Script.DataAccess;

public class OutfitMissionController : MissionController
{
    private OutfitMissionScoreService scoreService;
    /// <summary>
    /// Callback from the save event; it runs as soon as the score arrives, before any settlement
    /// UI.
    /// </summary>
    private Action testroomCallback;
    private Action<OutfitMissionReward> onMissionFinished;

    public OutfitMission currentMission;

    void Awake()
    {
        scoreService = new OutfitMissionScoreService();
    }

    public void SetMission(OutfitMission mission, Action<OutfitMissionReward> onFinished)
    {
        currentMission = mission;
        onMissionFinished = onFinished;
        SetMissionData(mission.title, mission.description);
    }

    protected override void OnSaveEvent(Action callback = null)
    {
        testroomCallback = callback;
        RequestAndPlayOutfitReward();
    }

    private void RequestAndPlayOutfitReward()
    {
        CharacterClothDAO characterCloth_DAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        // If saving the outfit fails, no score is requested and neither callback is invoked.
        characterCloth_DAO.SaveCurrentCloth(delegate(bool success) {
            if (success)
            {
                scoreService.RequestOutfitMissionScore(currentMission, PlaySettlement);
            }
        });
    }

    private void PlaySettlement(OutfitMissionReward reward)
    {
        if (testroomCallback != null)
        {
            testroomCallback();
        }

        // Non-dating missions show a settlement screen and report the reward only from its
        // completion callback; dating missions report it at once.
        if (currentMission.type != OutfitMissionType.Dating)
        {
            // The as-cast yields null if the reward is not a NormalMissionReward.
            NormalMissionReward normalReward = reward as NormalMissionReward;
            OutfitMissionSettlementService settlementService = new OutfitMissionSettlementService(normalReward, currentMission, () => MissionComplete(reward));
            settlementService.LoadSettlementUI();
        }
        else
        {
            DatingMissionReward datingReward = reward as DatingMissionReward;
            MissionComplete(datingReward);
        }
    }

    protected override void OnReturnEvent()
    {
        MissionComplete(new OutfitMissionReward());
    }

    private void MissionComplete(OutfitMissionReward reward)
    {
        List<ProxyDAOType> daoTypeList = new List<ProxyDAOType>()
        {
            ProxyDAOType.PlayerData,
            ProxyDAOType.HavingCloth,
            ProxyDAOType.HavingItem
        };
        // onMissionFinished runs only after all three proxy DAOs have reloaded, so it sees the
        // updated player data, clothes and items.
        ReLoadDAOService.ReLoadDAOList(daoTypeList, () =>
        {
            if (onMissionFinished != null)
            {
                onMissionFinished(reward);
            }
        });
    }
}
