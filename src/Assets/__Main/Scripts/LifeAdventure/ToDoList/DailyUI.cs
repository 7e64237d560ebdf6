/*
 * Daily task button. A DailyUIController draws it and handles clicks. The component observes the
 * achievement record DAO, so each record change redraws through DisplayUI.
 */
using UnityEngine;

/// <summary>
/// 每日任務按鈕: 點擊開啟每日清單; 有可領取的任務時顯示提示 (成就紀錄更新時刷新)
/// </summary>
public class DailyUI : MonoBehaviour, IObservVisual
{
    public UncheckNotifyBase prompt;

    private DailyUIController controller;
    private AchievementRecordDAO achievementRecordDAO;

    void Start()
    {
        controller = new DailyUIController(this);
        achievementRecordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.AchievementRecord) as AchievementRecordDAO;
        achievementRecordDAO.RegistObserver(this);
        controller.DisplayUI();
    }

    void OnDestroy()
    {
        // The check skips unregistering when Start never ran and the DAO was never fetched.
        if (achievementRecordDAO != null)
        {
            achievementRecordDAO.RemoveRegister(this);
        }
    }

    void OnClick()
    {
        controller.ClickEvent();
    }

    public void UpdataVisual()
    {
        controller.DisplayUI();
    }
}
