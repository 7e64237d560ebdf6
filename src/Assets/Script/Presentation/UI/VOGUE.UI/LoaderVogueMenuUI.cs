/*
 * Menu of vogue rankings built from a list of VoguePlayerData. SetData stores the list and
 * CreateUI installs the click handler before the controller builds the UI. A click hides the menu
 * while a ranking loads. When loading finishes, the menu is shown again and every registered
 * PreviousWinnerUI redraws its model.
 */
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;

public class LoaderVogueMenuUI : MonoBehaviour
{
    public UIGrid grid;
    public LoaderVogueMenuUIController UIController;
    public UIDraggableCamera draggableCamera;
    public List<VoguePlayerData> PlayerDataList;
    public Action<int> onClilk;
    public Action onFinish;
    public List<PreviousWinnerUI> PreviousWinnerList;

    public void Awake()
    {
        // Starts empty; the entries are added from outside this class.
        PreviousWinnerList = new List<PreviousWinnerUI>();
        this.UIController = new LoaderVogueMenuUIController(this);
    }

    public void CreateUI()
    {
        // The handler is assigned before the controller builds the UI, so it is already in place.
        SetOnClilk();
        UIController.CreateUI();

    }

    public void SetData(List<VoguePlayerData> data)
    {
        this.PlayerDataList = data;
    }

    private void SetOnClilk()
    {
        onClilk = ClilkEvent;
    }

    public void ClilkExitEvent()
    {
        if(onFinish!=null)
            onFinish();

        Destroy(this.gameObject);
    }

    private void OnDestroy()
    {
        this.grid = null;
        this.UIController = null;
        onClilk = null;
        onFinish = null;
        PreviousWinnerList = null;
    }

    /// <summary>
    /// The id is passed to LoadVogueRanking, and onFinished is the completion callback that brings
    /// the menu back.
    /// </summary>
    private void ClilkEvent(int id)
    {
        RequestRankingService service = new RequestRankingService(this.onFinished);
        service.LoadVogueRanking(id);
		 
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Models are re-dressed on return, after the object has been reactivated.
    /// </summary>
    private void onFinished()
    {
        this.gameObject.SetActive(true);

        foreach (var item in PreviousWinnerList)
        {
            item.DisplayModel();
        }
        
    }
}
