/*
 * Main vogue screen that builds a VogueUIController in Awake and forwards join, appraise, rank
 * list, last-week rank, and back clicks to it. Start refreshes the labels, starts the time
 * counter, and then registers as an observer of the controller's VogueRequestDataDAO, so
 * UpdataVisual reruns the refresh. OnDestroy removes that registration. An optional main menu
 * object can be shown or hidden.
 */
using UnityEngine;

public class VogueUI : MonoBehaviour, IObservVisual {
    public VogueUIController VogueUIController;
    public GameObject JudgeMask;
    public UILabel VogueTitle;
    public UILabel Integration;
    /// <summary>
    /// Stays null until SetMainMenu is called, and the open and close methods skip it while null.
    /// </summary>
    GameObject mainMenu;

    public void SetMainMenu(GameObject menu)
    {
        this.mainMenu = menu;
    }

    public void OpenMainMenu()
    {
        if (mainMenu != null)
            mainMenu.SetActive(true);
    }

    public void CloseMainMenu()
    {
        if (mainMenu != null)
            mainMenu.SetActive(false);
    }
    void Awake()
    {
        VogueUIController = new VogueUIController(this);
    }

    // Use this for initialization
    void Start()
    {
        // Labels are filled before the counter starts and before change notifications are
        // accepted.
        VogueUIController.RefreshUI();
        VogueUIController.LoadTimeCounter();
        VogueUIController.VogueRequestDataDAO.RegistObserver(this);
    }

    void OnDestroy()
    {
        // Unregisters so the DAO stops holding this destroyed screen.
        VogueUIController.VogueRequestDataDAO.RemoveRegister(this);
    }

    //設置標題
    public void SetVogueTitle(string title)
    {
        VogueTitle.text = title;
    }

    //設置積分
    public void SetIntergration(int number)
    {
        Integration.text = number.ToString();
    }

    public void SetVogueActive(bool enable)
    {
        // Deactivating the GameObject does not run OnDestroy, so the observer registration stays
        // in place while it is hidden.
        this.gameObject.SetActive(enable);
    }

    //設置參加時裝局按鈕事件
    public void OnClickJoinEvent()
    {
        VogueUIController.JoinVogue();
    }

    //設置評審時裝局按鈕事件
    public void OnClickAppraiseEvent()
    {
        VogueUIController.AppraiseVogue();
    }

    //設置排行榜按鈕事件
    public void OnClickRankListEvent()
    {
        VogueUIController.VogueRankList();
    }

    //設置返回按鈕事件
    public void OnClickBackEvent()
    {
        VogueUIController.BackEvent();
    }

    //設置上週排行榜按鈕事件
    public void OnClikLastWeekRankListEvent()
    {
        VogueUIController.LastWeekRankList();
    }

    //更新畫面
    public void UpdataVisual()
    {
        // Triggered by the DAO through IObservVisual, so the labels follow data changes.
        VogueUIController.RefreshUI();
    }
}
