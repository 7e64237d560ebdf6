/*
 * Fills the vogue ranking screen. RefreshUI first shows the event title, the days left and the
 * player's own rank line, then builds one row per entry of VogueRankList under the UI grid.
 * VogueRankList must be assigned before RefreshUI, since both steps read it. If the player appears
 * in the list, their rank is written into the request data and the player line is filled only
 * after that DAO reloads; otherwise the cached request values are shown directly.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using System;
using UnityEngine;

public class VogueRankListUIController {
    private VogueRankListUI VogueRankListUI;

    private System.Action onBack;

    public VogueRankListUIController(VogueRankListUI displayer) {
        this.VogueRankListUI = displayer;
    }

    public VogueRankList VogueRankList { get; set; }

	~VogueRankListUIController() {
        this.VogueRankListUI = null;
	}

    public void RefreshUI() {
        FindRankListUIData();
        LoadRankUI();
    }

    public void BackEvent() {
        if (this.onBack != null) { this.onBack(); }
        GameObject.Destroy(this.VogueRankListUI.gameObject);
    }

    private void FindRankListUIData() {
        PlayerDataDAO playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        VogueRequestDataDAO vogueRequestDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        VogueDAO vogueDAO = DAOFactory.GetDAO(DAOType.Vogue) as VogueDAO;

        VogueRequestData vogueRequest = vogueRequestDAO.FindVogueRequestData();
        Vogue vogue = vogueDAO.FindVogue(vogueRequest.VogueID);

        string playerName = playerDAO.PlayerData.PlayerName;
        ShowRankListUI(vogueRequest, vogue, playerName);
    }

    private void ShowRankListUI(VogueRequestData vogueRequest, Vogue vogue, string name) {
        // TimeSpan.Days drops the partial day, so 2 days 20 hours left shows 2; after EndTime the
        // result is zero or negative.
        TimeSpan day = vogue.EndTime - DateTime.Now;
        this.VogueRankListUI.SetDays(day.Days);
        this.VogueRankListUI.SetTitle(vogue.Title);

        VogueRank playerTemp = this.VogueRankList.FindPlayerByName(name);
        if (playerTemp != null) {
            vogueRequest.Rank = this.VogueRankList.FindRankByName(name);
            // The player line is set inside the reload callback, so it shows the reloaded Rank and
            // Integration rather than the local values.
            ReLoadDAOService.ReLoadDAO(ProxyDAOType.VogueRequest, delegate() {
                VogueRequestDataDAO vogueRequestReload = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
                VogueRequestData vogueRequestReData = vogueRequestReload.FindVogueRequestData();
                this.VogueRankListUI.SetPlayerRank(vogueRequestReData.Rank);
                this.VogueRankListUI.SetPlayerName(name);
                this.VogueRankListUI.SetPlayerIntergation(vogueRequestReData.Integration);
            });
        }
        else {
            this.VogueRankListUI.SetPlayerRank(vogueRequest.Rank);
            this.VogueRankListUI.SetPlayerName(name);
            this.VogueRankListUI.SetPlayerIntergation(vogueRequest.Integration);
        }
    }

    private void LoadRankUI() {
        // Each row is parented into the grid as it is made; Reposition runs once after the last
        // one so the grid lays them all out together.
        for (int i = 0; i < this.VogueRankList.allData.Count; i++) {
            GameObject rankObj = GameObject.Instantiate(Resources.Load(GlobalResourcesPath.VoguePrefab + "Rank")) as GameObject;
            VogueRankUIController rankUIController = rankObj.GetComponent<VogueRankUIController>();
            ShowRankUI(rankUIController, i);
            rankObj.name = "Rank" + (i + 1).ToString();
            SetRankUITransform(rankObj.transform); 
        }
        this.VogueRankListUI.UIGrid.Reposition();
    }

    private void ShowRankUI(VogueRankUIController controller, int index) {
        // Rows are zero-based internally, so entry 0 shows rank 1.
        controller.SetRank(index + 1);
        controller.SetPlayerName(VogueRankList.allData[index].PlayerName);
        controller.SetIntergation(VogueRankList.allData[index].Integration);
        // Only the first three rows get their icon enabled and a medal sprite; other rows leave
        // the icon as the prefab sets it.
        if (index < 3) {
            controller.SetIconActive(true);
        }
        switch (index) { 
            case 0:
                controller.SetIcon("rank_001");
                break;
            case 1:
                controller.SetIcon("rank_002");
                break;
            case 2:
                controller.SetIcon("rank_003");
                break;
            default:
                break;
        }
    }

    private void SetRankUITransform(Transform target) {
        target.parent = VogueRankListUI.UIGrid.transform;
        target.localPosition = Vector3.zero;
        target.localScale = Vector3.one;
    }

    public void SetClickBackEvent(System.Action callback) {
        this.onBack = callback;
    }
}
