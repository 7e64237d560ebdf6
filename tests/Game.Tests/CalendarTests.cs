/*
 * Drives the Calendar scene by taps under a fixed clock and checks what the day cells show, the
 * page a day opens, and the ticket and coin changes the server records. Each test signs in a fresh
 * player after fixing the clock, so every scene and request sees the same day; Dispose restores
 * real time. Calls counts this player's requests in the server log. Day, Page and Tickets read the
 * scene as the last tap or frame left it, so each assertion checks the current state.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The diary calendar (the Calendar scene) on 2026-12-03: December's days 1-4 (1 Tuesday: cells Day2 to Day5, the 3rd is
// today) and November's 1st. The player starts with 1 ticket and 1000 coins; a ticket opens a past day, today is free.
public class CalendarTests : IDisposable
{
    static readonly DateTime Now = new DateTime(2026, 12, 3, 10, 0, 0);
    readonly GameServer.Player player;

    static GameServer.World World { get { return GameWorld.Server.World; } }

    public CalendarTests()
    {
        // Set before signing in, so nothing in the test runs on the real clock.
        World.FixedNow = Now;
        player = GameWorld.SignedIn();
    }

    // The day's page leaves its back step on ReturnStacker.
    public void Dispose()
    {
        // Null hands the clock back to real time for the next test class.
        World.FixedNow = null;
        ReturnStacker.Clear();
    }

    static void Enter() { Touch.Enter("Calendar"); }

    int Calls(string api)
    {
        // Counts requests for api whose body has this player's id followed by a comma. For id 12
        // that matches "player_id":12, but not "player_id":123,. The log is read under the World
        // lock, the same object GameWorld locks when it creates players.
        lock (World) return GameWorld.Server.Calls.Count(c => c.Key == api && c.Value.Contains("\"player_id\":" + player.Id + ","));
    }

    static string[] Months() { return Object.FindObjectsOfType<CalendarItemUI>().Select(m => m.dateLabel.text).ToArray(); }

    // A cell of December (the month shown first).
    static CalendarDayUI Day(int cell)
    {
        // Single throws unless exactly one month bears December's title, so a missing or doubled
        // month fails here rather than giving a wrong cell. The 1st sits in Day2, so today is Day4
        // and the locked 4th is Day5.
        Transform month = Object.FindObjectsOfType<CalendarItemUI>().Single(m => m.dateLabel.text == "2026年12月").transform;
        return month.Find("Days/Day" + cell).GetComponent<CalendarDayUI>();
    }

    /// <summary>
    /// Gives null when no day page is active, which the tests take to mean that nothing opened.
    /// </summary>
    static CalendarUnPlayUI Page() { return Object.FindObjectsOfType<CalendarUnPlayUI>().SingleOrDefault(p => p.gameObject.activeInHierarchy); }

    static string Tickets() { return Text("UIRoot/Calendar/Tickets"); }

    [Fact]
    public void TheBarsDiaryButtonShowsTheMonthsTitlesTodayOutlinedAndLaterDaysLocked()
    {
        bool loaded = false;
        // The main data is requested before HomePage loads, so the home page has the player's
        // figures when the diary button is tapped.
        DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData).RequestMainData(d => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 100));
        Application.LoadLevel("HomePage");
        HostLoop.Frames(5);
        Tap("UIRoot/HomePage/MainMenu/DiaryPageSprite");
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "Calendar", 600));
        HostLoop.Frames(5);

        Assert.Equal(new[] { "2026年12月", "2026年11月" }, Months());
        Assert.Equal(("剩餘門票數量：1", "點選今天的日期開始任務"), (Tickets(), Text("UIRoot/Calendar/Message")));
        int[] cells = { 1, 2, 3, 4, 5, 6 };
        // Cells 1 and 6 lie outside the shown days and stay blank. The 4th (cell 5) shows its
        // number but no title, since it is a later day.
        Assert.Equal(new[] { "", "1", "2", "3", "4", "" }, cells.Select(c => Day(c).dateLabel.text));
        Assert.Equal(new[] { "", "週末野餐", "咖啡廳打工", "聖誕市集", "", "" }, cells.Select(c => Day(c).titleLabel.text));
        // Only today's cell, 4, carries the outline.
        Assert.Equal(new[] { false, true, false }, new[] { 3, 4, 5 }.Select(c => Day(c).outLineObj.activeSelf));

        // December is shown; Former slides to November.
        TweenSilderController slider = Object.FindObjectOfType<TweenSilderController>();
        // Page 1 is December, the first month shown. Former moves to page 0 and Next moves back.
        Assert.Equal(1, slider.currentPage);
        Tap("UIRoot/Calendar/Former");
        Assert.Equal(0, slider.currentPage);
        Tap("UIRoot/Calendar/Next");
        Assert.Equal(1, slider.currentPage);

        // The 4th is locked: a tap opens nothing.
        Tap(Day(5).gameObject);
        // The locked day opens neither a page nor a ticket dialog.
        Assert.Null(Page());
        Assert.Null(Object.FindObjectOfType<BaseDialog>());
    }

    [Fact]
    public void TodayOpensItsPageWithoutATicket()
    {
        Enter();
        Tap(Day(4).gameObject);
        CalendarUnPlayUI page = Page();
        Assert.Equal(("2026.12.03 四", "聖誕市集", "逛逛聖誕市集", "剩餘遊玩次數 10/10"), (page.dateLabel.text, page.titleLabel.text, page.contentLabel.text, page.countLabel.text));
        // No ticket request is sent and the count stays at 1, because today is free.
        Assert.Equal(0, Calls("reduce_mission_ticket"));
        Assert.Equal(1, player.MissionTicket);
    }

    [Fact]
    public void APastDaySpendsATicketOnceAndItsRecordOpensItAfterwards()
    {
        Enter();
        Tap(Day(2).gameObject);
        // A past day asks first, so no page exists until the dialog's right button confirms.
        Assert.Null(Page());
        BaseDialog dialog = Object.FindObjectOfType<BaseDialog>();
        Assert.Equal("要使用一張門票嗎？", dialog.contentText.text);
        dialog.OnRightClick();
        Assert.True(HostLoop.RunUntil(() => Page() != null, 200));
        Assert.Equal("週末野餐", Page().titleLabel.text);
        // The ticket count drops from 1 to 0, both on the server and in the scene's label.
        Assert.Equal((0, "剩餘門票數量：0"), (player.MissionTicket, Tickets()));
        // Opening the day records its mission (3) with no play yet, and the cell is masked as
        // recorded.
        Assert.Contains(player.Calendar, c => c.MissionId == 3 && c.PlayCount == 0);
        Assert.True(Day(2).maskObj.activeSelf);

        ReturnStacker.Return();
        HostLoop.Frames(5);
        Assert.Null(Page());
        Tap(Day(2).gameObject);
        Assert.Equal("週末野餐", Page().titleLabel.text);
        // The second tap opens the recorded day without asking. Only the first opening spent a
        // ticket.
        Assert.Equal(1, Calls("reduce_mission_ticket"));
    }

    // No ticket left: the buy dialog (1, 5 or 10 tickets), then its check (count and price), then coins for tickets.
    static BuyTicketCheckDialog BuyFive()
    {
        // With no ticket left, tapping a past day opens the buy dialog instead of the confirm
        // dialog.
        Tap(Day(2).gameObject);
        BuyTicketDialog buy = Object.FindObjectOfType<BuyTicketDialog>();
        Assert.Equal(("門票不足，要購買門票嗎？", "x1", "x5", "x10"), (buy.titleLabel.text, buy.itemCountx1.text, buy.itemCountx5.text, buy.itemCountx10.text));
        Tap(buy.itemIconx5.gameObject);
        Tap(buy.transform.Find("Buy").gameObject);
        BuyTicketCheckDialog check = Object.FindObjectOfType<BuyTicketCheckDialog>();
        Assert.Equal(("x5", "450"), (check.numberLabel.text, check.spendLabel.text));
        return check;
    }

    [Fact]
    public void WithoutTicketsFiveTicketsCost450Coins()
    {
        player.MissionTicket = 0;
        Enter();
        BuyTicketCheckDialog check = BuyFive();
        Tap(check.transform.Find("Buy").gameObject);
        Assert.True(HostLoop.RunUntil(() => Tickets() == "剩餘門票數量：5", 200));
        // 1000 - 450 leaves 550 coins, and 0 + 5 gives 5 tickets.
        Assert.Equal((550, 5), (player.GameCoins, player.MissionTicket));
        Assert.Null(Object.FindObjectOfType<BuyTicketCheckDialog>());
    }

    [Fact]
    public void TooFewCoinsForTheTicketsSaySoAndSendNothing()
    {
        player.MissionTicket = 0;
        player.GameCoins = 400;
        Enter();
        BuyTicketCheckDialog check = BuyFive();
        Tap(check.transform.Find("Buy").gameObject);
        // 400 coins fall short of 450, so the check closes, a notice says so, and no buy request
        // is sent.
        Assert.Equal("金幣不足", Object.FindObjectOfType<BaseDialog>().contentText.text);
        Assert.Null(Object.FindObjectOfType<BuyTicketCheckDialog>());
        Assert.Equal(0, Calls("game_buy_item"));
        Assert.Equal((400, 0), (player.GameCoins, player.MissionTicket));
    }

    [Fact]
    public void DressAndTheTestroomsSaveRecordAPlayThatTheDayAndItsPageShowWithTheScore()
    {
        Enter();
        Tap(Day(4).gameObject);
        Tap("UIRoot/Calendar/CalendarPlayItem(Clone)/Dress");
        Assert.False(GameObject.Find("UIRoot").transform.Find("Calendar").gameObject.activeSelf);
        Assert.Equal("聖誕市集", Object.FindObjectOfType<MissionDialogDisplayer>().Title.text);

        Object.FindObjectOfType<TestroomLocalUI>().OnClickSave();
        var parts = new[] { typeof(StoryAnimationScoreController), typeof(LeaderBoardHintDialogUI), typeof(GiftBoxController), typeof(OpenGiftBoxAnimationEvent), typeof(StoryAnimationLoveController) };
        // Each round taps whichever after-save step is present and then gives it 40 frames. The
        // loop ends once the played page appears. The 40-round bound makes a stuck flow fail at
        // NotNull below instead of spinning.
        for (int i = 0; i < 40 && Object.FindObjectOfType<CalendarPlayedUI>() == null; i++)
        {
            foreach (Type part in parts)
                if (Object.FindObjectOfType(part) is Component c) UICamera.Notify(c.gameObject, "OnClick", null);
            HostLoop.Frames(40);
        }

        // 3 clothes: 60 points, appraisal 3 (B).
        CalendarPlayedUI played = Object.FindObjectOfType<CalendarPlayedUI>();
        Assert.NotNull(played);
        // The play uses one of the day's 10 plays.
        Assert.Equal(("逛逛聖誕市集，在市集裡買到了可愛的飾品", "剩餘遊玩次數 9/10", "score_009"), (played.contentLabel.text, played.countLabel.text, played.scoreSprite.spriteName));
        Assert.Equal(new[] { 33, 42, 48 }, played.model.dressingController.GetDressingCloth().OrderBy(c => c));
        // The server records one play of mission 5 with appraisal 3, and the cell shows this
        // through its score sprite and mask.
        Assert.Contains(player.Calendar, c => c.MissionId == 5 && c.PlayCount == 1 && c.Appraisal == 3);
        Assert.Equal(("score_003", true), (Day(4).scoreSprite.spriteName, Day(4).maskObj.activeSelf));
        Assert.Equal(0, Calls("reduce_mission_ticket"));
    }

    [Fact]
    public void OnTheSecondOfJanuaryTheCalendarShowsDecemberAndNovember()
    {
        // The clock moves past December, but the calendar keeps the same two months.
        World.FixedNow = new DateTime(2027, 1, 2, 10, 0, 0);
        Enter();
        Assert.Equal(new[] { "2026年12月", "2026年11月" }, Months());
        // The 4th (cell 5), a later day under the first clock, now shows its title.
        Assert.Equal("圖書館", Day(5).titleLabel.text);
    }

    [Fact]
    public void InTheJanuaryBeforeTheCalendarsMonthsTheirDaysAreLocked()
    {
        // A clock earlier than both shown months makes even the 1st a later day, so tapping it
        // opens nothing.
        World.FixedNow = new DateTime(2026, 1, 15, 10, 0, 0);
        Enter();
        Tap(Day(2).gameObject);
        Assert.Null(Page());
        Assert.Null(Object.FindObjectOfType<BaseDialog>());
    }
}
