/*
 * Runs a two-round appraisal as a chain of callbacks. In Round1, each step hands ContestantsList
 * to a ContestantsResultService. That service's callback moves the winner to Round2List and any
 * loser into ResultList, then starts the next step. Round2 does the same over Round2List, except
 * winners also go into ResultList. Final reverses ResultList and passes it to
 * LoadAppraiseResultService to save. That service is given BackEvent, which runs the back callback
 * and destroys this screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;
using PL.Scene.VogueUI;

public class VogueAppraiseUIController {

    private Transform Root;
	private VogueAppraiseUI VogueAppraiseUI;
	
	/// <summary>
	/// Must be set before StartAppraiseContestants(Round1), which reads its Count.
	/// </summary>
	public List<Contestants> ContestantsList {get; set;}
    private List<Contestants> Round2List;
    private List<Contestants> ResultList;


    private Action onBack;
	
	public VogueAppraiseUIController(VogueAppraiseUI displayer){
		Root = displayer.gameObject.transform;
		VogueAppraiseUI = displayer;
        Round2List = new List<Contestants>();
        ResultList = new List<Contestants>();
	}
	
	~VogueAppraiseUIController(){
		Root = null;
		VogueAppraiseUI = null;
        Round2List = null;
        ResultList = null;
	}
	
	public void RefreshUI(){
		SetDisplayer();		
	}
	
	/// <summary>
	/// Each round reruns itself after every result and moves to the next state only once its list's
	/// Count is 0; entries are not removed here, so the service must shrink the list. Example:
	/// Round1 reports (A,B) and (C,D), then Round2 reports (A,C), so ResultList is B, D, C, A,
	/// which Reverse turns into A, C, D, B.
	/// </summary>
	public void StartAppraiseContestants(AppraiseState state){
	    switch(state){
	    case AppraiseState.Round1:
            if (ContestantsList.Count == 0)
            {
                StartAppraiseContestants(AppraiseState.Round2);
            }
            else
            {
                ContestantsResultService service = new ContestantsResultService(Root,
                                                ContestantsList,
                                                (winner, loser) =>
                                                {
                                                    // A null loser is skipped, so a step without an
                                                    // opponent only moves the winner on.
                                                    if(loser != null){
                                                        ResultList.Add(loser);
                                                    }

                                                    Round2List.Add(winner);
                                                    StartAppraiseContestants(AppraiseState.Round1);
                                                });


                service.LoadContestantsProduce();
            }
	        break;
        case AppraiseState.Round2:
            if (Round2List.Count == 0)
            {
                StartAppraiseContestants(AppraiseState.Final);
            }
            else
            {
                ContestantsResultService service = new ContestantsResultService(Root,
                                                Round2List,
                                                (winner, loser) =>
                                                {
                                                    if(loser != null){
                                                        ResultList.Add(loser);
                                                    }
                                                    ResultList.Add(winner);
                                                    StartAppraiseContestants(AppraiseState.Round2);
                                                });

                service.LoadContestantsProduce();
            }
	        break;
	    case AppraiseState.Final:
            // Reverse works in place, putting the latest-added contestant at index 0.
            ResultList.Reverse();
            ShowResultLog(ResultList);
            // Root.transform.root is the top of this screen's hierarchy, not Root itself.
            LoadAppraiseResultService service2 = new LoadAppraiseResultService(Root.transform.root, ResultList, BackEvent);
            service2.RequestSaveResult();
	        break;
	    }
	}

	#region Back
    public void SetClickBackEvent(Action callback)
    {
        onBack = callback;
    }

    /// <summary>
    /// Runs the caller's callback before the screen's object is destroyed.
    /// </summary>
    public void BackEvent()
    {
        if (onBack != null)
        {
            onBack.Invoke();
        }
        OnDestroyObj();
    }
    #endregion

    #region PrivateMethod
	
	private void SetDisplayer(){
        Vogue vogueData = FindCurrentVogueData();
        VogueAppraiseUI.SetTitle(vogueData.Title);
	}
	
	private Vogue FindCurrentVogueData(){
        VogueRequestDataDAO vogueRequestDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        VogueDAO vogueDAO = DAOFactory.GetDAO(DAOType.Vogue) as VogueDAO;

        VogueRequestData vrdata = vogueRequestDAO.FindVogueRequestData();       
        Vogue result = vogueDAO.FindVogue(vrdata.VogueID);
		return result;
	}
	
	private void OnDestroyObj(){
        UnityEngine.Object.Destroy(VogueAppraiseUI.gameObject);
	}
	
	#region Log
	private void ShowResultLog(List<Contestants> data){
        string str = string.Empty;
        foreach (Contestants a in ResultList)
        {
            str += a.PlayerID + ", ";
        }

    }
	#endregion
	#endregion
}
