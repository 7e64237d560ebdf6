/*
 * Controls the join screen for the current vogue event. The constructor loads the player's request
 * data, and ShowDisplayer shows the event's image and title. JoinEvent hands that data to the
 * mission loader while hiding the main menu and this UI's whole hierarchy. JoinCompelete always
 * restores both, and on success moves on to the redressing screen.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;
using PL.Scene.VogueUI;

public class VogueJoinUIController {
    private VogueJoinUI VogueJoinUI;

    private VogueRequestData VogueRequestData;

    public VogueJoinUIController(VogueJoinUI displayer) {
        this.VogueJoinUI = displayer;
        SetVogueRequestData();
    }

    ~VogueJoinUIController() {
        this.VogueJoinUI = null;
	}

    public void ShowDisplayer() {
        VogueDAO vogueDAO = DAOFactory.GetDAO(DAOType.Vogue) as VogueDAO;

        Vogue vogue = vogueDAO.FindVogue(VogueRequestData.VogueID);
        VogueJoinUI.SetImage(vogue.Image);
        VogueJoinUI.SetTitle(vogue.Title);
    }

    public void BackEvent() { 
 
    }

    public void JoinEvent() {
        LoadVogueMissionService LoadService = new LoadVogueMissionService(VogueRequestData, JoinCompelete);
        LoadService.LoadVogueMissionController();
        MainMenuUI.Ins.gameObject.SetActive(false);
        VogueJoinUI.transform.root.gameObject.SetActive(false);
    }

    private void SetVogueRequestData() {
        VogueRequestDataDAO vogueRequestDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        VogueRequestData = vogueRequestDAO.FindVogueRequestData();
    }

    private void JoinCompelete(bool success) {
        MainMenuUI.Ins.gameObject.SetActive(true);
        VogueJoinUI.transform.root.gameObject.SetActive(true);
        if (success) {
            // The return step runs before the redressing object's own destroy strategy is
            // registered, so it cannot act on the new object.
            ReturnStacker.Return();
            ImplementToRedressing();
        }
    }

    private void ImplementToRedressing() {
        GameObject VogueRedressingObj = GameObject.Instantiate(Resources.Load(GlobalResourcesPath.VoguePrefab + "VogueRedressing")) as GameObject;
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(VogueRedressingObj));
        SetVogueRedressingTransform(VogueRedressingObj.transform);
    }

    private void SetVogueRedressingTransform(Transform target) {
        // Parented to the root rather than to this UI, so it sits beside the join screen in the
        // same hierarchy.
        target.parent = this.VogueJoinUI.transform.root;
        target.localPosition = Vector3.zero;
        target.localScale = Vector3.one;
    }
}
