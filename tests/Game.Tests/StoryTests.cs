/*
 * Plays the story screens in the running client against the game server: the story page and
 * chapter tabs, chapter dialogs, chapters in StoryMission, buying story points and the CG album.
 * Tests arrange server state with Chapter or direct player fields. Reload then brings that state
 * into the client's DAOs before a screen reads it. Play starts a chapter the way a dialog's
 * continue does, and ToTheEnd taps through to the ending image, after which the next chapter's
 * dialog appears. Dispose clears static state so one test's chapter, back steps or cut-off
 * requests do not reach the next.
 */
using Assets.Script.UI;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The story: the story page (covers, chapter tabs, the top bar), a chapter played in StoryMission (talk_1's lines,
// effects and call; chapter 2's choice), the chapter's end (its CG, the next chapter's dialog, the hidden chapter 3),
// story points bought with coins, and the CG album of the home page. The player starts with chapter 1 bought, 3 story
// points and 1000 coins.
public class StoryTests : IDisposable
{
    /// <summary>
    /// Path prefix of the cloned chapter item of the open story. Its tabs hang under it as Tab1,
    /// Tab2 and so on, with titleLabel, Hearts, Lock and unlockLabel inside.
    /// </summary>
    const string Tabs = "UIRoot/StoryPage/ChapterList/ScrollView/Grid/ChapterItem(Clone)/";
    readonly GameServer.Player player;

    static GameServer.World World { get { return GameWorld.Server.World; } }

    public StoryTests()
    {
        player = GameWorld.SignedIn();
    }

    // The story's static state: the story and chapter last chosen, the album's animation, the back steps, and the
    // requests that a scene change cut short (the chapter dialogs unlock a CG as they load a scene), which stay on
    // APINetworkService's list to be retried after the next network error.
    public void Dispose()
    {
        // The list is non-public and static, so it is reached by reflection, and GetValue(null)
        // reads the static field.
        var pending = typeof(PL.Network.APINetworkService).GetField("APIList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        ((System.Collections.IList)pending.GetValue(null)).Clear();
        UserRecordInfo.CurrentStoryID = 0;
        UserRecordInfo.CurrentChapterID = 0;
        // The story ID goes back to 1, the first story, while the current story and chapter go
        // back to 0.
        PhotoController.StoryID = 1;
        CGPanel.IsAnimationPlaying = false;
        AssetBundleCheckVersion.NextTalkContentList = null;
        ReturnStacker.Clear();
    }

    void Chapter(int id, int score = 0, bool purchased = true, int played = 0)
    {
        // Replaces the chapter's whole record under the world lock. Fields not given fall back to
        // score 0, bought and never played.
        lock (World) player.Chapters[id] = new GameServer.ChapterRecord { Score = score, Purchased = purchased, PlayNumber = played };
    }

    int Calls(string api)
    {
        // Counts this player's logged calls of one API. The comma after the ID keeps player 1 from
        // matching bodies of player 12 or 15.
        lock (World) return GameWorld.Server.Calls.Count(c => c.Key == api && c.Value.Contains("\"player_id\":" + player.Id + ","));
    }

    static void Reload(params ProxyDAOType[] daos)
    {
        bool done = false;
        // Reloads the listed proxy DAOs and waits, with a limit of 100, for their callback. Tests
        // call it after changing the server so screens do not read older values.
        ReLoadDAOService.ReLoadDAOList(daos.ToList(), () => done = true);
        Assert.True(HostLoop.RunUntil(() => done, 100));
    }

    // The story page's chapter list of the first story, as a tap on its cover opens it.
    static void EnterChapterList()
    {
        Enter("StoryPage");
        // Single fails the test unless exactly one cover belongs to story 1.
        Tap(Object.FindObjectsOfType<CoverUI>().Single(c => c.CoverUIController.CoverStoryID == 1).gameObject);
    }

    // A chapter as the chapter dialog's continue starts it (after its story point is paid).
    static void Play(int chapter)
    {
        // Constructing the service is enough to start the move to StoryMission. The object is not
        // kept.
        new DiaryPageTranferService(chapter);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryMission", 600));
        HostLoop.Frames(5);
    }

    static void AnswerPhone()
    {
        PhoneController phone = Object.FindObjectOfType<PhoneController>();
        // Setting the bar to 0.9 and confirming closes the phone and lets the talk go on, as the
        // call test shows.
        phone.phoneBar.value = 0.9f;
        phone.ConfirmBarValure();
        HostLoop.Frame();
    }

    // Taps through the chapter, answering calls, until its ending image shows; then taps it once it takes taps.
    static void ToTheEnd()
    {
        // Each step answers a ringing phone or taps the talk on, for at most 20 steps.
        for (int i = 0; i < 20 && Object.FindObjectOfType<EndingImageUI>() == null; i++)
        {
            if (Object.FindObjectOfType<PhoneController>() != null) AnswerPhone();
            else Next();
        }
        EndingImageUI ending = Object.FindObjectOfType<EndingImageUI>();
        // The ending image's collider turns on only after a while, so the tap waits for it.
        Assert.True(HostLoop.RunUntil(() => ending.Collider.enabled, 100));
        Tap(ending.Collider.gameObject);
    }

    static void Choose(string text)
    {
        // A choice brings a reward box that appears and then goes away by itself. Waiting for both
        // keeps the next tap from landing on the box.
        Tap(Object.FindObjectsOfType<SelectionUI>().Single(s => s.ButtonLabel.text == text).gameObject);
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<RewardsBoxAnimationEvent>() != null, 200));
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<RewardsBoxAnimationEvent>() == null, 200));
    }

    // Plays chapter 2 (bought) to its end with that choice.
    void PlayChapterTwo(string choice)
    {
        // Chapter 2 is set bought with no score, and the player data is reloaded first. The first
        // Next then reaches the choice.
        Chapter(2);
        Reload(ProxyDAOType.PlayerData);
        Play(2);
        Next();
        Choose(choice);
        ToTheEnd();
    }

    [Fact]
    public void TheStoryPageShowsACoverPerStoryAndACoversTabsWithTitlesHeartsAndTheHiddenChapterLockedBelowTwoHearts()
    {
        // Chapter 2 has 1 heart, chapter 3 is unbought and chapter 5 has 3 hearts.
        Chapter(2, score: 1, played: 1);
        Chapter(3, purchased: false);
        Chapter(5, score: 3);
        Enter("StoryPage");
        Assert.Equal(2, Object.FindObjectsOfType<CoverUI>().Length);
        // Three of the five ticket sprites are white, matching the player's 3 story points.
        Assert.Equal(new[] { Color.white, Color.white, Color.white, Color.gray, Color.gray },
            Find("UIRoot/StoryPage/StoryUI/Tickets").GetComponentsInChildren<UISprite>().Select(s => s.color));

        // A drag of the covers centres the nearest one, and the top bar shows its story's hearts.
        UIScrollView covers = Find("UIRoot/StoryPage/StoryCover/ScrollView").GetComponent<UIScrollView>();
        // The heart counts follow the scores set above: 3 at the far end and 1 back at story 1,
        // from chapter 2.
        covers.DragTo(1f);
        Assert.Equal("3", Text("UIRoot/StoryPage/StoryUI/Loves"));
        covers.DragTo(0f);
        Assert.Equal("1", Text("UIRoot/StoryPage/StoryUI/Loves"));

        Tap(Object.FindObjectsOfType<CoverUI>().Single(c => c.CoverUIController.CoverStoryID == 1).gameObject);
        Assert.Equal("初入時尚圈", Text(Tabs + "titleLabel"));
        Assert.Equal(("初次見面", "挑選服裝"), (Text(Tabs + "Tab1/titleLabel"), Text(Tabs + "Tab2/titleLabel")));
        // One of the three heart sprites differs from the other two, following chapter 2's score
        // of 1.
        Assert.Equal(new[] { "story_015", "story_014", "story_014" }, Find(Tabs + "Tab2/Hearts").GetComponentsInChildren<UISprite>().Select(s => s.spriteName));
        // The hidden chapter stays locked because story 1 has 1 heart against the 2 it needs.
        Assert.True(Find(Tabs + "Tab3/Lock").activeSelf);
        Assert.Equal("解鎖條件: 2 顆愛心", Text(Tabs + "Tab3/unlockLabel"));
        Assert.Null(GameObject.Find(Tabs + "Tab4"));

        // A tap on the locked tab opens no dialog, and the page stays on the chapter list with the
        // covers gone.
        Tap(Tabs + "Tab3");
        Assert.Null(Object.FindObjectOfType<HideChapterDialog>());
        Assert.Null(GameObject.Find("UIRoot/StoryPage/StoryCover"));
    }

    [Fact]
    public void ATabsDialogContinueSpendsAStoryPointAndOpensTheChapter()
    {
        Chapter(2, purchased: false);
        Reload(ProxyDAOType.PlayerData);
        EnterChapterList();
        Tap(Tabs + "Tab2");
        NormalChapterDialog dialog = Object.FindObjectOfType<NormalChapterDialog>();
        Assert.Equal(("挑選服裝", "需要消耗 1 點故事點"), (dialog.titleEpisode.text, dialog.contentSpend.text));

        Tap(dialog.transform.Find("Continue").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryMission", 600));
        // Continuing spends one point (3 becomes 2) and buys the chapter, while PlayNumber stays 0
        // and Skip is hidden on this first play.
        Assert.Equal((2, true, 0), (player.SystemPoints, player.Chapters[2].Purchased, player.Chapters[2].PlayNumber));
        Assert.False(Find("UIRoot/StoryMission").transform.Find("Skip").gameObject.activeSelf);
        Assert.Equal("這兩套衣服，妳覺得哪一套適合今天的拍攝？", Line());
        // The current chapter is recorded as 2, and Dispose puts it back to 0.
        Assert.Equal(2, UserRecordInfo.CurrentChapterID);
    }

    [Fact]
    public void ChapterOnesLinesAreTypedOutWithTheirSpeakerBackgroundCharacterEffectsAndACall()
    {
        Play(1);
        Assert.False(Find("UIRoot/StoryMission").transform.Find("Skip").gameObject.activeSelf);
        Assert.NotNull(Object.FindObjectOfType<FadeController>());
        // Read at once after loading, the label holds only the start of the line as it types out,
        // and Line() gives the whole line.
        string typed = Dialog.TextLabel.text;
        Assert.StartsWith(typed, "九月的台北，陽光正好。");
        Assert.NotEqual("九月的台北，陽光正好。", typed);
        Assert.Equal("九月的台北，陽光正好。", Line());
        Assert.Equal("旁白", Text("UIRoot/StoryMission/Name/Label"));
        Assert.Equal("bg_street", Find("UIRoot/StoryMission/Background").GetComponent<UITexture>().mainTexture.name);
        // The fade is gone once the first line has been read.
        Assert.Null(Object.FindObjectOfType<FadeController>());

        Next();
        Assert.Equal("（今天是我到時尚雜誌社報到的第一天。）", Line());
        // A line with no speaker hides the name plate.
        Assert.Null(GameObject.Find("UIRoot/StoryMission/Name"));

        // The call: the dialog waits until the player slides the bar.
        Next();
        Assert.Equal("文宇", Find("UIRoot/PhoneRoot(Clone)/CharacterLabel").GetComponent<UILabel>().text);
        // Tapping the dialog during the call does not advance it; the line stays until the phone
        // is answered.
        Tap(Dialog.gameObject);
        Assert.Equal("（今天是我到時尚雜誌社報到的第一天。）", Line());
        AnswerPhone();
        Assert.Null(GameObject.Find("UIRoot/PhoneRoot(Clone)"));
        // Answering starts a shake on UIRoot. By the next line's checks it has been removed and
        // UIRoot is back at the origin.
        Assert.NotNull(Find("UIRoot").GetComponent<ScreenShaker>());
        Assert.Equal("妳就是新來的助理？跟我來吧。", Line());
        Assert.Equal("bg_office", Find("UIRoot/StoryMission/Background").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal("model_1", Find("UIRoot/StoryMission/Characters/Middle").GetComponent<CharacterSlotUI>().dressTexture.mainTexture.name);
        Assert.Null(Object.FindObjectOfType<ScreenShaker>());
        Assert.Equal(Vector3.zero, Find("UIRoot").transform.localPosition);

        Next();
        // This line has a particle effect, which ends within the limit of 100.
        Assert.NotNull(Object.FindObjectOfType<ParticleEvent>());
        Assert.Equal("（看來會是很忙碌的一天……）", Line());
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<ParticleEvent>() == null, 100));
    }

    [Fact]
    public void ATwoHeartChoiceScoresTwoPaysAHundredShowsTheRewardBoxAndJumpsToItsLine()
    {
        Chapter(2);
        Reload(ProxyDAOType.PlayerData);
        Play(2);
        Next();
        Assert.Equal(new[] { "俐落的白襯衫", "清新的碎花洋裝" }, Object.FindObjectsOfType<SelectionUI>().Select(s => s.ButtonLabel.text).OrderBy(t => t));

        // The floral dress is the two-heart answer. It scores 2 and pays 100 coins, so 1000
        // becomes 1100.
        Tap(Object.FindObjectsOfType<SelectionUI>().Single(s => s.ButtonLabel.text == "清新的碎花洋裝").gameObject);
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<RewardsBoxAnimationEvent>() != null, 200));
        Assert.Equal("金幣", Object.FindObjectOfType<RewardsBoxAnimationEvent>().award[0].labelName.text);
        Assert.Equal((2, 1100), (player.Chapters[2].Score, player.GameCoins));
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<RewardsBoxAnimationEvent>() == null, 200));

        // After the box, the talk jumps to the line that belongs to this choice.
        Assert.Equal("不錯的眼光。", Line());
        Next();
        Assert.Equal("（拍攝順利結束了。）", Line());
    }

    [Fact]
    public void TheChaptersEndGivesItsCGShowsTheEndingImageThenTheNextChaptersDialogPlaysIt()
    {
        Reload(ProxyDAOType.PlayerData);
        Play(1);
        ToTheEnd();
        // Reaching the end gives the chapter's CG item, 4001.
        Assert.True(player.Items.ContainsKey(4001));
        // Chapter 2 is still unbought, so its dialog asks for a point, and continuing pays it: 3
        // becomes 2.
        Assert.False(player.Chapters[2].Purchased);
        NormalChapterDialog dialog = Object.FindObjectOfType<NormalChapterDialog>();
        Assert.Equal(("挑選服裝", "需要消耗 1 點故事點"), (dialog.titleEpisode.text, dialog.contentSpend.text));

        Tap(dialog.transform.Find("Continue").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryMission" && Object.FindObjectOfType<TalkDialogUI>() != null, 600));
        Assert.Equal("這兩套衣服，妳覺得哪一套適合今天的拍攝？", Line());
        Assert.Equal((2, true), (player.SystemPoints, player.Chapters[2].Purchased));
    }

    [Fact]
    public void LeavingTheNextChaptersDialogGoesToTheStorysChapterList()
    {
        Play(1);
        ToTheEnd();
        Tap(Object.FindObjectOfType<NormalChapterDialog>().transform.Find("Leave").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryPage", 600));
        HostLoop.Frames(5);
        Assert.Equal("挑選服裝", Text(Tabs + "Tab2/titleLabel"));
        // Leaving spends no point; the player keeps 3.
        Assert.Equal(3, player.SystemPoints);
    }

    [Fact]
    public void WithTwoHeartsTheHiddenChapterOpensFreeFromTheEndAndFromItsTab()
    {
        // The floral dress scores 2, meeting the hidden chapter's 2 hearts, so its dialog offers
        // to unlock it.
        PlayChapterTwo("清新的碎花洋裝");
        HideChapterDialog dialog = Object.FindObjectOfType<HideChapterDialog>();
        Assert.Equal(("秘密", "解鎖章節", "2"), (dialog.titleEpisode.text, dialog.rightButtonLabel.text, dialog.loveNumber.text));

        // Leave: the story's list, where its tab is open now.
        Tap(dialog.transform.Find("Leave").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryPage", 600));
        HostLoop.Frames(5);
        // After the two-heart score, the hidden chapter's tab has no lock.
        Assert.Null(GameObject.Find(Tabs + "Tab3/Lock"));
        Tap(Tabs + "Tab3");
        Tap(Object.FindObjectOfType<HideChapterDialog>().transform.Find("Continue").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryMission" && Object.FindObjectOfType<TalkDialogUI>() != null, 600));
        Assert.Equal("這是只有妳知道的秘密喔。", Line());
        // The hidden chapter costs no story point and sends no purchase request.
        Assert.Equal(3, player.SystemPoints);
        Assert.Equal(0, Calls("diary_purchaselevel"));
    }

    [Fact]
    public void BelowTwoHeartsTheHiddenChapterIsSkippedForTheNextOnesDialog()
    {
        // The white shirt scores below the 2 hearts, so the hidden chapter stays locked.
        PlayChapterTwo("俐落的白襯衫");
        HideChapterDialog dialog = Object.FindObjectOfType<HideChapterDialog>();
        Assert.Equal(("秘密", "好感度不足", "好感度不足，無法解鎖隱藏章節"), (dialog.titleEpisode.text, dialog.rightButtonLabel.text, dialog.contentSpend.text));

        // Continuing on the locked dialog replaces it with the next chapter's dialog.
        Tap(dialog.transform.Find("Continue").gameObject);
        Assert.Null(Object.FindObjectOfType<HideChapterDialog>());
        Assert.Equal("午後拍攝", Object.FindObjectOfType<NormalChapterDialog>().titleEpisode.text);
    }

    [Fact]
    public void LeavingAtTheLockedHiddenChaptersDialogOpensTheNextOnesTabAndItsFirstPlayHasNoSkip()
    {
        PlayChapterTwo("俐落的白襯衫");
        Tap(Object.FindObjectOfType<HideChapterDialog>().transform.Find("Leave").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryPage", 600));
        HostLoop.Frames(5);
        // Tab4 exists once chapter 2 has been played this way, and Skip stays hidden on its first
        // play.
        Tap(Tabs + "Tab4");
        Assert.Equal("午後拍攝", Object.FindObjectOfType<NormalChapterDialog>().titleEpisode.text);
        Tap(Object.FindObjectOfType<NormalChapterDialog>().transform.Find("Continue").gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryMission" && Object.FindObjectOfType<TalkDialogUI>() != null, 600));
        Assert.False(Find("UIRoot/StoryMission").transform.Find("Skip").gameObject.activeSelf);
    }

    [Fact]
    public void OpeningANewCGInTheAlbumClearsItsMarkAndTheHomePagesMark()
    {
        // The CG item is given under the world lock, and the home page then shows its new mark.
        lock (World) World.Give(player, 4001, 1);
        Enter("HomePage");
        Assert.True(Find("UIRoot/HomePage/CharacterPanel/CGCollection/New").activeSelf);

        Tap("UIRoot/HomePage/CharacterPanel/CGCollection");
        AlbumPanel album = Object.FindObjectOfType<AlbumPanel>();
        Assert.Equal("初入時尚圈", Text("AlbumUIRoot(Clone)/TitlePanel/Title"));
        // The album lists story 1's CGs. The first shows image 4001 with its lock, the second's
        // button is off, and the third entry is inactive.
        CGPanel first = album.CG[0].GetComponent<CGPanel>(), second = album.CG[1].GetComponent<CGPanel>();
        Assert.Equal(("初次見面", "午後拍攝"), (first.labelTitle.text, second.labelTitle.text));
        Assert.Equal("item_image_4001", first.texturePhoto.mainTexture.name);
        Assert.True(first.gobjLock.activeSelf);
        Assert.False(second.btnBackground.enabled || album.CG[2].activeSelf);

        // Opening the first CG removes its lock, clears the home page's mark and records it as
        // watched. The test then waits for its animation to end.
        Tap(first.gameObject);
        Assert.False(first.gobjLock.activeSelf);
        Assert.False(GameObject.Find("UIRoot/HomePage/CharacterPanel/CGCollection").transform.Find("New").gameObject.activeSelf);
        Assert.True(((CGPhotoLockDAO)DAOFactory.GetDAO(DAOType.CGPhotoLock)).IsWatched(1));
        Assert.True(HostLoop.RunUntil(() => !CGPanel.IsAnimationPlaying, 200));
    }

    [Fact]
    public void TheTopBarsAddBuysFiveStoryPointsForFourHundredFiftyCoins()
    {
        EnterChapterList();
        Tap("UIRoot/StoryPage/StoryUI/AddTicket");
        BuyTicketDialog buy = Object.FindObjectOfType<BuyTicketDialog>();
        // The buy dialog offers packs of 1, 5 and 10.
        Assert.Equal(("x1", "x5", "x10"), (buy.itemCountx1.text, buy.itemCountx5.text, buy.itemCountx10.text));
        Tap(buy.itemIconx5.gameObject);
        Tap(buy.transform.Find("Buy").gameObject);

        BuyTicketCheckDialog check = Object.FindObjectOfType<BuyTicketCheckDialog>();
        // The x5 pack costs 450. Buying it takes 1000 coins to 550 and 3 points to 8.
        Assert.Equal(("x5", "450"), (check.numberLabel.text, check.spendLabel.text));
        Tap(check.transform.Find("Buy").gameObject);
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BuyTicketCheckDialog>() == null, 100));
        Assert.Equal((8, 550), (player.SystemPoints, player.GameCoins));
        // The client's player data already holds 8 without a reload.
        Assert.Equal(8, ((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).PlayerData.SystemPoints);
    }

    [Fact]
    public void ABoughtTalkChapterPlaysFreeAndABoughtSelectionChapterCostsAPointEachPlay()
    {
        // Both chapters are bought and reloaded. Chapter 1 is a talk and costs 0, so the points
        // stay 3, while chapter 2 has a selection and costs 1, taking them to 2.
        Chapter(2);
        Reload(ProxyDAOType.PlayerData, ProxyDAOType.ChapterRecord);
        var chapters = (StoryOutfitMissionDAO)DAOFactory.GetDAO(DAOType.StoryOutfitMission);
        foreach (int id in new[] { 1, 2 })
        {
            // Each dialog is built through its factory as on entering a level, and its right
            // button is the continue.
            new NormalChapterDialogFactory(chapters.FindOutfitMissionByChapterID(id), LevelState.EnterLevel, null).CreateDialog();
            NormalChapterDialog dialog = Object.FindObjectOfType<NormalChapterDialog>();
            Assert.Equal(id == 1 ? "需要消耗 0 點故事點" : "需要消耗 1 點故事點", dialog.contentSpend.text);
            dialog.OnRightButtonClickEvent();
            Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryMission", 600));
            Assert.Equal(id == 1 ? 3 : 2, player.SystemPoints);
        }
    }

    [Fact]
    public void WithoutStoryPointsContinueOpensTheBuyDialogAndSendsNothing()
    {
        player.SystemPoints = 0;
        Chapter(2, purchased: false);
        Reload(ProxyDAOType.PlayerData);
        EnterChapterList();
        Tap(Tabs + "Tab2");
        Tap(Object.FindObjectOfType<NormalChapterDialog>().transform.Find("Continue").gameObject);
        Assert.Equal("故事點不足，要購買故事點嗎？", Object.FindObjectOfType<BuyTicketDialog>().titleLabel.text);
        // No purchase request is sent, and the scene stays the story page.
        Assert.Equal(0, Calls("diary_purchaselevel"));
        Assert.Equal("StoryPage", Application.loadedLevelName);
    }

    [Fact]
    public void ShortOfCoinsTheCheckSaysSoAndTheWorldStays()
    {
        player.GameCoins = 100;
        Reload(ProxyDAOType.PlayerData);
        // The check dialog is made directly. With only 100 coins the buy is refused with a notice.
        new BuyTicketCheckDialogFactory(86, 10, "").CreateDialog();
        Object.FindObjectOfType<BuyTicketCheckDialog>().OnRightButtonClick();
        HostLoop.Frames(5);
        Assert.Equal("金幣不足", Object.FindObjectOfType<BaseDialog>().contentText.text);
        Assert.Null(Object.FindObjectOfType<BuyTicketCheckDialog>());
        Assert.Equal(0, Calls("game_buy_item"));
        // Points and coins stay at 3 and 100.
        Assert.Equal((3, 100), (player.SystemPoints, player.GameCoins));
    }

    [Fact]
    public void LeavingMidChapterAsksFirstThenGoesToTheChapterListWithoutTheCG()
    {
        Play(1);
        Tap("UIRoot/StoryMission/Leave");
        BaseDialog ask = Object.FindObjectOfType<BaseDialog>();
        Assert.Equal(("離開章節", "確定要離開嗎？"), (ask.contentText.text, ask.tipText.text));
        // The left button keeps the chapter going, and the right one leaves it.
        ask.OnLeftClick();
        HostLoop.Frames(5);
        Next();
        Assert.Equal("（今天是我到時尚雜誌社報到的第一天。）", Line());

        Tap("UIRoot/StoryMission/Leave");
        Object.FindObjectOfType<BaseDialog>().OnRightClick();
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "StoryPage", 600));
        HostLoop.Frames(5);
        Assert.Equal("初次見面", Text(Tabs + "Tab1/titleLabel"));
        // Leaving mid-chapter gives no CG item.
        Assert.False(player.Items.ContainsKey(4001));
    }

    [Fact]
    public void OnASecondPlaySkipReadsOnAloneUntilTheCall()
    {
        Chapter(1, played: 2);   // bought and played before; this play's purchase counted
        Play(1);
        // On a repeat play Skip shows, and it runs the talk on until the call, where the dialog
        // pauses.
        Assert.True(Find("UIRoot/StoryMission/Skip").activeSelf);
        Tap("UIRoot/StoryMission/Skip");
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<PhoneController>() != null, 200));
        Assert.Equal(TalkingState.Pause, Dialog.DialogController.TalkState);
    }

    [Fact]
    public void AChapterWhoseMissionIsNotInTheMissionDataReadsOnPastItsTestroomLine()
    {
        var tables = StaticTables;
        string missions = tables["outfitmission_story"];
        // Chapter 4's mission ID becomes 99 in the shared table text and is restored in finally.
        // Replace needs the row's exact key order; if the text differs, nothing changes and the
        // chapter keeps its mission.
        tables["outfitmission_story"] = missions.Replace("\"ChapterID\":4,\"StoryID\":1,\"MissionID\":1,", "\"ChapterID\":4,\"StoryID\":1,\"MissionID\":99,");
        try
        {
            Play(4);
            Assert.Equal("下午的拍攝需要妳換上適合的服裝。", Line());
            Next();
            // The two Nexts pass the testroom line without a testroom opening.
            Next();
            Assert.Equal("很好，這身打扮很適合妳。", Line());
        }
        finally
        {
            tables["outfitmission_story"] = missions;
        }
    }
}
