/*
 * Checks the home page a returning player reaches. Its labels and background follow the server's
 * player record, and its menu leads to the story loading page, the city hint, the notice panel and
 * a once-a-day tracking event. Each test signs in fresh and clears the daily date. Enter then
 * loads the player data and the achievement record before loading the HomePage scene.
 */
using UnityEngine;
using Xunit;

using static Game.Tests.Touch;

namespace Game.Tests;

// The home page as a signed-in player reaches it: the LoadingPage has loaded the player's data, the Login scene's
// GameSetting object (AssetBundleService) is kept across scenes.
public class HomePageTests
{
    readonly GameServer.Player player;

    public HomePageTests()
    {
        player = GameWorld.SignedIn();
        // Clearing the daily date makes the daily list come up as it does on the day's first
        // visit.
        ToDoListService.CleanDailyDate();
    }

    void Enter()
    {
        int loaded = 0;
        foreach (var type in new[] { ProxyDAOType.PlayerData, ProxyDAOType.AchievementRecord })
            DAOFactory.GetProxyDAO(type).RequestMainData(d => loaded++);
        // Both proxies must answer before the scene loads, and the counter reaches 2 only when
        // they have.
        Assert.True(HostLoop.RunUntil(() => loaded == 2, 100));
        Application.LoadLevel("HomePage");
        HostLoop.Frames(5);
    }

    [Fact]
    public void TheHomePageShowsTheServersCoinsAndItsStoryButtonGoesThroughTheLoadingPage()
    {
        player.GameCoins = 4321;
        player.eCurrency = 56;
        player.ThemeNow = 2;
        Enter();

        Assert.Equal("4321", Text("UIRoot/HomePage/HomePageUI/playerCoin"));
        Assert.Equal("56", Text("UIRoot/HomePage/HomePageUI/playereCurrency"));
        Assert.Equal("儲 值", Text("UIRoot/HomePage/MainMenu/HomePageSprite/label"));
        // The background texture arrives after the scene is built, so it is awaited before its
        // name is read.
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("UIRoot/HomePage/HomePageUI/Background").GetComponent<UITexture>().mainTexture != null, 30));
        Assert.Equal("bg_player_2", GameObject.Find("UIRoot/HomePage/HomePageUI/Background").GetComponent<UITexture>().mainTexture.name);

        UICamera.Notify(GameObject.Find("UIRoot/HomePage/MainMenu/StoryPageSprite"), "OnClick", null);
        HostLoop.Frames(2);
        // The story button loads LoadingPage with StoryPage as the next scene, and the home UI is
        // gone.
        Assert.Equal("LoadingPage", Application.loadedLevelName);
        Assert.Equal("StoryPage", SceneInfo.LoadNextScene);
        Assert.Null(GameObject.Find("UIRoot"));
    }

    [Fact]
    public void TheHomePageFollowsThePlayersDataAndTheDailyListThenThePhone()
    {
        player.LoveEnergy = 600;
        Enter();
        // 600 love energy lights the city hint but not the story one.
        Assert.NotNull(GameObject.Find("UIRoot/HomePage/MainMenu/MenuNotifier/CityPageHint/hint"));
        Assert.Null(GameObject.Find("UIRoot/HomePage/MainMenu/MenuNotifier/StoryPageHint/hint"));

        player.GameCoins = 77;
        ReLoadDAOService.ReLoadDAO(ProxyDAOType.PlayerData, null);
        // Reloading the player data updates the shown coins in place, without entering the page
        // again.
        Assert.True(HostLoop.RunUntil(() => Text("UIRoot/HomePage/HomePageUI/playerCoin") == "77", 100));

        GameObject.Find("ToDoListPanel(Clone)").SendMessage("OnCloseClick");
        HostLoop.Frame();
        Assert.Null(GameObject.Find("ToDoListPanel(Clone)"));
        // Once the daily list is closed, the phone shows a character.
        Assert.NotEqual("", GameObject.Find("UIRoot/PhoneRoot(Clone)/CharacterLabel").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ATappedNoticeOpensItsPageBackGoesToTheListAndExitClosesThePanel()
    {
        Enter();
        Tap("UIRoot/HomePage/Notice/mascotUI");
        // The grid's second notice opens its page and hides the list.
        Tap(Find("NoticePanel(Clone)/mainUI/grid").transform.GetChild(1).gameObject);
        Assert.Equal("時尚對決「冬日派對」開跑！", Text("NoticePanel(Clone)/subUI/text"));
        Assert.Null(GameObject.Find("NoticePanel(Clone)/mainUI"));
        Tap("NoticePanel(Clone)/subUI/Back");
        Assert.NotNull(GameObject.Find("NoticePanel(Clone)/mainUI"));
        Tap("NoticePanel(Clone)/Exit");
        Assert.Null(GameObject.Find("NoticePanel(Clone)"));
    }

    [Fact]
    public void TheDiaryTabLogsItsEventToTheTrackingServerOnceADay()
    {
        var events = GameWorld.Server.World.TrackEvents;
        int before = events.Count;
        Enter();
        UICamera.Notify(GameObject.Find("UIRoot/HomePage/MainMenu/DiaryPageSprite"), "OnClick", null);
        // The diary tap sends exactly one tracking event, carrying this player's id and the event
        // code.
        Assert.True(HostLoop.RunUntil(() => events.Count > before, 30));
        Assert.Equal(new[] { (player.Id, "PL_GS102000T1") }, events.Skip(before).Select(e => (e.PlayerId, e.EventId)));

        Enter();
        UICamera.Notify(GameObject.Find("UIRoot/HomePage/MainMenu/DiaryPageSprite"), "OnClick", null);
        // The second visit waits 30 frames, yet no event follows, because the event is logged once
        // a day.
        HostLoop.Frames(30);
        Assert.Equal(before + 1, events.Count);
    }
}
