/*
 * Drives the town scene through simulated taps and checks what the UI shows against the in-process
 * server's World. The constructor pins the server clock to Now and signs a player in. Each test
 * then enters the town through the loading scene, opens a building by its slot, and walks its
 * panels with the Touch helpers while HostLoop advances frames. Assertions read both UI labels and
 * server-side state such as vogue entries, mission records and currency. Changes that touch
 * several World fields at once are made under lock(World). Dispose undoes the clock and the back
 * stack so one test's navigation does not carry into the next.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The town (TownPage): the player's buildings, the theme outfit places (building 1), the vogue hall (building 4: joining,
// re-dressing, appraising, ranks) and the museum (building 3). The server's clock stands inside vogue 2 (冬日派對, to
// 2026-12-13); vogue 1 ended on 11-29 and 小美 won it. The seeded players 小美, 小雪, 小安, 小晴 are vogue 2's entrants.
public class TownTests : IDisposable
{
    /// <summary>
    /// Root name of the instantiated vogue hall; the hall paths below are relative to it, and
    /// "(Clone)" is the suffix Unity gives instantiated prefabs.
    /// </summary>
    const string Hall = "VogueUIRoot(Clone)";
    /// <summary>
    /// Appraise times are set relative to this instant, so countdown labels come out predictable.
    /// </summary>
    static readonly DateTime Now = new DateTime(2026, 12, 10, 12, 0, 0);
    readonly GameServer.Player player;

    /// <summary>
    /// One shared server world for every test, which is why the constructor and Dispose set and
    /// unset its clock.
    /// </summary>
    static GameServer.World World { get { return GameWorld.Server.World; } }

    public TownTests()
    {
        // The clock is fixed before sign-in, so the test and the server compare against the same
        // instant.
        World.FixedNow = Now;
        player = GameWorld.SignedIn();
    }

    // The buildings and menus leave their back steps on ReturnStacker.
    public void Dispose()
    {
        // Unsetting the fixed time keeps other tests from being pinned to Now.
        World.FixedNow = null;
        ReturnStacker.Clear();
    }

    /// <summary>
    /// Goes through LoadingPage each time; a test calls it again after changing server state so the
    /// town re-reads that state.
    /// </summary>
    static void Enter() { Touch.Enter("TownPage"); }

    /// <summary>
    /// The slot number is the building's id; slot 0 exists but is hidden, as the first test checks.
    /// </summary>
    static void Building(int slot) { Tap("UIRoot/Town/Buildings(Clone)/Slot" + slot); }

    /// <summary>
    /// The main menu's home sprite is the back step used everywhere: it closes the open panel and
    /// reactivates what it covered.
    /// </summary>
    static void Back() { Tap("UIRoot/MainMenu/HomePageSprite"); }

    static T Wait<T>() where T : Component
    {
        // Polls up to 200 loop iterations; the type name is the failure message, so a timeout
        // names the missing UI.
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<T>() != null, 200), typeof(T).Name);
        return Object.FindObjectOfType<T>();
    }

    static string[] Labels<T>(Func<T, UILabel> label) where T : Component
    {
        // One chosen label's text per live component of type T, for example the name label of each
        // mall shop.
        return Object.FindObjectsOfType<T>().Select(c => label(c).text).ToArray();
    }

    /// <summary>
    /// Waits for the rank panel and reads its names in list order; the hall's last-week view and
    /// the museum both open this same panel.
    /// </summary>
    static string[] RankNames() { return Wait<MuseumRankUI>().playerNameList.Select(l => l.text).ToArray(); }

    // The three best players of a mission, as the server ranks them (best score each, highest first).
    static string[] Top(int mission)
    {
        // Locked because World is shared with the server. Example: A with scores 30 and 50, B with
        // 45 and C with 50 give maxima A 50, C 50, B 45. The tie goes to the lower player id, so
        // if A's id is lower the result is A, C, B.
        lock (World)
            return World.MissionRecords.Where(m => m.MissionId == mission).GroupBy(m => m.PlayerId)
                .OrderByDescending(g => g.Max(m => m.Score)).ThenBy(g => g.Key).Take(3).Select(g => World.Find(g.Key).Name).ToArray();
    }

    // The places of the outfit building, in their order.
    static List<OutfitPlaceDisplayer> Places()
    {
        // Hierarchy order under the grid, so index 0 is the building's first place.
        return Object.FindObjectOfType<ThemeOutfitBuildingManager>().Grid.GetComponentsInChildren<OutfitPlaceDisplayer>().ToList();
    }

    /// <summary>
    /// Calls the save handler directly, ending the dressing room with whatever is worn at that
    /// moment.
    /// </summary>
    static void SaveTestroom() { Object.FindObjectOfType<TestroomLocalUI>().OnClickSave(); }

    [Fact]
    public void TheBarsCityButtonShowsTheFiveBuildingsAndTheStoreAndTheMallOpenTheShops()
    {
        bool loaded = false;
        // HomePage is loaded directly below, skipping LoadingPage, so the main data must be
        // requested and received first.
        DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData).RequestMainData(d => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 100));
        Application.LoadLevel("HomePage");
        HostLoop.Frames(5);
        Tap("UIRoot/HomePage/MainMenu/CityPageSprite");
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "TownPage", 600));
        HostLoop.Frames(5);

        BuildingSlotsController slots = Object.FindObjectOfType<BuildingSlotsController>();
        Assert.False(slots.DisplayerList[0].gameObject.activeSelf);
        // Each entry's text is its building id followed by its name label; entries 1 to 5 are the
        // visible buildings.
        Assert.Equal(new[] { "1 服裝局", "2 風尚服飾", "3 名人堂", "4 時尚對決", "5 百貨商場" },
            slots.DisplayerList.Skip(1).Select(d => d.BuildingID + " " + d.NameLabel.text));
        Assert.Equal("building_1a", slots.DisplayerList[1].GetComponent<UISprite>().spriteName);

        GameObject town = Find("UIRoot/Town");
        Building(2);
        // Opening a building only deactivates the town object; Back later reactivates this same
        // GameObject.
        Assert.False(town.activeSelf);
        Assert.NotNull(GameObject.Find("ApparelRoot(Clone)/ScrollView/Grid/Wardrobes/上衣"));
        Back();
        Assert.Null(GameObject.Find("ApparelRoot(Clone)"));
        Assert.True(town.activeSelf);

        Building(5);
        Assert.Equal(new[] { "甜心專櫃", "少女鞋舖" }, Labels<SuperMallUI>(s => s.nameLabel));
        Back();
        Assert.Null(GameObject.Find("SuperMallRoot(Clone)"));
        Assert.True(town.activeSelf);
    }

    [Fact]
    public void TheOutfitBuildingTitlesItsOpenPlacesAndAChosenPlacesMissionBringsTheBuildingBack()
    {
        Enter();
        GameObject town = Find("UIRoot/Town");
        Building(1);
        Assert.False(town.activeSelf);
        Assert.Equal(("服裝局", "1", "1/2"), (Text("ThemeOutfitBuilding(Clone)/Title"), Text("ThemeOutfitBuilding(Clone)/Level"), Text("ThemeOutfitBuilding(Clone)/TagsNumber")));
        // Place 2 opens at level 2: no title, a tap does nothing.
        Assert.Equal(new[] { "街角咖啡", "" }, Places().Select(p => p.Title.text));
        // Place 2 is still locked, so this tap must leave no selection panel behind.
        Tap(Places()[1].gameObject);
        Assert.Null(GameObject.Find("ThemeOutfitBuilding(Clone)/ChoseObject"));

        Tap(Places()[0].gameObject);
        // A red title marks the chosen place; Start then closes the building and opens its mission
        // dialog.
        Assert.Equal(Color.red, Places()[0].Title.color);
        Tap("ThemeOutfitBuilding(Clone)/ChoseObject/Start");
        Assert.Null(GameObject.Find("ThemeOutfitBuilding(Clone)"));
        Assert.Equal("街角咖啡", Wait<MissionDialogDisplayer>().Title.text);

        SaveTestroom();
        // The after-save steps: score animation, leaderboard hint, gift box and love animation.
        var parts = new[] { typeof(StoryAnimationScoreController), typeof(LeaderBoardHintDialogUI), typeof(GiftBoxController), typeof(OpenGiftBoxAnimationEvent), typeof(StoryAnimationLoveController) };
        // Up to 40 rounds of 40 frames. Each round taps whichever steps are present, so the test
        // does not depend on their order, and it stops once the building reappears.
        for (int i = 0; i < 40 && GameObject.Find("ThemeOutfitBuilding(Clone)") == null; i++)
        {
            foreach (Type part in parts)
                if (Object.FindObjectOfType(part) is Component c) UICamera.Notify(c.gameObject, "OnClick", null);
            HostLoop.Frames(40);
        }
        Assert.Equal("1/2", Text("ThemeOutfitBuilding(Clone)/TagsNumber"));
        // The place's mission is id 6; the museum test later ranks the same mission with Top(6).
        Assert.Contains(World.MissionRecords, m => m.PlayerId == player.Id && m.MissionId == 6);

        Tap("ThemeOutfitBuilding(Clone)/Back");
        Assert.Null(GameObject.Find("ThemeOutfitBuilding(Clone)"));
        Assert.True(town.activeSelf);
    }

    [Fact]
    public void TheHallShowsTheVogueAndBlocksAppraisingForFiveMinutesAfterAnAppraisal()
    {
        // Six minutes ago is past the five-minute block, so no counter and no mask appear.
        player.AppraiseTime = Now.AddMinutes(-6);
        Enter();
        Building(4);
        Assert.Equal(("冬日派對", "0"), (Text(Hall + "/VogueTitle"), Text(Hall + "/Integration")));
        Assert.Null(Object.FindObjectOfType<TimeCounterController>());
        Assert.Null(GameObject.Find(Hall + "/JudgeMask"));

        player.AppraiseTime = Now.AddMinutes(-1);
        Enter();
        Building(4);
        // One minute ago leaves about four minutes, so the first ticks show 03:5x.
        Assert.StartsWith("03:5", Wait<TimeCounterController>().labelTime.text);
        Assert.NotNull(GameObject.Find(Hall + "/JudgeMask"));
    }

    [Fact]
    public void JoiningSavesTheGirlsOutfitForTheVogueAndOpensTheRedressingPanel()
    {
        Enter();
        Building(4);
        Tap(Hall + "/Join");
        Assert.Equal("冬日派對", Text(Hall + "/JoinVogue(Clone)/Title"));
        // The second Join opens the vogue dressing room; the main menu stays hidden while the
        // player dresses.
        Tap(Hall + "/JoinVogue(Clone)/Join");
        Assert.Equal("冬日派對", Wait<MissionDialogDisplayer>().Title.text);
        Assert.False(MainMenuUI.Ins.gameObject.activeSelf);

        SaveTestroom();
        Wait<VogueSettlementUI>();
        Assert.Equal("時尚舞台參加成功", Wait<AutoShutDownDialog>().Content.text);
        // Tapping the settlement closes the dressing room and opens the redressing panel in the
        // hall.
        Tap(Object.FindObjectOfType<VogueSettlementUI>().gameObject);
        Assert.Null(GameObject.Find("VogueTestroomRoot(Clone)"));
        // The outfit worn at save is stored as comma-separated cloth ids.
        Assert.Equal("33,42,48", player.Vogue[2].ClothID);
        // A new entry starts with 0 points and 3 dressings.
        Assert.Equal(("冬日派對", "0", "3"), (Text(Hall + "/VogueRedressing(Clone)/Title"), Text(Hall + "/VogueRedressing(Clone)/Integration"), Text(Hall + "/VogueRedressing(Clone)/Count")));
        Assert.True(MainMenuUI.Ins.gameObject.activeSelf);
    }

    [Fact]
    public void ARedressSpendsOneOfTheEntrysDressings()
    {
        lock (World)
        {
            // Owning cloth 62 lets the dressing controller put it on. With an existing entry, Join
            // opens the redressing panel directly, and its count is the default 3.
            World.Give(player, World.ClothItem(62), 1);
            player.Vogue[2] = new GameServer.VogueEntry { ClothID = "33,42,48", Integration = 7 };
        }
        Enter();
        Building(4);
        Tap(Hall + "/Join");
        Assert.Equal(("7", "3"), (Text(Hall + "/VogueRedressing(Clone)/Integration"), Text(Hall + "/VogueRedressing(Clone)/Count")));

        Tap(Hall + "/VogueRedressing(Clone)/Redressing");
        Wait<MissionDialogDisplayer>();
        Object.FindObjectOfType<ModelDressUI>().dressingController.ChangeCloth(62);
        SaveTestroom();
        Tap(Wait<VogueSettlementUI>().gameObject);
        // The ids are sorted as strings so the check ignores saved order; the count drops from 3
        // to 2.
        Assert.Equal((2, "48,62,71"), (player.Vogue[2].Count, string.Join(",", player.Vogue[2].ClothID.Split(',').OrderBy(c => c))));
        Assert.Equal("2", Text(Hall + "/VogueRedressing(Clone)/Count"));
    }

    [Fact]
    public void WithNoDressingsLeftTenDiamondsBuyFiveAndTooFewBuyNone()
    {
        lock (World)
        {
            // No dressings left, and 5 diamonds is below the price of 10.
            player.Vogue[2] = new GameServer.VogueEntry { ClothID = "33,42,48", Count = 0 };
            player.eCurrency = 5;
        }
        Enter();
        Building(4);
        Tap(Hall + "/Join");
        Tap(Hall + "/VogueRedressing(Clone)/Redressing");
        BaseDialog offer = Wait<BaseDialog>();
        Assert.Equal(("剩餘穿搭次數：0\n是否購買額外穿搭次數？", "Tip：鑽石10顆：＋5次"), (offer.contentText.text, offer.tipText.text));
        // The right button buys. With 5 < 10 the shortage dialog appears and neither the count nor
        // the diamonds change.
        offer.OnRightClick();
        HostLoop.Frames(30);
        Assert.Equal("鑽石不足", Wait<BaseDialog>().contentText.text);
        Assert.Equal((0, 5), (player.Vogue[2].Count, player.eCurrency));
        Object.FindObjectOfType<BaseDialog>().OnButtonClick();
        HostLoop.Frames(5);

        // With 12 diamonds, a purchase leaves 12 - 10 = 2 and raises the count from 0 to 5.
        player.eCurrency = 12;
        Tap(Hall + "/VogueRedressing(Clone)/Redressing");
        Wait<BaseDialog>().OnRightClick();
        // Polled, since the count label only changes after the server replies.
        Assert.True(HostLoop.RunUntil(() => Text(Hall + "/VogueRedressing(Clone)/Count") == "5", 100));
        Assert.Equal((5, 2), (player.Vogue[2].Count, player.eCurrency));
    }

    [Fact]
    public void AppraisingThreePairsGivesThreeTwoOneAndOnePointsAndStartsTheCounter()
    {
        Enter();
        Building(4);
        Dictionary<int, int> before;
        // Snapshot of every vogue-2 entrant's points, so the gains can be checked afterwards.
        lock (World) before = World.Players.Values.Where(p => p.Vogue.ContainsKey(2)).ToDictionary(p => p.Id, p => p.Vogue[2].Integration);
        Tap(Hall + "/Appraise");
        Assert.False(MainMenuUI.Ins.gameObject.activeSelf);

        // Each pair: the first contestant wins, her effects play, then a tap on the mask goes on.
        var winners = new List<Assets.Script.DataAccess.DataStruct.Contestants>();
        var losers = new List<Assets.Script.DataAccess.DataStruct.Contestants>();
        // The first contestant is picked every round. Four contestants meet in three pairs, and
        // the last pair's winner is the champion.
        for (int round = 0; round < 3; round++)
        {
            VogueContestantsUI pair = Wait<VogueContestantsUI>();
            HostLoop.Frames(2);
            winners.Add(pair.ContestantUIList[0].ContestantUIController.ContestantData);
            losers.Add(pair.ContestantUIList[1].ContestantUIController.ContestantData);
            Tap(pair.ContestantUIList[0].gameObject);
            // The other contestant's collider is disabled, so only one pick counts per pair.
            Assert.False(pair.ContestantUIList[1].GetComponent<BoxCollider>().enabled);
            // Frames for the winner's effects before the mask is enabled.
            HostLoop.Frames(150);
            Assert.True(pair.Mask.enabled);
            Tap(pair.Mask.gameObject);
            HostLoop.Frames(30);
        }
        var champion = winners[2];
        var second = losers[2];
        VogueAppraiseResultUI result = Wait<VogueAppraiseResultUI>();
        HostLoop.Frames(2);
        // The result order is champion, final loser, then the round-2 and round-1 losers. Points
        // are 3, 2, 1 and 1, as the loop below checks.
        Assert.Equal(new[] { champion, second, losers[1], losers[0] }.Select(c => c.PlayerName), result.ModelResultUIController.Select(m => m.PlayerName.text));
        Assert.True(result.BestIcon.activeSelf);
        Assert.Equal("冬日派對", result.Title.text);
        // The server stamps the appraisal with the fixed clock.
        Assert.Equal(Now, player.AppraiseTime);
        foreach (var points in new[] { (champion, 3), (second, 2), (losers[0], 1), (losers[1], 1) })
            Assert.Equal(before[points.Item1.PlayerID] + points.Item2, World.Find(points.Item1.PlayerID).Vogue[2].Integration);

        Tap(result.gameObject);
        Assert.Null(Object.FindObjectOfType<VogueAppraiseResultUI>());
        // An appraisal just made leaves the full five minutes, so the counter reads 04:5x.
        Assert.StartsWith("04:5", Wait<TimeCounterController>().labelTime.text);
        Assert.NotNull(GameObject.Find(Hall + "/JudgeMask"));
        Assert.True(MainMenuUI.Ins.gameObject.activeSelf);
    }

    [Fact]
    public void TheRankListSortsTheEntriesWithThePlayersRankAndLastWeeksRankShowsItsTopThree()
    {
        // 25 points places the signed-in player's entry among the seeded entrants; it is found
        // later by its name-and-points string.
        player.Vogue[2] = new GameServer.VogueEntry { ClothID = "33,42,48", Integration = 25 };
        Enter();
        Building(4);
        Tap(Hall + "/RankList");
        VogueRankListUI list = Wait<VogueRankListUI>();
        HostLoop.Frames(10);
        string[] expected;
        // Highest points first, with ties by lower player id, as the server is expected to rank.
        lock (World) expected = World.Players.Values.Where(p => p.Vogue.ContainsKey(2)).OrderByDescending(p => p.Vogue[2].Integration).ThenBy(p => p.Id)
            .Select(p => p.Name + " " + p.Vogue[2].Integration).ToArray();
        // Rows are ordered by their rank label, so the order Unity finds them in does not matter.
        Assert.Equal(expected, Object.FindObjectsOfType<VogueRankUIController>().OrderBy(r => int.Parse(r.Rank.text)).Select(r => r.PlayerName.text + " " + r.Integration.text));
        int rank = Array.IndexOf(expected, "Mia 25") + 1;
        Assert.Equal((rank.ToString(), "Mia", "25"), (list.PlayerRank.text, list.PlayerName.text, list.PlayerIntegration.text));

        Tap(Hall + "/VogueRankList(Clone)/Back");
        Assert.Null(Object.FindObjectOfType<VogueRankListUI>());
        Tap(Hall + "/LastWeek");
        Assert.Equal(new[] { "小美", "小雪", "小安" }, RankNames());
        // The last-week ranks replace the hall entirely; Back brings it back.
        Assert.Null(GameObject.Find(Hall));
        Back();
        Assert.NotNull(GameObject.Find(Hall));
    }

    [Fact]
    public void TheMuseumShowsLastWeeksWinnerAndMenusOfThePlayersRecordsOpeningTheirRanks()
    {
        lock (World)
        {
            // Seeds one record per museum menu: a bought chapter, a calendar play of mission 3,
            // and a score on mission 6.
            player.Chapters[4] = new GameServer.ChapterRecord { Purchased = true, PlayNumber = 1, Score = 60 };
            player.Calendar.Add(new GameServer.CalendarRecord { Id = World.NextId(), MissionId = 3, PlayCount = 1 });
            World.MissionRecords.Add(new GameServer.MissionRecord { Id = World.NextId(), PlayerId = player.Id, MissionId = 6, Score = 40, Clothes = new List<int> { 33 }, Time = Now });
        }
        Enter();
        Building(3);
        Assert.Equal("小美", Text("MuseumUIRoot(Clone)/StartModel/playerNameLab"));
        Tap("MuseumUIRoot(Clone)/StartModel");
        // Tapping the winner display dismisses it and shows the menu panel.
        Assert.Null(GameObject.Find("MuseumUIRoot(Clone)/StartModel"));

        Tap("MuseumUIRoot(Clone)/Panel/Story");
        Assert.Equal("故事排行榜", Wait<LoaderRankingMenuUI>().titleLab.text);
        Assert.Equal(new[] { "午後拍攝 換上適合的服裝參加拍攝" }, Object.FindObjectsOfType<MuseumOutfitEventUI>().Select(e => e.Title.text + " " + e.Contents.text));
        Tap(Object.FindObjectOfType<MuseumOutfitEventUI>().gameObject);
        Assert.Equal(Top(1), RankNames());
        // Two back steps: the rank panel, then the story menu.
        Back();
        Back();

        Tap("MuseumUIRoot(Clone)/Panel/Calendar");
        Assert.Equal("日記排行榜", Wait<LoaderRankingMenuUI>().titleLab.text);
        Assert.Equal(new[] { "12/01 週末野餐" }, Object.FindObjectsOfType<MuseumOutfitEventUI>().Select(e => e.Title.text + " " + e.Contents.text));
        Back();

        Tap("MuseumUIRoot(Clone)/Panel/Theme");
        // The theme menu lists buildings first, then each building's places.
        Assert.Equal(new[] { "服裝局" }, Labels<PlaceEventUI>(p => p.Title));
        Tap(Object.FindObjectOfType<PlaceEventUI>().gameObject);
        Assert.Equal(new[] { "街角咖啡" }, Labels<MuseumOutfitEventUI>(e => e.Contents));
        Tap(Object.FindObjectOfType<MuseumOutfitEventUI>().gameObject);
        Assert.Equal(Top(6), RankNames());
        // Three back steps close the ranks, the places and the buildings, in that order.
        Back();
        Back();
        Back();
        Assert.NotNull(GameObject.Find("MuseumUIRoot(Clone)/Panel"));

        Tap("MuseumUIRoot(Clone)/Panel/Previous");
        Assert.Equal(new[] { "小美" }, Labels<PreviousWinnerUI>(p => p.playerNameLab));
        Tap(Object.FindObjectOfType<PreviousWinnerUI>().gameObject);
        Assert.Equal(new[] { "小美", "小雪", "小安" }, RankNames());
        Back();
        Back();
        Tap("MuseumUIRoot(Clone)/Panel/LastWeek");
        Assert.Equal(new[] { "小美", "小雪", "小安" }, RankNames());
        Back();
        // The second back step closes the museum itself and returns to the town.
        Back();
        Assert.Null(GameObject.Find("MuseumUIRoot(Clone)"));
        Assert.NotNull(GameObject.Find("UIRoot/Town"));
    }
}
