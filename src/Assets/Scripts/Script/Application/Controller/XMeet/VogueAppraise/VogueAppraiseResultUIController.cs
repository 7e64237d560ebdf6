/*
 * Controller for the appraisal result screen. Its owner first passes in the ranked contestants,
 * the appraisal time and the root to return to. RefreshUI shows the current vogue's title, found
 * through the stored request data. SetModelResultUIControllerData gives each result slot the
 * contestant at the same index. Going back runs the back callback, reactivates the root, loads a
 * time counter there from the appraisal time, and destroys the result screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

using Assets.Script.DataAccess;
using PL.Scene.VogueUI;

public class VogueAppraiseResultUIController {
    private VogueAppraiseResultUI VogueAppraiseResultUI;

    private List<Contestants> ResultList;
    private DateTime AppraiseTime;
    private Transform VogueRoot;

    private Action onBack;
	
	public VogueAppraiseResultUIController(VogueAppraiseResultUI displayer){
		VogueAppraiseResultUI = displayer;
	}
	
	~VogueAppraiseResultUIController(){
		VogueAppraiseResultUI = null;
	}
	
	public void SetAppraiseResultUIData(List<Contestants> list , DateTime time , Transform root){
        ResultList = list;
        AppraiseTime = time;
        VogueRoot = root;
    }
	
	public void RefreshUI(){
		Vogue vogueData = FindVogueData();
        VogueAppraiseResultUI.SetTitle(vogueData.Title);
        VogueAppraiseResultUI.SetBestIconActive(true);
    }
	
	public void SetModelResultUIControllerData() {
        int index = 0;
        // Contestants are assigned by index, so the list may not be longer than the slot array;
        // slots beyond the list keep their previous data.
        foreach (Contestants a in ResultList) {
            VogueAppraiseResultUI.ModelResultUIController[index].ContestantData = a;
            index++;
        }
    }

    public void SetClickBackEvent(Action callback)
    {
        onBack = callback;
    }

    public void ClickEvent()
    {
        if (onBack != null)
        {
            onBack.Invoke();
        }
        VogueRoot.gameObject.SetActive(true);
        TimeCounterLoadService service = new TimeCounterLoadService(VogueRoot, AppraiseTime);
        service.LoadTimeCounter();
        UnityEngine.Object.Destroy(VogueAppraiseResultUI.gameObject);
    }

    #region DataAccessor
    private Vogue FindVogueData()
    {
        VogueRequestDataDAO vogueRequestDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        VogueDAO vogueDAO = DAOFactory.GetDAO(DAOType.Vogue) as VogueDAO;

        VogueRequestData vrdata = vogueRequestDAO.FindVogueRequestData();
        Vogue result = vogueDAO.FindVogue(vrdata.VogueID);
        return result;
    }
    #endregion
}
