/*
 * Runs the vogue dressing mission: it saves the character's current outfit as the vogue entry,
 * then reports the result. A successful save reloads the request data and shows the settlement
 * screen, whose finish leads to MissionComplete; a failed save completes at once. MissionComplete
 * passes Success to the owner's callback and then runs the test-room callback.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;
using UnityEngine;
using PL.Scene.VogueUI;

public class VogueMissionController : MissionController
{
    private bool Success;

    public List<int> NowClothID;
    public List<int> VogueClothID;

    private Action testroomCallback;
    private Action<bool> OnFinish;

    private void Awake()
    {
        CharacterClothDAO characterClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth) as CharacterClothDAO;
        // Holds the same list object the cloth DAO holds, so the IDs saved later are that list's
        // contents at save time.
        this.NowClothID = characterClothDAO.CharacterCloth.nowClothID;
    }

    public void SetMissionData(List<int> clothID, Vogue mission, Action<bool> onfinish) {
        this.VogueClothID = clothID;
        this.OnFinish = onfinish;
        this.SetMissionData(mission.Title, mission.Content);
    }

    protected override void OnSaveEvent(Action callback = null)
    {
        this.testroomCallback = callback;
        VogueRequestDataDAO vogueRequestDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        vogueRequestDAO.SaveVogueWearing(this.NowClothID, RquestCompelete);
    }

    protected override void OnReturnEvent()
    {
        // Returning without saving completes with Success at its current value, which is false
        // unless an earlier save succeeded.
        MissionComplete();
    }

    private void RquestCompelete(bool success) {
        this.Success = success;
        if (success) {
            VogueRequestService requestService = new VogueRequestService();
            requestService.LoadVogueRequestData(delegate() {
                VogueModelSettlementService modelService = new VogueModelSettlementService();
                modelService.LoadSettlement(MissionComplete, NowClothID);
            });
        }
        else {
            MissionComplete();
        }
    }

    private void MissionComplete() {
        if (this.OnFinish != null) {
            this.OnFinish(Success);
        }
        if (this.testroomCallback != null) { 
            this.testroomCallback(); 
        }
    } 
}
