/*
 * Builds the calendar screen. It creates one calendar page for each month that has data, covering
 * the server's current month and the two months before it, and lays the pages out 720 units apart
 * on a slider. It also shows the player's ticket count and registers as an observer of the player
 * DAO, so the count refreshes when player data changes. Pages are rebuilt by the
 * CreateCalendarItemProduce coroutine, which clears the old ones first. The play popup prefab is
 * also held here for CalendarItemUIController.
 */
using Assets.Script.DataAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CalendarUIController : MonoBehaviour, IObservVisual {
    #region 屬性
    private PlayerDataDAO playerDAO;    
    private List<CalendarItemUIController> itemControllerList;

    //UI控制器
    public TweenSilderController tweenSilder;
    public CalendarUI calendarUI;
    public Transform itemRoot;
    public GameObject calendarItem;
    public GameObject calendarPlayItem;
    #endregion


    #region Unity生命週期
    private void Awake() {
        playerDAO =
            DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;

        itemControllerList = new List<CalendarItemUIController>();
    }

    private void Start() {
        // Registration in Start is paired with removal in OnDestroy, so the DAO stops notifying
        // this screen once it is destroyed.
        playerDAO.RegistObserver(this);
        Init();
    }

    private void OnDestroy() {        
        playerDAO.RemoveRegister(this);
    }
    #endregion

    #region 方法
    public void Init() {        
        StartCoroutine(CreateCalendarItemProduce());
        RefreshUI();        
    }

    /// <summary>
    /// 刪除itemRoot中所有CalendarItem
    /// </summary>
    public void ClearAll() {
        foreach (Transform child in itemRoot) {
            // Destroy is deferred until later in the frame, while the controller list is emptied
            // at once, so SetSilderPage never counts old pages.
            Destroy(child.gameObject);
        }

        itemControllerList.Clear();
    }

    /// <summary>
    /// 建立三個月份的月曆並放置於滑動器
    /// </summary>
    public IEnumerator CreateCalendarItemProduce() {
        ClearAll();
        CreateCalendarItem();
        yield return new WaitForEndOfFrame();
        MoveObjEvent(); 
    }

    private void CreateCalendarItem() {
        //取 Server月份
        ServerTimeDAO serverTimeDAO = DAOFactory.GetProxyDAO(
            ProxyDAOType.ServerTime) as ServerTimeDAO;
        int curMonth = serverTimeDAO.GetTime().Month;

        for(int i = 0,monthCount = 3; i < monthCount; i++) {
            List<MonthlyEventData> dataList =
                LoadMonthDataList((curMonth - i + 11) % 12 + 1);

            //若該月沒有月曆資訊不做
            if (dataList.Count <= 0)
                continue;

            GameObject obj = Instantiate(calendarItem) as GameObject;
            CalendarItemUIController controller =
            obj.GetComponent<CalendarItemUIController>();
            controller.Init(dataList);            
            itemControllerList.Add(controller);

            GameObjectTool.SetGameObjetTransform(obj.transform, itemRoot);            
        }        
        // Positions are set after all pages exist because each position depends on the final
        // count.
        SetSilderPage();        
    }

    /// <summary>
    /// 給定月份取得該月曆的資料list
    /// </summary>
    /// <param name="month"></param>
    /// <returns></returns>
    private List<MonthlyEventData> LoadMonthDataList(int month) {        
        CalendarDAO calendarDAO = DAOFactory.GetDAO(
            DAOType.Calendar) as CalendarDAO;
       
        List<MonthlyEventData> monthDataList = 
            calendarDAO.FindMonthEventDataByMonth(month);
        return monthDataList;
    }        

    /// <summary>
    /// 轉移月曆到雷達範圍內
    /// </summary>
    private void MoveObjEvent() {
    }


    /// <summary>
    /// 刷新月曆UI
    /// </summary>
    private void RefreshUI() {
        StaticMessagePatternDAO messageDAO = DAOFactory.GetDAO(
            DAOType.MessagePattern) as StaticMessagePatternDAO;
        //門票訊息
        //原文"剩餘門票數量:{0}"
        string ticketStr = string.Format(messageDAO.FindMessagePattern(404)
            , playerDAO.PlayerData.MissionTicket);
        calendarUI.SetTicketNumber(ticketStr);
        
        calendarUI.SetMessageLabel(messageDAO.FindMessagePattern(405));        
    }



    /// <summary>
    /// 設定滑動元件的數值，以確立有那幾頁可以換
    /// </summary>
    private void SetSilderPage() {
        int count = itemControllerList.Count;
        for (int i = 0; i < count; i++) {
            // Page i sits at x = 720 * (count - 1 - i). With three pages, the current month is at
            // 1440, the previous month at 720 and the oldest at 0.
            GameObject itemCartorObj = itemControllerList[i].gameObject;
            itemCartorObj.transform.localPosition
                = new Vector3(720f * (count - 1 - i), 0, 0);
        }

        // The slider gets the page count, the 720 spacing and count - 1, which in this layout is
        // the current month's page counted from x = 0.
        tweenSilder.SetPages(count, 720, count - 1);
    }
    #endregion

    #region 觀察者函式
    /// <summary>
    /// Called by the player DAO as an observer; it redraws only the ticket count and the message
    /// label.
    /// </summary>
    public void UpdataVisual() {
        RefreshUI();
    }
    #endregion
}
