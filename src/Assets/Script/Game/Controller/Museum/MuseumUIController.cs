/*
 * Handles the buttons of the MuseumUI screen. Exit runs DestroyEvent and destroys the screen; the
 * last-week, previous-winner, theme, calendar and story buttons each open a ranking view, the
 * previous-winner one only after GetVogueWinnerAPI succeeds. Menus are prefabs instantiated by
 * LoadMenu; previous-winner and theme register a DestroySelfRStrategy with ReturnStacker so going
 * back destroys the menu and runs a callback, while calendar and story menus are returned for the
 * caller to manage.
 */
using UnityEngine;
using System;
using PL.Network;

/// <summary>
/// 名人堂: 離開、上週排行、歷屆冠軍、故事、日記與主題排行選單
/// </summary>
public class MuseumUIController
{
    private MuseumUI museumUI;
    public Action DestroyEvent;

    public MuseumUIController(MuseumUI ui)
    {
        museumUI = ui;
    }

    ~MuseumUIController()
    {
        museumUI = null;
        DestroyEvent = null;
    }

    public void ClickExitEvent()
    {
        // Listeners run first, while museumUI still refers to the screen.
        if (DestroyEvent != null)
            DestroyEvent();

        UnityEngine.Object.Destroy(museumUI.gameObject);
    }

    public void ClickLastWeekEvent(int vogueID)
    {
        // The screen's onFinish is handed to the ranking service as its callback.
        RequestRankingService service = new RequestRankingService(museumUI.onFinish);
        service.LoadVogueRanking(vogueID);
    }

    public void ClickPreviousEvent()
    {
        GetVogueWinnerAPI request = new GetVogueWinnerAPI(new GetVogueWinnerAPI.Send());
        request.onSuccess = delegate(GetVogueWinnerAPI.Response data)
        {
            GameObject obj = LoadMenu("LoaderVogueMenuUI");
            LoaderVogueMenuUI menu = obj.GetComponent<LoaderVogueMenuUI>();
            menu.SetData(data.allData);
            menu.CreateUI();
            // Pairs destroying this menu with museumUI.onFinish for the back action.
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj, museumUI.onFinish));
        };
        APINetworkService.RequestProcedual(request);
    }

    public void ClickThemeEvent()
    {
        GameObject obj = LoadRankingMenu(RankingMenuType.Theme);
        // Back from the theme menu reactivates the museum screen.
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj, () => museumUI.gameObject.SetActive(true)));
    }

    public GameObject ClickCalendarEvent()
    {
        // Unlike the theme menu, no return strategy is added here; the caller gets the menu object
        // to handle itself.
        return LoadRankingMenu(RankingMenuType.Calendar);
    }

    public GameObject ClickStoryEvent()
    {
        return LoadRankingMenu(RankingMenuType.Story);
    }

    private GameObject LoadRankingMenu(RankingMenuType type)
    {
        GameObject obj = LoadMenu("LoaderRankingMenuUI");
        LoaderRankingMenuUI menu = obj.GetComponent<LoaderRankingMenuUI>();
        menu.SetRankingMenuType(type);
        menu.CreateUI();
        return obj;
    }

    private GameObject LoadMenu(string name)
    {
        // Prefab path is the museum folder plus the menu name, e.g. "LoaderRankingMenuUI".
        return UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.MuseumPrefab + name)) as GameObject;
    }
}
