/*
 * Drives the home scene by UI taps against an in-process game server and checks both what the UI
 * shows and what the server's player record holds. The constructor signs in a player and clears
 * the daily-list date, so the daily list opens on the first Enter. Dispose puts back the shared
 * statics a test may change: the pinned clock, the return stack, the daily date and the audio
 * flag. Writes to the server's player and world are made under a lock on the world, the same lock
 * Calls takes to read the server's call log. Send, Item, Dialog and Calls are the helpers the
 * tests share to send messages, pick rows, read dialogs and count server calls.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The home page's daily list and activity bar, the player's info page (life handbook, photo, themes, horoscope), the
// settings (music, notifications, transfer codes) and the AD, as a signed-in player reaches them through the LoadingPage.
public class HomeTests : IDisposable
{
    /// <summary>
    /// The server-side record of the signed-in player; tests read coins, achievements and flags
    /// from it directly.
    /// </summary>
    readonly GameServer.Player player;
    /// <summary>
    /// The shared server world; it is also the lock object for every read or write of server state
    /// in this class.
    /// </summary>
    readonly GameServer.World world = GameWorld.Server.World;

    public HomeTests()
    {
        player = GameWorld.SignedIn();
        // Clearing the date makes the next Enter open the daily list, which Enter and
        // EnterAndCloseTheDailyList both expect.
        ToDoListService.CleanDailyDate();
    }

    public void Dispose()
    {
        // Returns the world clock to real time after tests that pin it.
        world.FixedNow = null;
        // Empties the return stack so the next test's back navigation does not see this test's
        // pages.
        ReturnStacker.Clear();
        ToDoListService.CleanDailyDate();
        // The music test turns audio off; it is switched back on for later tests.
        UserRecordInfo.Audio = true;
    }

    void Enter() { Touch.Enter("HomePage"); }

    // The home page without its daily list.
    void EnterAndCloseTheDailyList()
    {
        Enter();
        // Closes the list so later taps reach the home panels underneath.
        Tap("ToDoListPanel(Clone)/Close");
    }

    static void Send(string path, string method)
    {
        // The path is the failure message, so a missing object names itself instead of failing
        // with a null reference on the next line.
        Assert.True(GameObject.Find(path) != null, path);
        GameObject.Find(path).SendMessage(method);
        // Thirty frames give the handler time to finish its server round-trip and open any dialog
        // before the caller asserts.
        HostLoop.Frames(30);
    }

    // The i-th task listed.
    static GameObject Item(int i)
    {
        // Counts only active children, so hidden rows are skipped; ElementAt throws if fewer than
        // i+1 rows are visible.
        return GameObject.Find(Tasks).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ElementAt(i).gameObject;
    }

    // The dialog's two lines, closed after reading.
    static string Dialog()
    {
        // Fails the test if no dialog appears within 100 frames.
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        var dialog = Object.FindObjectOfType<BaseDialog>();
        // Content and tip are joined with "/", so a dialog with an empty tip reads as "text/".
        string text = dialog.contentText.text + "/" + dialog.tipText.text;
        // Clicking closes the dialog, and the two frames let the close take effect before the next
        // lookup.
        dialog.OnButtonClick();
        HostLoop.Frames(2);
        return text;
    }

    int Calls(string method)
    {
        // Matches on the method name and on the id followed by a comma in the JSON body, so player
        // 1 is not counted for calls made by player 12.
        lock (world) return GameWorld.Server.Calls.Count(c => c.Key == method && c.Value.Contains("\"player_id\":" + player.Id + ","));
    }

    const string Tasks = "ToDoListPanel(Clone)/ScrollView/Grid";

    [Fact]
    public void ADailyClaimPaysOnceAndShowsClaimedAndAnUnfinishedTaskGivesDialog11()
    {
        // Marks the reading task as done, so the first row shows 1/1 with its claim button active.
        lock (world) player.Done["ReadStory"] = 1;
        int coins = player.GameCoins;
        Enter();
        Assert.Equal("每日任務", Text("ToDoListPanel(Clone)/Title"));
        GameObject read = Item(0);
        Assert.Equal(("閱讀任意章節", "1/1", "100"), (Text(read, "Title"), Text(read, "Count"), Text(read, "Reward")));
        Assert.NotNull(GameObject.Find("UIRoot/HomePage/TopPanel/DailyUI/prompt/Notifier"));

        // Claim is sent twice before any dialog; the single get_achievement_rewards call and the
        // single +100 below show that the second click pays nothing.
        read.transform.Find("Claim").SendMessage("OnClick");
        read.transform.Find("Claim").SendMessage("OnClick");
        Assert.Equal("領取成功/", Dialog());
        Assert.Equal(1, Calls("get_achievement_rewards"));
        Assert.Equal(coins + 100, player.GameCoins);
        Assert.Equal((coins + 100).ToString(), Text("UIRoot/HomePage/HomePageUI/playerCoin"));
        Assert.True(read.transform.Find("Claimed").gameObject.activeSelf);
        Assert.False(read.transform.Find("Claim").gameObject.activeSelf);
        // The home notifier goes away once nothing is left to claim.
        Assert.Null(GameObject.Find("UIRoot/HomePage/TopPanel/DailyUI/prompt/Notifier"));

        // The second row is unfinished, so its claim gives the failure dialog and leaves coins
        // unchanged.
        Item(1).transform.Find("Claim").SendMessage("OnClick");
        Assert.Equal("領取失敗，請稍後再試/", Dialog());
        Assert.Equal(coins + 100, player.GameCoins);
    }

    [Fact]
    public void TwentyActivityPointsPayTheFirstRewardAndTheNextDayResetsTasksAndPoints()
    {
        // Pins the clock so that today and the following day are fixed for this test.
        world.FixedNow = new DateTime(2026, 12, 1, 10, 0, 0);
        lock (world)
        {
            // Setting Day to today keeps entry from resetting the points set below.
            player.Day = world.Now.Date;
            player.ActivePoints = 20;
            player.Done["ReadStory"] = 1;
        }
        int coins = player.GameCoins;
        Enter();
        Assert.Equal("20/40", Text("ToDoListPanel(Clone)/DailyActive/Points"));
        // Twenty of forty points fill the bar to 20/40 = 0.5.
        Assert.Equal(0.5f, GameObject.Find("ToDoListPanel(Clone)/DailyActive/Bar").GetComponent<UIProgressBar>().value);
        Tap("ToDoListPanel(Clone)/DailyActive/Claim");
        Assert.Equal("領取成功/", Dialog());
        Assert.Equal(coins + 200, player.GameCoins);
        // The first reward records achievement 6 and pays 200; achievement 7, the next tier, is
        // still unclaimed.
        Assert.Contains(6, player.AchievementsReceived);
        Assert.DoesNotContain(7, player.AchievementsReceived);

        // Moves the clock one day ahead and clears the daily date, so entering resets points, task
        // counts and received achievements.
        world.FixedNow = new DateTime(2026, 12, 2, 10, 0, 0);
        ToDoListService.CleanDailyDate();
        Enter();
        Assert.Equal("0/40", Text("ToDoListPanel(Clone)/DailyActive/Points"));
        Assert.Equal("0/1", Text(Item(0), "Count"));
        Assert.Equal(0, player.ActivePoints);
        Assert.Empty(player.AchievementsReceived);
    }

    [Fact]
    public void FiveClothesPayTheLifeHandbookWhichThenShowsTheNextTier()
    {
        lock (world)
            foreach (int cloth in new[] { 62, 70 }) world.Give(player, world.ClothItem(cloth), 1);
        int coins = player.GameCoins;
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/CharacterPanel/Profile");
        Assert.NotNull(GameObject.Find("PlayerInfo(Clone)/Life/prompt/Notifier"));
        Tap("PlayerInfo(Clone)/Life");
        Assert.Equal("生活手冊", Text("ToDoListPanel(Clone)/Title"));
        // The handbook reuses the daily-list panel but without its activity bar.
        Assert.Null(GameObject.Find("ToDoListPanel(Clone)/DailyActive"));
        Assert.Equal(("擁有5件服裝", "5/5"), (Text(Item(0), "Title"), Text(Item(0), "Count")));

        Tap(Tasks + "/ToDoUI(Clone)/Claim");
        Assert.Equal("領取成功/", Dialog());
        Assert.Equal(coins + 300, player.GameCoins);
        // After paying 300, the row moves on to the next tier, and the five owned clothes now
        // count as 5/10.
        Assert.Equal(("擁有10件服裝", "5/10"), (Text(Item(0), "Title"), Text(Item(0), "Count")));
        Tap("ToDoListPanel(Clone)/Close");
        // The Life notifier goes away once the tier has been claimed.
        Assert.Null(GameObject.Find("PlayerInfo(Clone)/Life/prompt/Notifier"));
    }

    [Fact]
    public void TheProfileShowsThePlayerAndTodaysHoroscopeOverHiddenHomePanelsAndBackClosesIt()
    {
        // A fixed day makes the horoscope lines deterministic; Like is set to 500 before entering,
        // and the Class sprite is checked as enabled.
        world.FixedNow = new DateTime(2026, 12, 2, 10, 0, 0);
        lock (world)
        {
            player.Day = world.Now.Date;
            player.Like = 500;
        }
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/CharacterPanel/Profile");
        Assert.Equal(("Mia", player.GameCoins.ToString()), (Text("PlayerInfo(Clone)/Name"), Text("PlayerInfo(Clone)/Coin")));
        Assert.True(GameObject.Find("PlayerInfo(Clone)/Class").GetComponent<UISprite>().enabled);
        Assert.Equal("幸運色：白色", Text("PlayerInfo(Clone)/Constellation/Color"));
        Assert.Equal("幸運地點：百貨公司", Text("PlayerInfo(Clone)/Constellation/Place"));
        // While the profile is open, the top and character panels are hidden and the model shrinks
        // to 85; going home restores them and the scale of 90.
        Assert.Null(GameObject.Find("UIRoot/HomePage/TopPanel"));
        Assert.Null(GameObject.Find("UIRoot/HomePage/CharacterPanel"));
        Assert.Equal(new Vector3(85, 85, 1), GameObject.Find("Model_Snow").transform.localScale);

        Tap("UIRoot/HomePage/MainMenu/HomePageSprite");
        // One more frame lets the profile's teardown finish before the lookups below.
        HostLoop.Frame();
        Assert.Null(GameObject.Find("PlayerInfo(Clone)"));
        Assert.NotNull(GameObject.Find("UIRoot/HomePage/TopPanel"));
        Assert.NotNull(GameObject.Find("UIRoot/HomePage/CharacterPanel"));
        Assert.Equal(new Vector3(90, 90, 1), GameObject.Find("Model_Snow").transform.localScale);
    }

    [Fact]
    public void ThePhotoPickersAnswerReachesTheClipControlAndAMissingFileGivesTheDialog()
    {
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/CharacterPanel/Profile");
        Tap("PlayerInfo(Clone)/Photo");
        Tap("PlayerInfo(Clone)/PlayerImageUploader/Album");
        string photo = Path.Combine(Application.persistentDataPath, "photo.png");
        // A three-byte file at a known path stands in for the picked image; its path goes in
        // through ReceiveMessage, the message the uploader takes its answer from.
        File.WriteAllBytes(photo, new byte[] { 1, 2, 3 });
        GameObject.Find("PlayerInfo(Clone)/PlayerImageUploader").SendMessage("ReceiveMessage", photo);
        // Polls for the Clip object because it is only created after the file has been read.
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("PlayerInfo(Clone)/PlayerImageUploader/Clip") != null, 60));
        Assert.NotNull(GameObject.Find("PlayerInfo(Clone)/PlayerImageUploader/Clip").GetComponent<UITexture>().mainTexture);

        // A path with no file behind it, followed by 40 frames, must end in the read-failure
        // dialog.
        GameObject.Find("PlayerInfo(Clone)/PlayerImageUploader").SendMessage("ReceiveMessage", photo + ".missing");
        HostLoop.Frames(40);
        Assert.Equal("圖片讀取失敗! /", Dialog());
    }

    [Fact]
    public void AChosenThemeIsSavedAndBecomesTheHomeBackground()
    {
        // Item 2002 gives a second theme, so the browser lists two items with the first one
        // outlined.
        lock (world) world.Give(player, 2002, 1);
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/CharacterPanel/Profile");
        Send("PlayerInfo(Clone)", "OnClickChangeTheme");
        const string items = "PlayerInfo(Clone)/ThemeBrowser(Clone)/ItemRoot";
        Assert.Equal(2, GameObject.Find(items).transform.childCount);
        Assert.True(GameObject.Find(items).transform.GetChild(0).Find("OutLine").gameObject.activeSelf);
        // UICamera.Notify delivers OnClick to the second item the way an NGUI tap would, which
        // moves the outline off the first item.
        UICamera.Notify(GameObject.Find(items).transform.GetChild(1).gameObject, "OnClick", null);
        HostLoop.Frames(5);
        Assert.False(GameObject.Find(items).transform.GetChild(0).Find("OutLine").gameObject.activeSelf);

        Tap("PlayerInfo(Clone)/ThemeBrowser(Clone)/Definite");
        Assert.Equal(2, player.ThemeNow);
        Assert.Null(GameObject.Find("PlayerInfo(Clone)/ThemeBrowser(Clone)"));
        // Polled because the new background texture may not be assigned in the same frame that the
        // browser closes.
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("UIRoot/HomePage/HomePageUI/Background").GetComponent<UITexture>().mainTexture.name == "bg_player_2", 60));
    }

    [Fact]
    public void TheMusicSwitchStopsTheMusicAndTheNotificationSwitchReachesTheServer()
    {
        EnterAndCloseTheDailyList();
        // The music source belongs to the AudioController's player, which must already be playing
        // on the home page.
        AudioSource music = Object.FindObjectOfType<AudioController>().audioPlayer.GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Tap("UIRoot/HomePage/CharacterPanel/Option");
        Tap("Setting(Clone)/BGM");
        Assert.False(music.isPlaying);
        // The switch also writes UserRecordInfo.Audio, which Dispose sets back to true.
        Assert.False(UserRecordInfo.Audio);
        Assert.Equal("switch_off", GameObject.Find("Setting(Clone)/BGM").GetComponent<UIButton>().normalSprite);

        Tap("Setting(Clone)/Notification");
        // The notification switch is checked on the server's player record, not only on the button
        // sprite.
        Assert.False(player.AgreeNotification);
        Assert.Equal("switch_off", GameObject.Find("Setting(Clone)/Notification").GetComponent<UIButton>().normalSprite);
    }

    [Fact]
    public void AFriendsTransferCodeBindsThisDeviceAndLogsInThroughLoginAsThatPlayer()
    {
        string device = SystemInfo.deviceUniqueIdentifier;
        GameServer.Player friend;
        lock (world)
        {
            // The same device id is set on the server player, the client record and PlayerPrefs,
            // so this device is bound to the signed-in player before the code is entered.
            player.DeviceUID = device;
            friend = world.CreatePlayer(Guid.NewGuid().ToString("N"), "Lulu");
        }
        UserRecordInfo.DeviceUID = device;
        PlayerPrefs.SetString("DeviceID", device);
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/CharacterPanel/Option");
        Tap("Setting(Clone)/EnterCode");
        GameObject.Find("DictionaryInputDialog(Clone)").GetComponent<DictionaryInputDialog>().dictionaryCode.value = friend.DictionaryCode;
        Send("DictionaryInputDialog(Clone)", "OnEnter");
        Assert.Equal("密碼：" + friend.DictionaryCode, Text("DictionaryHintDialog(Clone)/codeText"));
        Send("DictionaryHintDialog(Clone)", "OnClickEnter");
        // Confirming the friend's code moves the device binding: the friend gets the device and
        // the current player's DeviceUID becomes null.
        Assert.Equal((device, (string)null), (friend.DeviceUID, player.DeviceUID));

        Assert.Equal("輸入成功/已取得圖鑑服裝", Dialog());
        // After the success dialog the game reloads Login and then reaches HomePage, this time
        // logged in as the friend.
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "Login", 10));
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "HomePage", 600));
        HostLoop.Frames(5);
        Assert.Equal(friend.Id, UserRecordInfo.player.Playerid);
        Assert.Equal(friend.GameCoins.ToString(), Text("UIRoot/HomePage/HomePageUI/playerCoin"));
    }

    [Fact]
    public void TheOwnCodeIsShownAndEnteringItAWrongOneOrNoneFails()
    {
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/CharacterPanel/Option");
        // Opens the own-code dialog through the guide dialog's OnCreate; the dialog shows this
        // player's DictionaryCode.
        Send("Setting(Clone)", "OnClickExcuteDictionary");
        Send("DictionaryGuideDialog(Clone)", "OnCreate");
        Assert.Equal(("我的圖鑑密碼", player.DictionaryCode), (Text("DictionaryCodeDialog(Clone)/titleText"), Text("DictionaryCodeDialog(Clone)/contentText")));
        Send("DictionaryCodeDialog(Clone)", "OnCancel");

        Tap("UIRoot/HomePage/CharacterPanel/Option");
        Tap("Setting(Clone)/EnterCode");
        // Both the player's own code and an unknown code give the same wrong-code dialog.
        foreach (string code in new[] { player.DictionaryCode, "DC0" })
        {
            GameObject.Find("DictionaryInputDialog(Clone)").GetComponent<DictionaryInputDialog>().dictionaryCode.value = code;
            Send("DictionaryInputDialog(Clone)", "OnEnter");
            Send("DictionaryHintDialog(Clone)", "OnClickEnter");
            Assert.Equal("輸入失敗/密碼錯誤，請重新輸入", Dialog());
        }
        // After the failures, the device still resolves to this player on the server.
        Assert.Equal(player.Id, world.FindByDevice(UserRecordInfo.DeviceUID).Id);

        // OnEnter is sent again without setting a code, and it must give the enter-a-code prompt.
        Send("DictionaryInputDialog(Clone)", "OnEnter");
        Assert.Equal("請輸入密碼/", Dialog());
    }

    [Fact]
    public void TheADButtonOpensTheAdWhoseTapIsLoggedOpensItsUrlAndTheButtonHidesUntilTomorrow()
    {
        EnterAndCloseTheDailyList();
        Tap("UIRoot/HomePage/TopPanel/ADButton");
        // The AD button hides itself as soon as it is tapped.
        Assert.Null(GameObject.Find("UIRoot/HomePage/TopPanel/ADButton"));
        Tap("ADDialog(Clone)/Image");
        // One tap on the ad image logs exactly one ad_hyperlink call, opens exactly one URL and
        // closes the dialog.
        Assert.Equal(1, Calls("ad_hyperlink"));
        Assert.Equal(new[] { "http://127.0.0.1/ad/1" }, HostLoop.OpenedUrls);
        Assert.Null(GameObject.Find("ADDialog(Clone)"));

        // Entering the home page again on the same day keeps the button hidden.
        Enter();
        Assert.Null(GameObject.Find("UIRoot/HomePage/TopPanel/ADButton"));
    }
}
