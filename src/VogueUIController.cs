/*
 * Controls the main vogue screen. RefreshUI reads the player's request data from the proxy DAO and
 * shows the current event's title and score. The other actions start loader services for the join,
 * appraisal, ranking, last-week ranking and time counter screens. Several of them read the cached
 * request data, so RefreshUI must run first. Appraisal and ranking reopen the main menu when their
 * screens close, and BackEvent only forwards to DestroyEvent.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using System;
using UnityEngine;
using PL.Scene.VogueUI;

public class VogueUIController {
    private VogueUI VogueUI;

    private VogueRequestData VogueRequestData;
    public VogueRequestDataDAO VogueRequestDataDAO;
    
    public System.Action DestroyEvent;

    public VogueUIController(VogueUI displayer) {
        this.VogueRequestDataDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        this.VogueUI = displayer;
    }

    ~VogueUIController() {
        this.VogueUI = null;
        this.VogueRequestData = null;
    }

    public void RefreshUI() {
        SetVogueRequestData();
        SetDisplayer();
    }

    public void JoinVogue() {
        VogueJoinLoaderService vogueJoinLoaderServices = new VogueJoinLoaderService(this.VogueUI.transform);
        // Uses the IsJoin flag cached by the last RefreshUI.
        vogueJoinLoaderServices.LoadJoinUI(VogueRequestData.IsJoin);
    }

    public void AppraiseVogue()
    {
        LoadVogueAppraiseService appraiseService = new LoadVogueAppraiseService(this.VogueUI.transform, delegate()
        {
            this.VogueUI.OpenMainMenu();
        }, this.VogueUI);
        appraiseService.RequestContestantsListData();
    }

    public void VogueRankList() {
        LoadVogueRankListService vogueRankListServices = new LoadVogueRankListService(this.VogueUI.transform, delegate()
        {
            this.VogueUI.OpenMainMenu();
        }, this.VogueUI);

        vogueRankListServices.LoadVogueRankListProduce();
    }

    public void BackEvent() {
        if (this.DestroyEvent != null) {
            this.DestroyEvent();
        }
    }

    public void LastWeekRankList() {
        RequestRankingService requestService = new RequestRankingService(delegate()
        {
            this.VogueUI.SetVogueActive(true);
        });
        requestService.LoadVogueRanking(VogueRequestData.LastVogueID);
        // The vogue screen is hidden here and shown again from the ranking service's finish
        // callback.
        this.VogueUI.SetVogueActive(false);
    }

    public void SetJudgeActive(bool enable) {
        // The flag is inverted: enabling judging hides the JudgeMask object.
        this.VogueUI.JudgeMask.SetActive(!enable);
    }

    public void LoadTimeCounter() {
        // Passes the Time value cached by the last RefreshUI to the counter.
        TimeCounterLoadService TSLoadService = new TimeCounterLoadService(this.VogueUI.transform, VogueRequestData.Time);
        TSLoadService.LoadTimeCounter();
    }

    private void SetDisplayer() {
        VogueDAO vogueDAO = DAOFactory.GetDAO(DAOType.Vogue) as VogueDAO;
        Vogue currentVogue = vogueDAO.FindVogue(VogueRequestData.VogueID);
        Vogue lastVogue = vogueDAO.FindVogue(VogueRequestData.LastVogueID);
        ShowDispalyer(currentVogue, lastVogue);
    }

    private void ShowDispalyer(Vogue currentVogue, Vogue lastVogue) {
        VogueUI.SetVogueTitle(currentVogue.Title);
        VogueUI.SetIntergration(VogueRequestData.Integration);
    }

    private void SetVogueRequestData() {
        VogueRequestData = VogueRequestDataDAO.FindVogueRequestData();
    }

    private void LoadScene(string name) {
        // The target scene name is stored first, so it is already set when the loading page scene
        // is opened.
        SceneInfo.LoadNextScene = name;
        Application.LoadLevel("LoadingPage");
    }
}
