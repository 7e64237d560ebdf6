/*
 * Exercises the testroom, where the girl is dressed, through the same in-process server and test
 * host. Each test signs in a player and gives clothes with Own under the world's lock. It then
 * enters the scene and reads the state back from several places: the wardrobe's hangers, the worn
 * list in the CharacterCloth proxy data, the attachments on the model's Spine skeleton and the
 * server's player record. Mission tests open the testroom inside the current scene with
 * LoadOutfitMissionService and keep the result of its callback in the reward field.
 * TapThroughSettlement clicks through the settlement screens until that reward arrives.
 */
using Assets.Script.DataAccess;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The testroom: the free testroom scene (the girl, the wardrobe, saving, "love it") and the outfit missions that
// other scenes open in place, with their settlement.
public class TestroomTests
{
    /// <summary>
    /// Path of the instantiated testroom view under the scene's root; the mission tests look under
    /// "TestroomRoot(Clone)" instead, because there the root is instantiated into another scene.
    /// </summary>
    const string View = "TestroomRoot/TestroomLoader/TestroomView(Clone)";
    readonly GameServer.Player player;

    static GameServer.World World { get { return GameWorld.Server.World; } }

    public TestroomTests()
    {
        player = GameWorld.SignedIn();
    }

    // A cloth the player owns, bought that many minutes after the others.
    void Own(int cloth, int minutesLater = 0)
    {
        lock (World)
        {
            // Give must run first: the Items indexer on the next line needs the entry it creates.
            // The later Time decides the wardrobe's newest-first order.
            World.Give(player, World.ClothItem(cloth), 1);
            player.Items[World.ClothItem(cloth)].Time = World.Now.AddMinutes(minutesLater);
        }
    }

    /// <summary>
    /// Touch.Enter is named in full because this class's own Enter hides the statically imported
    /// one.
    /// </summary>
    static void Enter() { Touch.Enter("Testroom"); }

    static MainTypeSelectionUIController TypeIcon(int type)
    {
        return Object.FindObjectsOfType<MainTypeSelectionUIController>().Single(s => s.ClothMainTypeID == type);
    }

    /// <summary>
    /// A component counts as marked when its "New" child is active.
    /// </summary>
    static bool Marked(Component c) { return c.transform.Find("New").gameObject.activeSelf; }

    // Taps the type's icon and gives the clothes of its wardrobe, in their order on the hangers.
    static List<ClothUIDisplayer> Wardrobe(int type)
    {
        Tap(TypeIcon(type).gameObject);
        Transform root = Object.FindObjectOfType<LocalWardrobeUI>().HangerRoot;
        var clothes = new List<ClothUIDisplayer>();
        // Walks the hangers in child order and each hanger's Grid in child order, so the list
        // follows the hangers as shown.
        foreach (Transform hanger in root)
            foreach (Transform cloth in hanger.Find("Grid")) clothes.Add(cloth.GetComponent<ClothUIDisplayer>());
        return clothes;
    }

    static ClothUIDisplayer Cloth(int type, int id) { return Wardrobe(type).Single(c => c.ClothUIController.ClothData.clothID == id); }

    static List<int> Worn()
    {
        // Sorted, so tests can compare the worn set against fixed arrays.
        return ((CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth)).CharacterClothing().OrderBy(c => c).ToList();
    }

    static string Slot(string name)
    {
        Spine.Attachment a = Object.FindObjectOfType<ModelDressUI>().model.skeleton.FindSlot(name).Attachment;
        // Null means the slot has no attachment, as when the lower cloth has been taken off.
        return a != null ? a.Name : null;
    }

