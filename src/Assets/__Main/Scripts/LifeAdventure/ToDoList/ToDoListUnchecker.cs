/*
 * Badge count for a to-do list type: the number of entries that are finished but not yet claimed.
 */
using System.Collections.Generic;

/// <summary>
/// 待辦清單的提示: 該類型中已完成但未領取的任務數 (每日含活躍度獎勵)
/// </summary>
public class ToDoListUnchecker : UncheckNotifyBase
{
    public ToDoListType type;

    public override int UncheckStatistic()
    {
        ToDoListDAO toDoListDAO = (ToDoListDAO)DAOFactory.GetDAO(DAOType.ToDoList);
        AchievementRecordDAO achievementRecordDAO = (AchievementRecordDAO)DAOFactory.GetProxyDAO(ProxyDAOType.AchievementRecord);
        List<ToDoListData> list = type == ToDoListType.Life ? toDoListDAO.FindToDoListAllByLife() : toDoListDAO.FindToDoListAllByDaily();
        // Any type other than Life also counts the daily activity tiers.
        if (type != ToDoListType.Life)
        {
            list.AddRange(toDoListDAO.FindToDoListAllByDailyActivePoints());
        }
        return list.FindAll(data =>
        {
            AchievementRecordData record = achievementRecordDAO.FindAchievementRecord(data.achievement_id);
            // An entry counts only if it has a record that is unclaimed and has reached max. Count
            // 5 with max 5 counts, and a missing record never counts.
            return record != null && !record.IsReceive && record.count >= data.max;
        }).Count;
    }
}
