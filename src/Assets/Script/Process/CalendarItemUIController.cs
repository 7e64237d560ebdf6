/*
 * Fills one month's calendar page. Init takes the month's event list and hands each entry to a day
 * cell, starting at the cell that matches the weekday of the first entry, then writes the month
 * title. A click on a day goes to DayOnClickEvent, which opens the play popup directly for today
 * or for a mission that already has a record, and otherwise asks the player to spend a mission
 * ticket or to buy one. The popup is created under the scene's CalendarUIController and registered
 * on the return stack. Awake must run before Init, since Init relies on the collected day cells.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using Assets.Script.DataAccess;

[ExecuteInEditMode]
public class CalendarItemUIController : MonoBehaviour {
    #region 財產
    private DateTime firstDay;
    private List<MonthlyEventData> monthDataList;
    #endregion

    #region 屬性
    //UI控制器
    public CalendarItemUI calendarItemUI;
    public Transform dayUIRoot;
    public List<CalendarDayUIController> dayUIControllerlist;
    #endregion

    #region Unity生命週期
    private void Awake() {
        monthDataList = new List<MonthlyEventData>();
        // Day cells are taken from dayUIRoot's children in hierarchy order, so that order decides
        // which cell shows which day.
        dayUIControllerlist = dayUIRoot.GetComponentsInChildren<CalendarDayUIController>().ToList();       
    }
    #endregion
 
    #region 方法
    public void Init(List<MonthlyEventData> dataList) {
        monthDataList = dataList;
        // dataList must hold at least one entry; firstDay comes from the first entry and is used
        // only for the month title.
        firstDay = monthDataList[0].date;              
        DayUIControllerInit();
        RefreshUI();
    }

    private void DayUIControllerInit() {
        //取 dayUIControllerlist 的開始位置
        int dayUIControllerIndex = 
            DateOfWeekService.DateOfWeekNumber(monthDataList[0].date);

        //若星期一是記載給定年月中一號所處的DayUI index,發生例外則不做處理
        if (dayUIControllerIndex == -1) {
            return;
        }

        int monthDataListIndex = 0;

        // Entries fill consecutive cells from the start index. If the start is 3 and the month has
        // 30 entries, cells 3 to 32 are set, and cells before the start or past the last entry are
        // not touched here.
        for (int i = dayUIControllerIndex; i < dayUIControllerlist.Count; i++) {
            //monthDataList 長度耗盡時結束
            if (monthDataListIndex >= monthDataList.Count)
                break;
                       
            CalendarDayUIController controller = dayUIControllerlist[i];
            // Each cell gets DayOnClickEvent as its click callback.
            controller.Init(monthDataList[monthDataListIndex], DayOnClickEvent);
            monthDataListIndex++;
        }        
    }

    /// <summary>
    /// 按下月曆上的日期鍵觸發的事件
    /// </summary>
    /// <param name="data">該按下的日期的月曆資料</param>
    private void DayOnClickEvent(MonthlyEventData data) {
        //取Server的DateTime.Now
        ServerTimeDAO serverTimeDAO = DAOFactory.GetProxyDAO(
            ProxyDAOType.ServerTime) as ServerTimeDAO;
        // Server time is used rather than the device clock, and only the date part takes part in
        // the comparison below.
        DateTime curTime = serverTimeDAO.GetTime();

        //如果該按下的日期與當天日期相同則開啟遊玩頁面
        if (curTime.ToShortDateString() == data.date.ToShortDateString()) {                 
            CreateCalendarPlayItem(data);
            return;
        }

        //從DAO取任務ID相關資料
        CalendarRecordDAO calendarRecordDAO = DAOFactory.GetProxyDAO(
            ProxyDAOType.CalendarRecord) as CalendarRecordDAO;

        PlayerDataDAO playerDAO = DAOFactory.GetProxyDAO(
            ProxyDAOType.PlayerData) as PlayerDataDAO;

        StaticMessagePatternDAO messageDAO = DAOFactory.GetDAO(
                DAOType.MessagePattern) as StaticMessagePatternDAO;

        //檢查資料層是否有該任務資料?有開啟遊玩頁面:無扣門票並開啟遊玩頁面
        CalendarRecordData calendarData = 
            calendarRecordDAO.FindCalendarRecordData(data.mission_id);

        // A stored record means the ticket was already spent for this mission, so the popup opens
        // without another charge.
        if (calendarData != null) {
            CreateCalendarPlayItem(data);
            return;
        } 

        //當門票數量不足時顯示購買門票對話視窗, 足夠時顯示"使用門票"的確認對話視窗
        //各對話視窗顯示前都會檢查門票數量
        if (playerDAO.PlayerData.MissionTicket < 1) {
            // With no ticket left, a buy-ticket dialog opens instead of the confirm dialog, and no
            // popup is created.
            string chooseMessage = messageDAO.FindMessagePattern(412); //購買門票？
            List<int> contentArg = new List<int>(new int[] { 81, 82, 83 });
            BuyTicketDialogFactory dialog
                = new BuyTicketDialogFactory(chooseMessage, contentArg);
            dialog.CreateDialog();
            return;
        }

        string content = messageDAO.FindMessagePattern(413);//是否使用門票？
        // The ticket is deducted only through the API call, and the popup is opened only from that
        // call's success callback.
        Action okAction = ()=>
        {
            CalendarAPIService.DepleteMissionTicket(data.mission_id,
                () => CreateCalendarPlayItem(data), null);
        };

        BaseDialogFactory baseDialog
            = new BaseDialogFactory(content, string.Empty, null, null, okAction);
        baseDialog.CreateDialog();
    }

    private void CreateCalendarPlayItem(MonthlyEventData data) {
        CalendarUIController calendarUIController =
            FindObjectOfType<CalendarUIController>();
        // The popup prefab is held by the scene's CalendarUIController; Instantiate runs the new
        // object's Awake at once, so its DAOs are ready for Init on the next lines.
        GameObject obj = Instantiate(
            calendarUIController.calendarPlayItem) as GameObject;

        CalendarPlayUIController controller = obj.GetComponent<CalendarPlayUIController>();
        // The calendar root is passed as parent so the popup can hide it while an outfit mission
        // runs and show it again afterwards.
        controller.Init(data, calendarUIController.gameObject);

        GameObjectTool.SetGameObjetTransform(obj.transform,
            calendarUIController.transform);

        //掛上小視窗的回傳堆疊
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj, null));
    }

    /// <summary>
    /// 更新月曆UI
    /// </summary>
    private void RefreshUI() {
        StaticMessagePatternDAO messageDAO = DAOFactory.GetDAO(
            DAOType.MessagePattern) as StaticMessagePatternDAO;
             
        //原文"2013年06月"
        string monthText = string.Format(messageDAO.FindMessagePattern(406),
            firstDay.Year, firstDay.Month);

        // Pattern 406 is formatted with the year and month of firstDay.
        calendarItemUI.SetDateLabel(monthText);
    }
    #endregion
}