    [Fact]
    public void TheHomePagesTestroomButtonShowsTheGirlInTheServersDressingTheThemesBackgroundAndMarkedTypes()
    {
        player.ThemeNow = 2;
        Own(62);
        bool loaded = false;
        // The player data is loaded here by hand before HomePage is loaded directly, instead of
        // through Touch.Enter.
        DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData).RequestMainData(d => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 100));
        Application.LoadLevel("HomePage");
        HostLoop.Frames(5);

        Tap(GameObject.Find("UIRoot/HomePage/CharacterPanel/Testroom"));
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "Testroom", 600));
        HostLoop.Frames(10);

        // These are the server's dressing for the player (33, 42, 48), shown on the model's slots.
        Assert.Equal(("cloth_33", "cloth_42", "cloth_48"), (Slot("upper"), Slot("lower"), Slot("shoe")));
        Assert.Equal("bg_testroom_2", GameObject.Find(View + "/Background").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal(new[] { 2, 3, 4, 6, 13, 15 }, Object.FindObjectsOfType<MainTypeSelectionUIController>().Select(s => s.ClothMainTypeID).OrderBy(t => t));
        // Type 4 carries the new mark because cloth 62, just given, belongs to it.
        Assert.True(Marked(TypeIcon(4)));
        Assert.False(Marked(TypeIcon(2)));
    }

    [Fact]
    public void ATypesWardrobeHangsItsOwnedClothesNewestFirstWithWornAndNewMarks()
    {
        Own(70, 5);
        Enter();

        List<ClothUIDisplayer> lower = Wardrobe(3);
        // Cloth 70, bought 5 minutes after the others, hangs first; 42 is the one worn and 70 the
        // one that is new.
        Assert.Equal(new[] { 70, 42 }, lower.Select(c => c.ClothUIController.ClothData.clothID));
        Assert.Equal(new[] { false, true }, lower.Select(c => c.Worn.activeSelf));
        Assert.Equal(new[] { true, false }, lower.Select(c => Marked(c)));
        Assert.Equal("item_image_1070", lower[0].Icon.mainTexture.name);
        Assert.Null(GameObject.Find("LoadingView"));

        // Another type: the wardrobe moves out and the new one comes in.
        Assert.Equal(new[] { 33 }, Wardrobe(2).Select(c => c.ClothUIController.ClothData.clothID));
        // Switching types leaves one wardrobe in the scene, not two.
        Assert.Single(Object.FindObjectsOfType<LocalWardrobeUI>());
    }

    [Fact]
    public void TheClothInfoPagesThroughTheClothesOnTheHanger()
    {
        Own(70, 5);
        Enter();
        GameObject cloth = Cloth(3, 70).gameObject;
        UICamera.Notify(cloth, "OnPress", true);
        // The info opens after a hold of real time, so each step sleeps 20 ms until it appears.
        Assert.True(HostLoop.RunUntil(() => { Thread.Sleep(20); return Object.FindObjectOfType<ClothesInfoUI>() != null; }, 300));
        UICamera.Notify(cloth, "OnPress", false);
        ClothesInfoUI info = Object.FindObjectOfType<ClothesInfoUI>();
        // The first cloth (70) has no previous page, only a next one; "after" moves to 42 and
        // "before" back to 70.
        Assert.Equal(("百褶裙", false, true), (info.ClothName.text, info.before.activeSelf, info.after.activeSelf));

        Tap(info.after);
        Assert.Equal(("牛仔短褲", true, false), (info.ClothName.text, info.before.activeSelf, info.after.activeSelf));
        Tap(info.before);
        Assert.Equal("百褶裙", info.ClothName.text);
    }

    [Fact]
    public void HoldingAClothShowsItsInfoAndWearingItFromThereChecksIt()
    {
        Own(62);
        Enter();
        Assert.True(Marked(TypeIcon(4)));
        GameObject cloth = Cloth(4, 62).gameObject;

        UICamera.Notify(cloth, "OnPress", true);
        Assert.True(HostLoop.RunUntil(() => { Thread.Sleep(20); return Object.FindObjectOfType<ClothesInfoUI>() != null; }, 300));
        UICamera.Notify(cloth, "OnPress", false);
        // With the info open, a tap on the cloth doesn't wear it.
        Tap(cloth);
        Assert.DoesNotContain(62, Worn());

        ClothesInfoUI info = Object.FindObjectOfType<ClothesInfoUI>();
        Assert.Equal(("碎花洋裝", "碎花洋裝"), (info.ClothName.text, info.content.text));
        Assert.True(info.btnLogo.gameObject.activeSelf);
        Assert.Equal("store_icon_2", info.btnLogo.mainTexture.name);
        // The only cloth of type 4 has neither a previous nor a next page.
        Assert.False(info.before.activeSelf || info.after.activeSelf);

        Tap(info.transform.Find("Wear").gameObject);
        Assert.Null(Object.FindObjectOfType<ClothesInfoUI>());
        Assert.Contains(62, Worn());
        Assert.False(Marked(TypeIcon(4)));
    }

    [Fact]
    public void TappingTheSuitDoffsTopAndBottomAddsTheDefaultHairAndSaveKeepsItOnTheServer()
    {
        Own(62);
        Enter();
        ClothUIDisplayer suit = Cloth(4, 62);
        Tap(suit.gameObject);
        // The suit takes off both the top 33 and the bottom 42 and adds hair 71.
        Assert.Equal(new[] { 48, 62, 71 }, Worn());
        Assert.True(suit.Worn.activeSelf);
        Assert.Equal(("cloth_62_up", "cloth_62_down", "hair_71_f"), (Slot("upper"), Slot("lower"), Slot("hair_front")));

        Tap(GameObject.Find(View + "/TestroomUI/Save"));
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "HomePage", 600));
        // Saving returns to HomePage, and the server's dressing now equals the worn set.
        Assert.Equal(new[] { 48, 62, 71 }, player.Dressing.OrderBy(c => c));
    }

    [Fact]
    public void LoveItKeepsTheOutfitInTheBoxAndBackThenRestoresTheEarlierDressing()
    {
        Own(62);
        Enter();
        Tap(Cloth(4, 62).gameObject);
        Tap(GameObject.Find(View + "/TestroomUI/LoveIt"));
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        BaseDialog dialog = Object.FindObjectOfType<BaseDialog>();
        Assert.Equal(("參觀成功", "已完成"), (dialog.contentText.text, dialog.tipText.text));
        dialog.OnButtonClick();
        HostLoop.Frames(5);

        Tap(GameObject.Find(View + "/TestroomUI/Back"));
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "HomePage", 600));
        // "Love it" stored the outfit in a box aimed at the player's own id; Back then dropped the
        // change and left the server's dressing at 33, 42, 48.
        GameServer.OutfitBox box = player.OutfitBoxes.Last();
        Assert.Equal(player.Id, box.TargetId);
        Assert.Equal(new[] { 48, 62, 71 }, box.Clothes.OrderBy(c => c));
        Assert.Equal(new[] { 33, 42, 48 }, player.Dressing.OrderBy(c => c));
    }

    [Fact]
    public void TheWardrobesRulesTakeOffWhatConflictsAndKeepHairAndFace()
    {
        Own(62);
        Own(70);
        Own(237);
        Enter();
        ModelDressingController dressing = Object.FindObjectOfType<ModelDressUI>().dressingController;

        // Cloth 70 replaces the bottom 42 and brings hair 71. Suit 62 then replaces 33 and 70.
        // Bottom 42 replaces the suit without bringing 33 back. A second 42 takes it off.
        dressing.ChangeCloth(70);
        Assert.Equal(new[] { 33, 48, 70, 71 }, Worn());
        dressing.ChangeCloth(62);
        Assert.Equal(new[] { 48, 62, 71 }, Worn());
        dressing.ChangeCloth(42);
        Assert.Equal(new[] { 42, 48, 71 }, Worn());
        dressing.ChangeCloth(42);
        Assert.Equal(new[] { 48, 71 }, Worn());
        Assert.Null(Slot("lower"));

        // Cloth 237 stays on after a second tap, and tapping hair 71 doesn't remove it; the
        // refusal label appears a couple of frames later.
        dressing.ChangeCloth(237);
        dressing.ChangeCloth(237);
        dressing.ChangeCloth(71);
        Assert.Equal(new[] { 48, 71, 237 }, Worn());
        HostLoop.Frames(2);
        Assert.Contains(Object.FindObjectsOfType<UILabel>(), l => l.text == "不能直接脫掉喔");
    }

    // An outfit mission as the story, the calendar or the town opens it: the testroom comes in the current scene.
    OutfitMissionReward reward;

    void StartMission(int missionId)
    {
        bool loaded = false;
        // The mission reads these three sets of cached data, so they are reloaded before it opens.
        ReLoadDAOService.ReLoadDAOList(new List<ProxyDAOType> { ProxyDAOType.PlayerData, ProxyDAOType.HavingCloth, ProxyDAOType.CharacterCloth }, () => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 100));
        OutfitMission mission = ((OutfitMissionDAO)DAOFactory.GetDAO(DAOType.OutfitMission)).Find(missionId);
        new LoadOutfitMissionService(mission, r => reward = r).LoadTestroomAndMissionController();
        HostLoop.Frames(5);
    }

    static void Wear(int cloth)
    {
        Object.FindObjectOfType<ModelDressUI>().dressingController.ChangeCloth(cloth);
    }

    static void Save()
    {
        Object.FindObjectOfType<TestroomLocalUI>().OnClickSave();
    }

    // Taps through the settlement as the player would: score board, rank, gift box, each gift, love energy.
    void TapThroughSettlement()
    {
        var parts = new[] { typeof(StoryAnimationScoreController), typeof(LeaderBoardHintDialogUI), typeof(GiftBoxController), typeof(OpenGiftBoxAnimationEvent), typeof(StoryAnimationLoveController) };
        // Each round clicks whichever settlement parts exist and waits 40 frames; it stops when
        // the reward arrives, or after 40 rounds.
        for (int i = 0; i < 40 && reward == null; i++)
        {
            foreach (Type part in parts)
            {
                var c = Object.FindObjectOfType(part) as Component;
                if (c != null) UICamera.Notify(c.gameObject, "OnClick", null);
            }
            HostLoop.Frames(40);
        }
    }

    [Fact]
    public void AStoryMissionScoresTheSavedOutfitShowsTheSettlementAndGivesTheCallerTheReward()
    {
        Own(62);
        int coins = player.GameCoins, love = player.LoveEnergy;
        StartMission(1);
        MissionDialogDisplayer board = Object.FindObjectOfType<MissionDialogDisplayer>();
        Assert.Equal(("第一次拍攝", "換上清新的服裝參加雜誌拍攝"), (board.Title.text, board.Content.text));
        // Inside a mission the testroom offers GotoApparel in place of Back.
        Assert.Null(GameObject.Find("TestroomRoot(Clone)/TestroomLoader/TestroomView(Clone)/TestroomUI/Back"));
        Assert.NotNull(GameObject.Find("TestroomRoot(Clone)/TestroomLoader/TestroomView(Clone)/TestroomUI/GotoApparel"));

        Wear(62);
        Save();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<StoryAnimationScoreController>() != null, 100));
        Assert.Equal("60", Object.FindObjectOfType<StoryAnimationScoreController>().labelScore.text);
        // Saving scores the outfit (60 with the suit), removes the testroom and opens the
        // settlement.
        Assert.Null(GameObject.Find("TestroomRoot(Clone)"));
        TapThroughSettlement();

        Assert.Equal(60, reward.score);
        Assert.Null(Object.FindObjectOfType<SettlementUIController>());
        Assert.Equal(new[] { 48, 62, 71 }, player.Dressing.OrderBy(c => c));
        Assert.Contains(World.MissionRecords, m => m.PlayerId == player.Id && m.MissionId == 1 && m.Score == 60);
        // Mission 1's reward adds coins equal to the score (60) and 3 love energy, and the
        // client's cached coins match.
        Assert.Equal((coins + 60, love + 3), (player.GameCoins, player.LoveEnergy));
        Assert.Equal(coins + 60, ((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).PlayerData.GameCoins);
    }

    [Fact]
    public void ABetterReplayShowsTheNewRankOnTheLeaderBoard()
    {
        Own(62);
        Own(237);
        StartMission(1);
        Wear(62);
        Save();
        TapThroughSettlement();
        Assert.Equal(60, reward.score);

        reward = null;
        StartMission(1);
        Wear(237);
        Save();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<StoryAnimationScoreController>() != null, 100));
        // The frames let the score animation finish before the tap moves on to the rank.
        HostLoop.Frames(30);
        Tap(Object.FindObjectOfType<StoryAnimationScoreController>().gameObject);
        LeaderBoardHintDialogUI rank = Object.FindObjectOfType<LeaderBoardHintDialogUI>();
        // The replay with 237 scores 80, which puts the player at rank 2 on the board.
        Assert.Equal("2", rank.rankLabel.text);
        TapThroughSettlement();
        Assert.Equal(80, reward.score);
    }

    [Fact]
    public void TheStorysHintDialogHidesTheStoryAndOpensTheMissionsTestroom()
    {
        bool loaded = false;
        ReLoadDAOService.ReLoadDAOList(new List<ProxyDAOType> { ProxyDAOType.PlayerData, ProxyDAOType.HavingCloth, ProxyDAOType.CharacterCloth }, () => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 100));
        var story = new GameObject("StoryRoot");
        OutfitMission mission = ((OutfitMissionDAO)DAOFactory.GetDAO(DAOType.OutfitMission)).Find(1);
        // Passing story.SetActive lets the dialog hide the caller's scene root when the testroom
        // opens.
        new TestroomHintDialogFactory(mission, r => reward = r, story.SetActive).CreateDialog();
        TestroomHintDialog dialog = Object.FindObjectOfType<TestroomHintDialog>();
        Assert.Equal("換上清新的服裝參加雜誌拍攝", dialog.Content.text);

        dialog.OnClickButton();
        HostLoop.Frames(5);
        Assert.False(story.activeSelf);
        Assert.Null(Object.FindObjectOfType<TestroomHintDialog>());
        Assert.Equal("第一次拍攝", Object.FindObjectOfType<MissionDialogDisplayer>().Title.text);
    }

    [Fact]
    public void ADatingMissionRaisesTheCharactersIntimacyWithoutASettlement()
    {
        // Reset in the finally block, so later tests don't see this static character id.
        MissionDataInfor.DatingMission_CharacterID = 1;
        try
        {
            StartMission(8);
            Save();
            Assert.True(HostLoop.RunUntil(() => reward != null, 200));
            Assert.Null(Object.FindObjectOfType<SettlementUIController>());
            Assert.Null(GameObject.Find("TestroomRoot(Clone)"));
            var dating = Assert.IsType<DatingMissionReward>(reward);
            // A dating mission raises the character's intimacy from 0 to 2 and reports it without
            // a settlement.
            Assert.Equal((0, 2), (dating.Intimacy_before, dating.Intimacy_after));
            Assert.Equal(2, player.Dating[1].Intimacy);

            // A character with no dating record: the server's error, the testroom stays.
            reward = null;
            MissionDataInfor.DatingMission_CharacterID = 99;
            StartMission(8);
            Save();
            Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 200));
            Assert.Equal("系統錯誤\n <ERROR_SYSTEM_901>", Object.FindObjectOfType<BaseDialog>().contentText.text);
            // On the server's error, the testroom stays open and the callback is never called.
            Assert.NotNull(GameObject.Find("TestroomRoot(Clone)"));
            Assert.Null(reward);
        }
        finally
        {
            MissionDataInfor.DatingMission_CharacterID = 0;
        }
    }
}
