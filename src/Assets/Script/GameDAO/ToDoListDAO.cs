/*
 * Holds two achievement tables: the entries under "achievement" and their rewards under
 * "achievement_reward". It returns filtered and ordered views of the entries. Each list query
 * builds new lists with FindAll and ToList and sorts where needed, so callers never receive the
 * DAO's own list. Single lookups return the first row with a matching achievement_id, or null.
 */
using Assets.Script.DataAccess;
using System.Collections.Generic;
using System.Linq;

public class ToDoListDAO : IDAO
{
    private ToDoListDataList ToDoListDataList;
    /// <summary>
    /// Both tables stay null until LoadData runs.
    /// </summary>
    private ToDoListRewardsList ToDoListRewardsList;

    public ToDoListDAO()
        : base()
    {
    }

    public void LoadData()
    {
        ToDoListDataList = DAOStaticService.Get<ToDoListDataList>("achievement");
        ToDoListRewardsList = DAOStaticService.Get<ToDoListRewardsList>("achievement_reward");
    }

    /// <summary>
    /// 查尋手冊獎勵項目。
    /// </summary>
    /// <param name="id">手冊的ID</param>
    /// <returns> NULL代表未知。已有獎勵內容內容。</returns>
    public ToDoListRewardsData FindToDoListRewardsDataByID(int id)
    {
        // Matched on achievement_id. Returns null when that achievement has no reward row.
        ToDoListRewardsData rewardsdata = ToDoListRewardsList.allData.Find(e => e.achievement_id.Equals(id));
        if (rewardsdata == null)
        {
            return null;
        }
        return rewardsdata;
    }

    /// <summary>
    /// 查找出GO的項目
    /// </summary>
    /// 按照Title順序排列
    /// <returns>找到該項目，如果找不到則返回NULL</returns>
    public List<ToDoListData> FindToDoListAllByLife()
    {
        List<ToDoListData> todolist = ToDoListDataList.allData.FindAll(
            e => e.type.Equals(ToDoListType.Life)).ToList<ToDoListData>();

        // OrderBy is stable, so entries with the same title keep their table order.
        todolist = todolist.OrderBy(e => e.title).ToList<ToDoListData>();
        if (todolist == null)
        {
            return null;
        }
        return todolist;
    }

    /// <summary>
    /// 查找出任務列表的項目
    /// </summary>
    /// 按照Max值 順序排列
    /// 且只能查值激活類型查尋
    /// <returns>找到該項目，如果找不到則返回NULL</returns>
    public List<ToDoListData> FindToDoListAllByDailyActivePoints()
    {
        List<ToDoListData> todolist = ToDoListDataList.allData.
            FindAll(e => e.type.Equals(ToDoListType.Active)).
            ToList<ToDoListData>();
        // Keeps only Active entries whose action is ActivePoints, then sorts them by max in
        // ascending order. Example: max values 100, 20, 50 come out as 20, 50, 100.
        todolist = todolist.
                    FindAll(e => e.action.Equals(ToDoListActionType.ActivePoints)).
                    ToList<ToDoListData>();
        todolist = todolist.OrderBy(e => e.max).ToList<ToDoListData>();
        if (todolist == null)
        {
            return null;
        }
        return todolist;
    }

    /// <summary>
    /// 查找出任務清單項目
    /// </summary>
    /// 按照任務清單項目任務ID由小到大排序
    /// 且排除ACTIVEPOINTS此類型
    /// <returns>找到該項目，如果找不到則返回NULL</returns>
    public List<ToDoListData> FindToDoListAllByDaily()
    {
        List<ToDoListData> todolist = ToDoListDataList.allData.FindAll(
            e => e.type.Equals(ToDoListType.Daily)).ToList<ToDoListData>();
        // Drops ActivePoints entries from the Daily type and keeps table order, with no sorting.
        todolist = todolist.FindAll(
            e => !e.action.Equals(ToDoListActionType.ActivePoints)).ToList<ToDoListData>();
        if (todolist == null)
        {
            return null;
        }
        return todolist;
    }

    /// <summary>
    /// 查找出任務清單項目
    /// </summary>
    /// <param name="action">任務類型</param>
    /// 且找到指定的任務類型
    /// <returns>找到該項目，如果找不到則返回NULL</returns>
    public List<ToDoListData> FindToDoListAllByDailyAction(int action)
    {
        // Compares the enum's integer value with action and filters across every type, not only
        // Daily. Results are sorted by achievement_id in ascending order.
        List<ToDoListData> todolist =
            ToDoListDataList.allData.FindAll(
            d => (int)d.action == action).
        OrderBy(
        d => d.achievement_id).ToList<ToDoListData>();
        return todolist;
    }

    /// <summary>
    /// 查找出任務清單項目
    /// </summary>
    /// <param name="id">任務ID</param>
    /// <returns>找到該項目，如果找不到則返回NULL</returns>
    public ToDoListData FindToDoListByID(int id)
    {
        // Returns the first row whose achievement_id matches, or null.
        ToDoListData todolist = ToDoListDataList.allData.Find(e => e.achievement_id.Equals(id));
        if (todolist == null)
        {
            return null;
        }
        return todolist;
    }

    /// <summary>
    /// 查找出GO的項目，按照時間
    /// </summary>
    /// <param name="actionType">過濾項目，-1中找到</param>
    /// 按照Level值的大小排列
    /// <returns>找到該項目，如果找不到則返回NULL</returns>
    public List<ToDoListData> FindLifeToDoListAllByAction(ToDoListActionType actionType)
    {
        List<ToDoListData> todolist = ToDoListDataList.allData.FindAll(
           e => e.type.Equals(ToDoListType.Life)).ToList<ToDoListData>();

        // Keeps Life entries with exactly this actionType, then sorts them by max in ascending
        // order.
        todolist = todolist.FindAll(
            e => e.action.Equals(actionType)).ToList<ToDoListData>();

        todolist = todolist.OrderBy(e => e.max).ToList<ToDoListData>();
        if (todolist == null)
        {
            return null;
        }
        return todolist;
    }
}
