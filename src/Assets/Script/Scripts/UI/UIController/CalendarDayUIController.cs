/*
 * Drives one day cell of a monthly calendar. Init stores the day's event data and click callback,
 * then either fills the cell from that mission's play record or shows it locked, depending on
 * whether the server date has reached the day. The component registers with the calendar record
 * DAO in Start and unregisters in OnDestroy, so UpdataVisual re-renders the cell when records
 * change. Both DAOs are looked up in Awake and used by every later method.
 */
using PL;
using UnityEngine;
using System;

public class CalendarDayUIController : MonoBehaviour, IObservVisual
{
    //行事曆物件
    private MonthlyEventData calendarData;

    //歷史記錄DAO
    private CalendarRecordDAO calendarRecordDAO;

    //伺服器時間DAO
    private ServerTimeDAO serverTimeDAO;

    private Action<MonthlyEventData> onClickEvent;

    public CalendarDayUI calendarDayUI;

    //獲得是否有初始化
    public bool HasInit
    {
        // Becomes true once Init stores non-null data; it guards clicks and observer updates that
        // arrive before Init.
        get { return calendarData != null ? true : false; }
    }

    //初始化
    private void Awake()
    {
        calendarRecordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CalendarRecord) as CalendarRecordDAO;
        serverTimeDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ServerTime) as ServerTimeDAO;
    }

    private void Start()
    {
        calendarRecordDAO.RegistObserver(this);
    }

    private void OnDestroy()
    {
        calendarRecordDAO.RemoveRegister(this);
    }

    //設定行事曆資料
    public void Init(MonthlyEventData data, Action<MonthlyEventData> clickEvent)
    {
        calendarData = data;
        onClickEvent = clickEvent;

        // Days the server date has not reached are shown locked instead of filled.
        if (CheckMissionOpened())
        {
            RefreshUI();
        }
        else
        {
            DisableUI();
        }
    }

    //當按下按鈕事件
    public void OnClickEvent()
    {
        // Clicks on uninitialised or locked days are ignored, so the callback only receives data
        // for opened days.
        if (!HasInit || !CheckMissionOpened())
            return;

        if (onClickEvent != null)
            onClickEvent(calendarData);
    }

    //觀察者更新事件
    public void UpdataVisual()
    {
        if (!HasInit || !CheckMissionOpened())
            return;

        //更新UI
        RefreshUI();
    }

    //刷新UI
    private void RefreshUI()
    {
        // A null record means the mission has no play history; it gives a coloured title and no
        // score sprite, and it hides the mask.
        CalendarRecordData record = calendarRecordDAO.FindCalendarRecordData(calendarData.mission_id);

        calendarDayUI.SetDateLabel(calendarData.date.Day, DateLabelColor());
        calendarDayUI.SetTitelLabel(calendarData.title, TitleLabelColor(record));
        calendarDayUI.SetScoreSprite(AppraisalSprite(record));
        calendarDayUI.SetOutLineObjActive(OutLineActive());
        calendarDayUI.SetMaskObjActive(record != null);
    }

    //停用UI
    private void DisableUI()
    {
        calendarDayUI.SetDateLabel(calendarData.date.Day, DateLabelColor());
        calendarDayUI.SetScoreSprite(string.Empty);
        calendarDayUI.SetOutLineObjActive(false);
        calendarDayUI.SetMaskObjActive(false);

        // A locked special event keeps its title in the special colour, while any other type shows
        // a blank title.
        if (calendarData.calendar_type == MonthlyEventType.Special)
        {
            calendarDayUI.SetTitelLabel(calendarData.title, new Color32(204, 90, 149, 255));
        }
        else
        {
            calendarDayUI.SetTitelLabel(string.Empty, Color.black);
        }
    }

    //依照日期取得日期標籤顏色
    private Color32 DateLabelColor()
    {
        Color32 color = Color.black;
        // Per the checks below, 0 is treated as Sunday and 6 as Saturday; every other value gets
        // the weekday colour.
        int day = DateOfWeekService.DateOfWeekNumber(calendarData.date);

        if (day == 0)       //周日 178 68 68
            color = new Color32(178, 68, 68, 255);
        else if (day == 6)  //周六 91 117 149
            color = new Color32(91, 117, 149, 255);
        else                //周一至周五 148 81 68
            color = new Color32(148, 81, 68, 255);

        return color;
    }

    //依歷史紀錄取得標題顏色
    private Color32 TitleLabelColor(CalendarRecordData record)
    {
        Color32 color = Color.black;

        // Any day with a record gets a grey title whatever its type; a type other than Normal or
        // Special with no record stays black.
        if (record == null)
        {
            switch (calendarData.calendar_type)
            {
                case MonthlyEventType.Normal:  //專題記錄 52 154 207
                    color = new Color32(52, 154, 207, 255);
                    break;
                case MonthlyEventType.Special: //特別任務記錄 204 90 149
                    color = new Color32(204, 90, 149, 255);
                    break;
            }
        }
        else
        {
            color = new Color32(168, 168, 168, 255);
        }

        return color;
    }

    //依歷史記錄取得評分精靈
    private string AppraisalSprite(CalendarRecordData record)
    {
        string imageName = string.Empty;

        // A record with zero plays also shows no score.
        if (record == null || record.PlayCount == 0)
        {
            return imageName;
        }

        // Appraisal 5 down to 1 picks a sprite name; any other value leaves the empty string.
        if (record.Appraisal == 5)
            imageName = "score_001";
        else if (record.Appraisal == 4)
            imageName = "score_002";
        else if (record.Appraisal == 3)
            imageName = "score_003";
        else if (record.Appraisal == 2)
            imageName = "score_004";
        else if (record.Appraisal == 1)
            imageName = "score_006";

        return imageName;
    }

    //依照日期取得外框光暈
    private bool OutLineActive()
    {
        // Comparing short date strings ignores time of day, so the outline shows only on the
        // server's current date.
        return serverTimeDAO.GetTime().ToShortDateString() == calendarData.date.ToShortDateString();
    }

    //任務是否被開啟
    private bool CheckMissionOpened()
    {
        // Outside the event's month, whole dates are compared: a server date in the next month
        // opens an event on the 28th. Within the same month, day numbers decide: server day 15
        // leaves day 16 locked.
        if (serverTimeDAO.GetTime().Month != calendarData.date.Month || serverTimeDAO.GetTime().Year != calendarData.date.Year)
            return serverTimeDAO.GetTime().Date > calendarData.date.Date;

        return serverTimeDAO.GetTime().Day >= calendarData.date.Day;
    }

}
