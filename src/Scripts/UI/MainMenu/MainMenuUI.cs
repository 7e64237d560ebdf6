/*
 * Bottom menu bar that marks the current scene's tab and loads other scenes through LoadingPage.
 * The home button's behavior depends on a static menu state. Setting STATE fires OnStateChanged,
 * which calls RefreshMenu to pick the home button's look and the IMainMenuStrategy run on click.
 * Awake sets the state from the loaded scene, Start refreshes once, and OnDestroy unsubscribes.
 */
using UnityEngine;
using System;

public class MainMenuUI : MonoBehaviour
{
    public UISprite HomePageSprite;
    public UISprite DiaryPageSprite;
    public UISprite StoryPageSprite;
    public UISprite CityPageSprite;
    public UISprite DatingPageSprite;

    public Action SceneSwitchEvent;//切景首否關閉任何視窗

    /// <summary>
    /// Set to the latest instance in Awake.
    /// </summary>
    private static MainMenuUI ins;

    public static MainMenuUI Ins { get { return ins; } }

    /// <summary>
    /// Static, so the state outlives scene loads and can be set by code that holds no menu
    /// reference.
    /// </summary>
    private static MenuState state;
    public static MenuState STATE
    {
        get
        {
            return state;
        }
        set
        {
            state = value;
            if (OnStateChanged != null)
                OnStateChanged();
        }
    }

    public static Action OnStateChanged;

    private static IMainMenuStrategy HomePageStrategy;

    void OnDestroy()
    {
        HomePageSprite = null;
        DiaryPageSprite = null;
        CityPageSprite = null;
        StoryPageSprite = null;
        // Unsubscribing keeps the static event from calling RefreshMenu on a destroyed menu.
        OnStateChanged -= RefreshMenu;
        HomePageStrategy = null;

    }

    void Awake()
    {
        ins = this;

        string activeScene = Application.loadedLevelName;

        if (activeScene == "HomePage")
        {
            // STATE is set before RefreshMenu is subscribed, so this assignment does not refresh
            // this instance. Start calls RefreshMenu instead.
            STATE = MenuState.Nomarl;
        }
        else
        {
            STATE = MenuState.ReturnHome;
        }

        OnStateChanged += RefreshMenu;




        SwitchUIRootController uiRootSwitch = GameObject.FindObjectOfType<SwitchUIRootController>();
        // Fills SceneSwitchEvent only when nothing was assigned and a SwitchUIRootController
        // exists in the scene.
        if (SceneSwitchEvent == null && uiRootSwitch != null)
        {
            SceneSwitchEvent = uiRootSwitch.SwitchUIRoot;
        }
        UpdateTabStatus();
    }

    void Start()
    {

        RefreshMenu();
    }

    private void UpdateTabStatus()
    {
        // Gives the current scene's tab its b sprite. HomePage and any other scene leave every tab
        // unchanged.
        switch (Application.loadedLevelName)
        {
            case "TownPage":
                CityPageSprite.spriteName = "btn_019b";
                break;
            case "StoryPage":
                StoryPageSprite.spriteName = "btn_017b";
                break;
            case "DatingCarte":
                DatingPageSprite.spriteName = "btn_013b";
                break;
            case "Calendar":
                DiaryPageSprite.spriteName = "btn_015b";
                break;
        }

    }

    private void RefreshMenu()
    {
        HomeButtonUI modifyer = HomePageSprite.GetComponent<HomeButtonUI>();
        // Nomarl shows the cash look and opens the shop. ReturnHome and Return both show the back
        // look: ReturnHome goes home through a scene load and Return pops the return stack.
        switch (STATE)
        {
            case MenuState.Nomarl:
                modifyer.ChangeSprite(false);
                HomePageStrategy = new OpenCashPageStrategy();
                break;
            case MenuState.ReturnHome:
                modifyer.ChangeSprite(true);
                HomePageStrategy = new BackToHomePageStrategy();
                break;
            case MenuState.Return:
                modifyer.ChangeSprite(true);
                HomePageStrategy = new ReturnHomePageStrategy();
                break;
        }
    }

    public void OnHomePageClickEvent()
    {
        if (HomePageStrategy != null)
            HomePageStrategy.Execute();
    }

    public void OnStoryPageClickEvent()
    {
        LoadSceneAndClearReturn("StoryPage");
        TrackLog.Log("Kai==============================", "Story");

    }

    public void OnCityPageClickEvent()
    {
        LoadSceneAndClearReturn("TownPage");
        TrackLog.Log("Kai==============================", "City");

    }

    public void OnDiaryPageClickEvent()
    {
        LoadSceneAndClearReturn("Calendar");
        WWWTrackNet.Instance.goRequest(WWWModel.eventID_Dairy);
        TrackLog.Log("Kai==============================", "Diary");
    }

    public void OnDatingCartePageClickEvent()
    {
        LoadSceneAndClearReturn("DatingCarte");
        TrackLog.Log("Kai==============================", "DatingCartePage");
    }

    private void LoadSceneAndClearReturn(string sceneName)
    {
        // Clicking the tab of the scene that is already loaded does nothing.
        if (sceneName != Application.loadedLevelName) //不等於當前場景
        {
            VirtualMarketDisplayer.ChangeScene();
            SceneInfo.LoadNextScene = sceneName;
            Application.LoadLevel("LoadingPage");
            ReturnStacker.Clear();
        }
    }
}
