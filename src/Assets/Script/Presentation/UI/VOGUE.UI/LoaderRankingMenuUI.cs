/*
 * Ranking menu screen whose behaviour depends on menuType. Awake builds the controller around this
 * component. SetRankingMenuType then picks the click handler, either theme or mission ranking.
 * Each handler starts a request service with onFinished as its callback and hides this object, so
 * the menu reappears only when the request completes. Exit runs onFinish and then destroys the
 * object.
 */
using UnityEngine;
using System.Collections;
using System;
public class LoaderRankingMenuUI : MonoBehaviour
{
    public RankingMenuType menuType;
    public UIGrid grid;
    public UIWrapContent wrapContent;
    public LoaderRankingMenuUIController UIController;
    public Action<int> onClilk;
    public Action onFinish;
	 
	public int BuildingID = 1;
    public UILabel titleLab;

    public void Awake()
    {
        this.UIController = new LoaderRankingMenuUIController(this);
    }

    /// <summary>
    /// Sets the type before choosing the handler, so calling it again switches the handler too.
    /// </summary>
    public void SetRankingMenuType(RankingMenuType Type)
    {
        menuType = Type;
        SetOnClilk();
    }

    public void CreateUI()
    {
        this.UIController.CreateUI();
    }
	public void SetBuildingID(int id){
		this.BuildingID = id;
	}

    /// <summary>
    /// Every type other than Theme falls through to mission ranking.
    /// </summary>
    private void SetOnClilk()
    {
        if (menuType != RankingMenuType.Theme)
            onClilk = ClilkMissionRankEvent;
        else
            onClilk = ClilkThemeEvent;
    }

    public void Rearrang()
    {
        StartCoroutine(Rearranging());
    }

    /// <summary>
    /// onFinish runs before Destroy, while this object is still intact.
    /// </summary>
    public void ClilkExitEvent()
    {
        if (onFinish != null)
            onFinish();

        Destroy(this.gameObject);
    }

    private void OnDestroy()
    {
        this.grid = null;
        this.wrapContent = null;
        this.UIController = null;
        onClilk = null;
        onFinish = null;
    }

    private void ClilkThemeEvent(int id)
    {
        // Hides the menu after the request starts; onFinished shows it again when the service
        // calls back.
        RequestRankMenuService service = new RequestRankMenuService(onFinished);
        service.Theme_S(id);
        this.gameObject.SetActive(false);
    }

    private void ClilkMissionRankEvent(int id)
    {
        RequestRankingService service = new RequestRankingService(this.onFinished);
        service.LoadMissionRanking(id);
         
        this.gameObject.SetActive(false);
    }

    private void onFinished()
    {
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Turns the wrap content off for a frame while the grid repositions. It is turned back on a
    /// frame later, so the wrap content does not move children during the grid layout.
    /// </summary>
    IEnumerator Rearranging()
    {
        wrapContent.enabled = false;
        yield return null;
        grid.Reposition();
        yield return null;
        wrapContent.enabled = true;
    }

	#region 拍照用方法
	public void SetTitle(string str){
		titleLab.text  = str;
	}
	#endregion
}
