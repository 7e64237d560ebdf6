/*
 * Fills the ranking menu's grid with one prefab entry per past challenge, choosing the data source
 * from the menu type set on the attached UI. Each builder queries the DAOs, filters and orders the
 * records, then passes each surviving item to CreateObj, CreateBigObj or CreatePlaceObj along with
 * a running count. In all builders, more than maxCount entries triggers the UI's Rearrang. The
 * Story and Calendar builders also hide the scene object named "Arrow" when the list fits, and set
 * the menu title. Each entry gets the UI's onClilk handler, so clicks go back to the owning menu.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class LoaderRankingMenuUIController
{
    /// <summary>
    /// With 6 or more entries the list is rearranged; with 0 to 5 it is not, and Story and Calendar
    /// hide the arrow instead.
    /// </summary>
    private const int maxCount = 5;

    private LoaderRankingMenuUI loaderRankingMenuUI;
    public LoaderRankingMenuUIController(LoaderRankingMenuUI ui)
    {
        loaderRankingMenuUI = ui;
    }

    /// <summary>
    /// Any other menuType value builds nothing and leaves the grid empty.
    /// </summary>
    public void CreateUI()
    {
        if (loaderRankingMenuUI.menuType == RankingMenuType.Story)
        {
            Story();
        }
        else if (loaderRankingMenuUI.menuType == RankingMenuType.Calendar)
        {
            Calendar();
        }
        else if (loaderRankingMenuUI.menuType == RankingMenuType.Theme)
        {
            Theme();
        }
        else if (loaderRankingMenuUI.menuType == RankingMenuType.Theme_S)
        {
            Theme_S();
        }
    }

    #region 舊有挑戰
    /// <summary>
    /// Lists each Testroom chapter the player has a score record for, highest chapter ID first,
    /// with the title and content of its talk stage.
    /// </summary>
    private void Story()
    {
        ChapterRecordDAO dao = (ChapterRecordDAO)DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord);
        StoryOutfitMissionDAO osDAO = (StoryOutfitMissionDAO)DAOFactory.GetDAO(DAOType.StoryOutfitMission);
        TalkStageDAO talkDAO = (TalkStageDAO)DAOFactory.GetDAO(DAOType.TalkStage);

        //尋找玩家通過的關卡
        List<ChapterRecordData> records = dao.GetAllScoreRecord();
        List<StoryOutfitMission> outfitMisssions = new List<StoryOutfitMission>();
        foreach (ChapterRecordData record in records)
        {
            StoryOutfitMission outfitMisssion = osDAO.FindOutfitMissionByChapterID(record.chapterID);
            if (outfitMisssion.Type == ChapterType.Testroom)
            {
                outfitMisssions.Add(outfitMisssion);
            }
        }
        // Highest ChapterID first: chapters 3, 12 and 7 are shown as 12, 7, 3.
        outfitMisssions = outfitMisssions.OrderByDescending(e => e.ChapterID).ToList();
        
        int count = 0;
        foreach (StoryOutfitMission mission in outfitMisssions)
        {
            TalkStage stage = talkDAO.FindTalkStage(mission.TalkID);
            // A mission without a talk stage is skipped and does not advance count, so count
            // equals the number of entries actually created.
            if (stage != null)
            {
                CreateObj(mission.MissionID, stage.Title, stage.Content, count);
                count++;
            }
        }

        if (count > maxCount)
        {
            loaderRankingMenuUI.Rearrang();
        }
        else
        {
            // GameObject.Find only returns active objects, so an active object named "Arrow" must
            // be in the scene here or obj is null.
            GameObject obj = GameObject.Find("Arrow");
            obj.SetActive(false);
        }

        loaderRankingMenuUI.SetTitle("故事排行榜");
    }

    /// <summary>
    /// Uses the same filtering and ordering as Story, but each entry uses the larger OutfitEvent_B
    /// prefab with the outfit mission's own title and description. It sets no menu title and does
    /// not hide the arrow.
    /// </summary>
    private void Story_B()
    {
        ChapterRecordDAO dao = (ChapterRecordDAO)DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord);
        StoryOutfitMissionDAO osDAO = (StoryOutfitMissionDAO)DAOFactory.GetDAO(DAOType.StoryOutfitMission);
        OutfitMissionDAO mlDAO = (OutfitMissionDAO)DAOFactory.GetDAO(DAOType.OutfitMission);

        //尋找玩家通過的關卡
        List<ChapterRecordData> records = dao.GetAllScoreRecord();
        List<StoryOutfitMission> outfitMisssions = new List<StoryOutfitMission>();
        foreach (ChapterRecordData record in records)
        {
            StoryOutfitMission outfitMisssion = osDAO.FindOutfitMissionByChapterID(record.chapterID);
            if (outfitMisssion.Type == ChapterType.Testroom)
            {
                outfitMisssions.Add(outfitMisssion);
            }
        }
        outfitMisssions = outfitMisssions.OrderByDescending(e => e.ChapterID).ToList();

         int count = 0;
        foreach (StoryOutfitMission mission in outfitMisssions)
        {
            OutfitMission ml = mlDAO.Find(mission.MissionID);
            if (ml != null)
            {
                CreateBigObj(ml.missionID, ml.title, ml.description, count);
                count++;
            }
        }

        if (count > maxCount)
        {
            loaderRankingMenuUI.Rearrang();
        }
    }
    #endregion

    /// <summary>
    /// Adds one place entry per player town whose building ID matches an outfit-type TownBuilding,
    /// in the order the town list is returned. Towns with other building types are skipped.
    /// </summary>
    private void Theme()
    {
        PlayerTownDAO ptDAO = (PlayerTownDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerTown);
        TownBuildingDAO buildDAO = (TownBuildingDAO)DAOFactory.GetDAO(DAOType.TownBuilding);
        List<TownBuilding> builds = buildDAO.FindTownBuildingListByType(TownBuildingType.OutfitBuilding);

        List<PlayerTown> towns = ptDAO.GetPlayerTownList();
        
        int count = 0;
        foreach (PlayerTown town in towns)
        {
            // The town is copied into a local so the Find lambda uses this iteration's town.
            PlayerTown data = town;
            TownBuilding build = builds.Find(e => e.TownBuildingID.Equals(data.BuildingID));
            if (build != null)
            {
                CreatePlaceObj(build.TownBuildingID, build.Name, count);
                count++;
            }

        }
        
        if (count > maxCount)
        {
            loaderRankingMenuUI.Rearrang();
        }
    }

    /// <summary>
    /// Lists played calendar events dated before the cut-off computed below, newest first, showing
    /// the date as "MM/dd" and the event title.
    /// </summary>
    private void Calendar()
    {        
        CalendarRecordDAO recordDAO = (CalendarRecordDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CalendarRecord);
        CalendarDAO dao = (CalendarDAO)DAOFactory.GetDAO(DAOType.Calendar);

        List<CalendarRecordData> records = recordDAO.FindPlayedRecordList();
        
        List<MonthlyEventData> alleventDatas = new List<MonthlyEventData>();
        int count = 0;

        ServerTimeDAO serverDao = (ServerTimeDAO)DAOFactory.GetProxyDAO(ProxyDAOType.ServerTime);
        DateTime week = serverDao.GetTime();
        // Steps back DayOfWeek + 1 days from the server time and keeps its time of day. On a
        // Wednesday (DayOfWeek 3) that is 4 days back, the Saturday before; on a Sunday (0) it is
        // 1 day back.
        DateTime sunday = week.AddDays(-(int) serverDao.GetTime().DayOfWeek -1);
        foreach (CalendarRecordData record in records)
        {
            MonthlyEventData eventData = dao.FindEventByMission(record.MissionID);
            if (eventData != null)
            {
                // Events at or after the cut-off are left out. Both values are full DateTime
                // values, so time of day takes part in the comparison.
                if (eventData.date >= sunday)
                    continue;
                
                alleventDatas.Add(eventData);
            }
                
        }

        // Sorting happens after filtering, so count below matches the entries created.
        alleventDatas = alleventDatas.OrderByDescending(e => e.date).ToList();
        

        foreach (var eventData in alleventDatas)
        {
            CreateObj(eventData.mission_id, eventData.date.ToString("MM/dd"), eventData.title, count);
            count++;
        }

        if (count > maxCount)
        {
            loaderRankingMenuUI.Rearrang();
        }
        else
        {
            GameObject obj = GameObject.Find("Arrow");
            obj.SetActive(false);
        }

        loaderRankingMenuUI.SetTitle("日記排行榜");
    }

    /// <summary>
    /// Lists the outfit places of the UI's BuildingID that have a mission record, in the DAO's
    /// order, with an empty title and the place name as contents.
    /// </summary>
    private void Theme_S()
    {
        ThemeOutfitPlaceDAO placeDAO = (ThemeOutfitPlaceDAO)DAOFactory.GetDAO(DAOType.ThemeOutfitPlace);
        OutfitMissionRecordDAO recordDAO = (OutfitMissionRecordDAO) DAOFactory.GetProxyDAO(ProxyDAOType.OutfitMissionRecord);
        List<ThemeOutfitPlace> places = placeDAO.SearchOutfitPlaceByBuildingID(loaderRankingMenuUI.BuildingID);
        int count = 0;
        foreach (ThemeOutfitPlace place in places)
        {
            bool record = recordDAO.HasFindRecordsByMission(place.MissionID);
            if (record)
            {
                CreateObj(place.MissionID, string.Empty, place.Name, count);
                count++;
            }
            
        }

        if (count > maxCount)
        {
            loaderRankingMenuUI.Rearrang();
        }
    }

    /// <summary>
    /// Builds a PlaceEvent entry under the grid and names it after the count as a string, for
    /// example "0", "1".
    /// </summary>
    private void CreatePlaceObj(int id, string title, int count)
    {
        GameObject eObj = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.MuseumPrefab + "PlaceEvent")) as GameObject;
        // Setting transform.parent keeps the world transform and can change local scale, which is
        // why the scale is reset to Vector3.one afterwards.
        eObj.transform.parent = loaderRankingMenuUI.grid.gameObject.transform;
        eObj.transform.localScale = Vector3.one;

        PlaceEventUI eUI = eObj.GetComponent<PlaceEventUI>();
        eUI.SetPlaceID(id);
        eUI.OnClick = loaderRankingMenuUI.onClilk;
        eUI.SetTitle(title);

        eObj.name = string.Empty + count;
    }

    /// <summary>
    /// Set up the same way as CreatePlaceObj but with the OutfitEvent_B prefab; count is not used
    /// here.
    /// </summary>
    private void CreateBigObj(int id, string title, string contents, int count)
    {
        GameObject eObj = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.MuseumPrefab + "OutfitEvent_B")) as GameObject;
        eObj.transform.parent = loaderRankingMenuUI.grid.gameObject.transform;
        eObj.transform.localScale = Vector3.one;

        MuseumOutfitEventUI eUI = eObj.GetComponent<MuseumOutfitEventUI>();
        eUI.SetMissionID(id);
        eUI.OnClick = loaderRankingMenuUI.onClilk;
        eUI.SetTitle(title);
        eUI.SetContents(contents);
    }

    /// <summary>
    /// Small OutfitEvent_S entry used by Story, Calendar and Theme_S. The title may be empty, as
    /// Theme_S passes string.Empty.
    /// </summary>
    private void CreateObj(int id,string title , string contents,  int count)
    {
        GameObject eObj = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.MuseumPrefab + "OutfitEvent_S")) as GameObject;
        eObj.transform.parent = loaderRankingMenuUI.grid.gameObject.transform;
        eObj.transform.localScale = Vector3.one;

        MuseumOutfitEventUI eUI = eObj.GetComponent<MuseumOutfitEventUI>();
        eUI.SetMissionID(id);
        eUI.OnClick = loaderRankingMenuUI.onClilk;
        eUI.SetTitle(title);
        eUI.SetContents(contents);
    }

    /// <summary>
    /// The finalizer only drops the reference to the UI.
    /// </summary>
    ~LoaderRankingMenuUIController()
    {
        loaderRankingMenuUI = null;
    }
}
