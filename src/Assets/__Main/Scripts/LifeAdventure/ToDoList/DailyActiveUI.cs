/*
 * Shows daily activity points against the last tier's max and sends the claim request. The panel's
 * IsGetRewarding flag blocks repeat claims.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 每日活躍度: 目前點數與進度條, 領取活躍度獎勵
/// </summary>
public class DailyActiveUI : MonoBehaviour
{
    public ToDoListPanelUI toDoListPanel;
    public UILabel labelPoints;
    public UIProgressBar bar;

    public void Init()
    {
        ToDoListDAO toDoListDAO = (ToDoListDAO)DAOFactory.GetDAO(DAOType.ToDoList);
        AchievementRecordDAO achievementRecordDAO = (AchievementRecordDAO)DAOFactory.GetProxyDAO(ProxyDAOType.AchievementRecord);
        List<ToDoListData> activeList = toDoListDAO.FindToDoListAllByDailyActivePoints();
        if (activeList.Count == 0)
        {
            // With no activity tiers, the labels and bar are left as they are.
            return;
        }
        // Points come from the record of the first tier's achievement. A missing record counts as
        // 0.
        AchievementRecordData record = achievementRecordDAO.FindAchievementRecord(activeList[0].achievement_id);
        int points = record != null ? record.count : 0;
        // The max comes from the last entry. For example, 45 points with a last max of 100 gives
        // "45/100" and a bar value of 0.45.
        int max = activeList[activeList.Count - 1].max;
        labelPoints.text = points + "/" + max;
        // Clamped so points above max fill the bar exactly.
        bar.value = Mathf.Clamp01((float)points / max);
    }

    public void OnClickClaim()
    {
        if (toDoListPanel.IsGetRewarding)
        {
            return;
        }
        // The flag is set before the request is sent, so later taps return early. Nothing in this
        // file clears it.
        toDoListPanel.IsGetRewarding = true;
        new RequestDailyRewardService(toDoListPanel).GetActiveRewards();
    }
}
