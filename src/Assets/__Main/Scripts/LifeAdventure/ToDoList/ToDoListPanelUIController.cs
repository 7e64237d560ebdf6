/*
 * Builds and refreshes the rows of a to-do panel in daily or life mode. ToDailyMode and ToLifeMode
 * look up to-do data and achievement records through the DAO factory and call CreateItem for each
 * chosen task. CreateItem instantiates a row prefab, counts completed rows and keeps the row in
 * listTempItem. CheckItemStatus later walks that list. In daily mode it only refreshes each row.
 * In life mode, a row whose reward was received either moves on to the next task of the same
 * action or is destroyed.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

public class ToDoListPanelUIController {
    private ToDoListPanelUI toDoListPanelUI;

    /// <summary>
    /// Rows made by CreateItem, in creation order; the life branch of CheckItemStatus removes the
    /// rows it destroys.
    /// </summary>
    private System.Collections.Generic.List<ToDoTaskUI> listTempItem = new System.Collections.Generic.List<ToDoTaskUI>();

    public ToDoListPanelUIController(ToDoListPanelUI ui) {
        this.toDoListPanelUI = ui;
    }
    /// <summary>
    /// Checks the item status.
    /// </summary>
    public void CheckItemStatus() {
        // Daily rows are never replaced or removed here; each gets the current record for its
        // achievement, then the daily activity display is reinitialised.
        if(toDoListPanelUI.IsDailyMode) {
            AchievementRecordDAO achievementRecordDAO = (AchievementRecordDAO)DAOFactory.GetProxyDAO (ProxyDAOType.AchievementRecord);
            List<AchievementRecordData> listAchievementRecord = achievementRecordDAO.GetAllAchievementRecord();

            foreach(var item in listTempItem) {
                item.UpdateStetus(listAchievementRecord.Find(d => d.achievementID == item.data.achievement_id));
            }


            toDoListPanelUI.dailyActive.Init();

        }else {
            AchievementRecordDAO achievementRecordDAO = (AchievementRecordDAO)DAOFactory.GetProxyDAO (ProxyDAOType.AchievementRecord);
            List<AchievementRecordData> listAchievementRecord = achievementRecordDAO.GetAllAchievementRecord();

            for(int i=0;i<listTempItem.Count;i++) {
                var item = listTempItem[i];
                var record = listAchievementRecord.Find(d => d.achievementID == item.data.achievement_id);

                // A record that exists but is not yet received keeps its row and only updates its
                // status; a received one leads to the advance-or-remove path below.
                if (record != null && !record.IsReceive)
                {
                    item.UpdateStetus(record);
                }
                else
                {
                    if (record == null )
                    {
                        mDebug.Log("record null!!!");
                        continue;
                    }


                    ToDoListDAO toDoListDAO = (ToDoListDAO)DAOFactory.GetDAO(DAOType.ToDoList);

                    // Tasks sharing this row's action form a chain in the order the DAO returns
                    // them, and the row moves to the entry after its current achievement_id.
                    List<ToDoListData> listLifeData = toDoListDAO.FindToDoListAllByDailyAction((int)item.data.action);

                    int nextIndex = -1;
                    // Example: chain ids [10, 11, 12]; a row on 11 gets nextIndex 2 (id 12), while
                    // a row on 12, or on an id not in the chain, keeps -1.
                    for(int j=0;j<listLifeData.Count;j++) {
                        if(listLifeData[j].achievement_id == item.data.achievement_id) {
                            if(j+1 < listLifeData.Count) {

                                nextIndex = j+1;

                            }
                            break;
                        }
                    }

                    if(nextIndex!=-1) {
                        record = listAchievementRecord.Find(d => d.achievementID == listLifeData[nextIndex].achievement_id);

                        ToDoListRewardsData toDoListRewardsData =toDoListDAO.FindToDoListRewardsDataByID(listLifeData[nextIndex].achievement_id);

                        item.Init(listLifeData[nextIndex], record, toDoListRewardsData);
                    }else {

                        // Stepping i back keeps the loop from skipping the row that shifts into
                        // slot i after RemoveAt.
                        listTempItem.RemoveAt(i);
                        i--;

                        // Destroy is deferred to the end of the frame, so the row is detached
                        // first to keep it out of the children that UIWrapContent re-sorts and
                        // wraps next.
                        item.gameObject.transform.parent = null;
                        UnityEngine.Object.Destroy(item.gameObject);

                        toDoListPanelUI.gobjScrollContent.GetComponent<UIWrapContent>().SortBasedOnScrollMovement();
                        toDoListPanelUI.gobjScrollContent.GetComponent<UIWrapContent>().WrapContent();


                    }
                }
            }
        }
    }

    public void ToDailyMode() {
        StaticMessagePatternDAO dao = (StaticMessagePatternDAO)DAOFactory.GetDAO(DAOType.MessagePattern);
        toDoListPanelUI.labelTitle.text = dao.FindMessagePattern(118);

        ToDoListDAO toDoListDAO = (ToDoListDAO)DAOFactory.GetDAO(DAOType.ToDoList);
        List<ToDoListData> toDoListDataList = toDoListDAO.FindToDoListAllByDaily();

        AchievementRecordDAO achievementRecordDAO = (AchievementRecordDAO)DAOFactory.GetProxyDAO (ProxyDAOType.AchievementRecord);
        List<AchievementRecordData> listAchievementRecord = achievementRecordDAO.GetAllAchievementRecord();

        foreach (var item in toDoListDataList)
        {
            var record = listAchievementRecord.Find(d => d.achievementID.Equals(item.achievement_id));
            ToDoListRewardsData toDoListRewardsData = toDoListDAO.FindToDoListRewardsDataByID(item.achievement_id);
            CreateItem(record, item, toDoListRewardsData);
        }


        toDoListPanelUI.dailyActive.Init();

        // Scrolling is only enabled when more than six rows were built.
        toDoListPanelUI.scrollView.GetComponent<UIScrollView>().enabled = 
            toDoListDataList.Count >6;

        toDoListPanelUI.scrollView.ResetPosition();
    }

    public void ToLifeMode() {
        StaticMessagePatternDAO dao = (StaticMessagePatternDAO)DAOFactory.GetDAO(DAOType.MessagePattern);
        toDoListPanelUI.labelTitle.text = dao.FindMessagePattern(119);

        ToDoListDAO toDoListDAO = (ToDoListDAO)DAOFactory.GetDAO(DAOType.ToDoList);
        // Sorting by achievement_id makes the first eligible task of each action the one with its
        // lowest id.
        List<ToDoListData> toDoListDataList = toDoListDAO.FindToDoListAllByLife().OrderBy(d=>d.achievement_id).ToList();

        AchievementRecordDAO achievementRecordDAO = (AchievementRecordDAO)DAOFactory.GetProxyDAO (ProxyDAOType.AchievementRecord);
        List<AchievementRecordData> listAchievementRecord = achievementRecordDAO.GetAllAchievementRecord();

        // temp keeps one row per action; temp2 collects CalendarMonth rows, which never enter temp
        // and so are not limited to one.
        Dictionary<ToDoListActionType,object[]> temp = new Dictionary<ToDoListActionType, object[]>();

        var temp2 = new List<object[]>();

        foreach(var item in toDoListDataList) {
            // Once an action has a row, its later tasks are skipped; a received lower id is passed
            // over, so the next id of that action takes the slot.
            if(temp.ContainsKey(item.action)){
                
                continue;
            }

            var record = listAchievementRecord.Find(r => r.achievementID == item.achievement_id);
            
            // Received tasks are never shown, but a missing record still lets a non-calendar task
            // through with a null record.
            if(record != null && record.IsReceive){
                continue;
            }

            if (item.action == ToDoListActionType.CalendarMonth)
            {
                if (record == null)
                {
                    continue;
                }

                // A CalendarMonth task is listed only with an existing record whose count is
                // non-zero.
                if (record.count==0)
                {
                    continue;
                }

                var rewadID = toDoListDAO.FindToDoListRewardsDataByID(item.achievement_id);

                temp2.Add(new object[] { record, item, rewadID });
            }
            else
            {
                var rewadID = toDoListDAO.FindToDoListRewardsDataByID(item.achievement_id);

                temp.Add(item.action, new object[]{record, item, rewadID});

            }

        }

        // Resets the clip offset, sets the clip-region height (w) to 740 and places the panel at
        // world y 40 before rows are added.
        UIPanel panel = toDoListPanelUI.scrollView.GetComponent<UIPanel>();
        panel.clipOffset = Vector2.zero;
        panel.baseClipRegion = new Vector4(panel.baseClipRegion.x,panel.baseClipRegion.y,panel.baseClipRegion.z,740);
        panel.transform.position = new Vector3(panel.transform.position.x, 40f, panel.transform.position.z);

        foreach(var item in temp.Values) {
            CreateItem((AchievementRecordData)item[0],(ToDoListData)item[1],(ToDoListRewardsData)item[2]);
        }

        // Calendar rows are created after all action rows.
        foreach (var item in temp2) {
            CreateItem((AchievementRecordData)item[0], (ToDoListData)item[1], (ToDoListRewardsData)item[2]);
        }

        toDoListPanelUI.scrollView.GetComponent<UIScrollView>().enabled =
            temp.Count + temp2.Count > 6;

        toDoListPanelUI.scrollView.ResetPosition();
    }

    /// <summary>
    /// Reparenting keeps the world transform, so local position and scale are reset to fit the
    /// content's space; a true result from Init raises the panel's CompleteTotal.
    /// </summary>
    private void CreateItem(AchievementRecordData record,ToDoListData data,ToDoListRewardsData reward) {
        GameObject temp = UnityEngine.Object.Instantiate(Resources.Load("Prefab/ToDoList/ToDoUI")) as GameObject;
        temp.transform.parent = toDoListPanelUI.gobjScrollContent.transform;
        temp.transform.localPosition = Vector3.zero;
        temp.transform.localScale = Vector3.one;

        ToDoTaskUI toDoTaskUI = temp.GetComponent<ToDoTaskUI>();
        toDoTaskUI.toDoListPanel = toDoListPanelUI;
        bool isCompelte = toDoTaskUI.Init(data, record, reward);
        if (isCompelte)
        {
            toDoListPanelUI.CompleteTotal++;
        }

        listTempItem.Add(toDoTaskUI);
    }
}
