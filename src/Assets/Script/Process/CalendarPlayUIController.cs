/*
 * Drives the popup for a single calendar mission. Init looks up the mission's calendar record and
 * shows either the unplayed view or the played view with score, outfit and background. The content
 * text is split on a "<pre>" marker; the unplayed view shows the first piece and the played view
 * joins the first two. Starting the dress mission hides the calendar root; when the mission calls
 * back, RefreshDAO reloads outfit and calendar records, shows the root again and runs Init once
 * more so the view reflects the new record. Awake must run before Init because Init uses the
 * cached record DAO.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;

public class CalendarPlayUIController : MonoBehaviour {
    #region 財產

    private string[] calendarContent;
    private MonthlyEventData calendarData;
    private CalendarRecordData calendarRecord;
    private CalendarRecordDAO recordDAO;
    private StaticMessagePatternDAO messageDAO;
    private GameObject parentObj;

    #endregion

    #region 屬性

    //UI控制器
    public CalendarUnPlayUI unplayUI;
    public CalendarPlayedUI playedUI;

    //限定遊玩次數
    private int playLimit = 10;
    #endregion

    #region public method

        
    public void Init(MonthlyEventData data, GameObject parentRoot) {
        calendarData = data;
        // The record is cached here; OnClickDress, CountText and RefreshPlayedUI all read this
        // copy, so it reflects new plays only after Init runs again.
        calendarRecord = recordDAO.FindCalendarRecordData(data.mission_id);
        parentObj = parentRoot;
        string[] content = { "<pre>" };
        // Empty pieces are dropped, so content that starts with the marker still gives the text
        // after it at index 0.
        calendarContent = data.content.Split(content,
            StringSplitOptions.RemoveEmptyEntries);

        //原先play is false or true時的UI刷新
        if (HasPlayed()) {
            RefreshPlayedUI();
        } else {
            RefreshUnplayUI();
        }
    }
    #endregion

    #region Unity生命週期
    private void Awake() {
        recordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CalendarRecord) as CalendarRecordDAO;
        messageDAO = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
    }

    private void OnDestory() {
        calendarData = null;
        calendarRecord = null;
        recordDAO = null;
        messageDAO = null;
        parentObj = null;
    }    
    #endregion


    #region button_event

    /// <summary>
    /// Play is allowed with no record or while PlayCount is below playLimit. A PlayCount of 9
    /// leaves 1 play and passes; a PlayCount of 10 leaves 0 and the click does nothing.
    /// </summary>
    public void OnClickDress() {
        //如果記錄沒有或是剩餘遊玩次數大於1允許遊玩
        if (calendarRecord == null || playLimit - calendarRecord.PlayCount > 0) {

            OutfitMissionDAO dao =
                DAOFactory.GetDAO(DAOType.OutfitMission) as OutfitMissionDAO;

            CheckedDAO checkedDAO =
                DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;

            LoadOutfitMissionService service =
                new LoadOutfitMissionService(dao.Find(calendarData.mission_id), (data) =>
                {
                    // When the loaded mission calls back, RefreshDAO reloads the records and
                    // redraws this popup.
                    RefreshDAO();
                   
                });
            service.LoadTestroomAndMissionController();
            // The calendar entry is marked as checked right after mission loading starts, without
            // waiting for its callback.
            checkedDAO.CheckCalendar(calendarData.calendar_id);

            //當前頁面失效
            parentObj.SetActive(false);
        }
    }

    /// <summary>
    /// 點選參考其他玩家
    /// </summary>    
    public void OnClickReference() {    
        // Passes only the mission id, with no callback, so the service shows other players'
        // records for this mission.
        LoadOutfitMissionOthersRecordService service =
            new LoadOutfitMissionOthersRecordService(calendarData.mission_id, null);

        service.ShowOthersRecord();
    }        
    #endregion

    #region private method
    /// <summary>
    /// 切換為未遊玩的UI
    /// </summary>
    private void RefreshUnplayUI() {
        playedUI.SetObjActive(false);
        unplayUI.SetObjActive(true);

        unplayUI.SetDataLabel(DateText());
        unplayUI.SetTitleLable(calendarData.title);
        // Only the first content piece is shown before the mission is played.
        unplayUI.SetContentLabel(calendarContent[0]);  //原先play is false判斷後的式子
        unplayUI.SetCountLabel(CountText());    
    }


    /// <summary>
    /// 切換為已經遊玩的UI
    /// </summary>
    private void RefreshPlayedUI() {
        BackgroundDAO backgroundDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;
        OutfitMissionRecordDAO outfitRecordDAO =
            DAOFactory.GetProxyDAO(ProxyDAOType.OutfitMissionRecord) as OutfitMissionRecordDAO;

        // calendarRecord is not null here, since this view is chosen only when HasPlayed finds a
        // record with PlayCount above zero.
        OutfitMissionRecord record
            = outfitRecordDAO.FindRecord(calendarRecord.UseOutfitID);

        unplayUI.SetObjActive(false);
        playedUI.SetObjActive(true);
        
        playedUI.SetDataLabel(DateText());
        playedUI.SetTitleLable(calendarData.title);
        // The played view needs at least two content pieces after the split.
        playedUI.SetContentLabel(calendarContent[0] + calendarContent[1]);//原先play is true判斷後的式子
        playedUI.SetCountLabel(CountText());
        playedUI.SetScoreImage(ScoreSprite(calendarRecord.Appraisal));
        playedUI.SetModelDressing(record.clothList);
        playedUI.SetModelBackground(backgroundDAO.FindAssetBundleName(record.bg_id));
    }

    /// <summary>
    /// Queries the DAO again instead of using calendarRecord; both come from the same lookup made
    /// during Init, so they agree.
    /// </summary>
    private bool HasPlayed() {
        CalendarRecordData record = recordDAO.FindCalendarRecordData(calendarData.mission_id);

        return record != null && record.PlayCount > 0 ? true : false;
    }            


    private string DateText() {
        DateTime date = calendarData.date;
        //原文"{0}/{1}"
        string text = string.Format(messageDAO.FindMessagePattern(407),
            date.ToString("yyyy.MM.dd"), DateOfWeekService.DateOfWeekName(date));

        return text;
    }

    private string CountText() {
        // With no record the count stays 0, so the full limit of 10 is shown; a PlayCount of 3
        // shows 7 remaining.
        int count = 0;
        if (calendarRecord != null) {
            count = calendarRecord.PlayCount;
        }
        //原文 "剩餘遊玩次數 {0}/10"
        string text = string.Format(messageDAO.FindMessagePattern(411), playLimit - count);

        return text;
    }

    /// <summary>
    /// Maps an appraisal from 5 down to 1 to a sprite name; any other value gives an empty string.
    /// </summary>
    private string ScoreSprite(int score) {
        string spriteName = string.Empty;
        //原簡單暴力程式碼
        if (score == 5) {//S
            spriteName = "score_007";
        } else if (score == 4) {//A
            spriteName = "score_008";
        } else if (score == 3) {//B
            spriteName = "score_009";
        } else if (score == 2) {//C
            spriteName = "score_010";
        } else if (score == 1) {//D
            spriteName = "score_012";
        }
        return spriteName;
    }


    /// <summary>
    /// 刷新DAO 放於給定月份的月曆任務血跡完成後
    /// 
    /// 換裝上健後的bug修正函式
    /// </summary>
    private void RefreshDAO() {
        OutfitMissionRecordDAO outfitRecordDAO =
            DAOFactory.GetProxyDAO(ProxyDAOType.OutfitMissionRecord) as OutfitMissionRecordDAO;

        // Calendar records are requested only after the outfit records arrive, and the popup is
        // rebuilt only after both, so Init sees the new play count and outfit.
        outfitRecordDAO.RequestMainData((mission) =>
        {
            recordDAO.RequestMainData((calendar) =>
            {
                parentObj.SetActive(true);
                Init(calendarData, parentObj);
                // Unloads assets that are no longer referenced once the popup has been rebuilt.
                Resources.UnloadUnusedAssets();                
            });
        });             
    }
    #endregion
}
