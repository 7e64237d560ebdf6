/*
 * To-do panel that holds state shared by its items: mode, total completed, and the IsGetRewarding
 * flag that task and activity claims check. Awake creates the controller and registers with the
 * achievement record DAO, so record changes call CheckItemStatus until OnDestroy unregisters.
 */
using UnityEngine;
using System;

/// <summary>
/// 待辦清單面板: 每日或人生模式, 關閉時呼叫 onFinish
/// 清單由 ToDoListPanelUIController 填入; 成就紀錄更新時刷新項目狀態
/// </summary>
public class ToDoListPanelUI : MonoBehaviour, IObservVisual
{
    public Action onFinish;
    public bool IsDailyMode;

    public UILabel labelTitle;
    public UIScrollView scrollView;
    public GameObject gobjScrollContent;
    public DailyActiveUI dailyActive;
    public int CompleteTotal;
    public bool IsGetRewarding;

    private ToDoListPanelUIController controller;
    private AchievementRecordDAO achievementRecordDAO;

    void Awake()
    {
        controller = new ToDoListPanelUIController(this);
        achievementRecordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.AchievementRecord) as AchievementRecordDAO;
        achievementRecordDAO.RegistObserver(this);
    }

    void OnDestroy()
    {
        achievementRecordDAO.RemoveRegister(this);
    }

    public void ToDailyMode()
    {
        IsDailyMode = true;
        controller.ToDailyMode();
    }

    public void ToLifeMode()
    {
        IsDailyMode = false;
        // Life mode hides the daily activity block. Daily mode leaves it untouched.
        dailyActive.gameObject.SetActive(false);
        controller.ToLifeMode();
    }

    public void UpdataVisual()
    {
        controller.CheckItemStatus();
    }

    public void OnCloseClick()
    {
        // onFinish runs before the panel object is destroyed.
        if (onFinish != null)
        {
            onFinish();
        }
        Destroy(gameObject);
    }
}
