/*
 * Plays the dating screens end to end in the running client against the game server, tapping
 * objects by hierarchy path and checking both the screen and the server's player record. The
 * constructor takes a signed-in player from GameWorld, and Dispose clears the static state a date
 * or the album leaves behind. DateToTheTestroom walks from a carte to the mission board, and
 * SaveAndTalkToTheEnd saves the outfit and reads the talk out. Exp and TapAHeart then follow the
 * intimacy bar as its hearts are tapped.
 */
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// Dating: the cartes of characters 1-4 (DatingCarte: bubble, CG album, gift box) and a date (DatingPage: talk_7, the
// choice, the dating testroom, the reaction, the hearts that fill the intimacy bar, the gift box of coins, the town).
// The player wears 3 clothes: a dating mission scores 60, appraisal 2, 2 hearts; intimacy levels need 3, then 6.
public class DatingTests : IDisposable
{
    /// <summary>
    /// The server-side record of the signed-in player. Tests set its fields to arrange a case and
    /// read them to check what the requests changed.
    /// </summary>
    readonly GameServer.Player player;

    /// <summary>
    /// The server's shared world. Reading its call log is done under a lock on it.
    /// </summary>
    static GameServer.World World { get { return GameWorld.Server.World; } }

    public DatingTests()
    {
        player = GameWorld.SignedIn();
    }

    // A date leaves its character and the phone count; the album and the large CG leave their back steps.
    public void Dispose()
    {
        MissionDataInfor.DatingMission_CharacterID = 0;
        UserRecordInfo.PhoneSum = 0;
        ReturnStacker.Clear();
    }

    int Calls(string api)
    {
        // Counts the logged calls of one API whose body names this player. The comma after the ID
        // keeps player 1 from also matching bodies of player 12 or 15.
        lock (World) return GameWorld.Server.Calls.Count(c => c.Key == api && c.Value.Contains("\"player_id\":" + player.Id + ","));
    }

    /// <summary>
    /// Hierarchy path of a character's carte. For example, 3 gives UIRoot/DatingCarte/Carte3.
    /// </summary>
    static string Carte(int id) { return "UIRoot/DatingCarte/Carte" + id; }

    /// <summary>
    /// GameObject.Find returns only active objects, so an inactive object counts as not shown.
    /// </summary>
    static bool Shown(string path) { return GameObject.Find(path) != null; }

    static void Choose(string text)
    {
        // Waits, with a limit of 100, until any selection is active. Single then fails the test if
        // no button or more than one carries the text.
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectsOfType<SelectionUI>().Any(s => s.gameObject.activeInHierarchy), 100));
        Tap(Object.FindObjectsOfType<SelectionUI>().Single(s => s.ButtonLabel.text == text).gameObject);
    }

    // A carte's tap, up to the date's dating testroom (the right choice) and its board.
    static MissionDialogDisplayer DateToTheTestroom(int character)
    {
        Enter("DatingCarte");
        Tap(Carte(character));
        // Loading a scene gets the larger limit of 600, and a few more frames pass before the
        // first line is read.
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "DatingPage", 600));
        HostLoop.Frames(5);
        Assert.Equal("（今天要去哪裡約會呢？）", Line());
        Next();
        // Choosing the movie is what leads to the testroom, and the next line asks for a change of
        // clothes.
        Choose("去看電影");
        Assert.Equal("（先換件適合的衣服吧！）", Line());
        Next();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<MissionDialogDisplayer>() != null, 100));
        return Object.FindObjectOfType<MissionDialogDisplayer>();
    }

    // From the testroom's save to the end of the talk: the reaction's line, then the last one.
    static string SaveAndTalkToTheEnd()
    {
        // Calls the save handler directly rather than tapping it. The dating page then comes back,
        // and its first line is the reaction to the appraisal.
        Object.FindObjectOfType<TestroomLocalUI>().OnClickSave();
        Assert.True(HostLoop.RunUntil(() => Shown("UIRoot/DatingPage"), 200));
        string reaction = Line();
        Next();
        Assert.Equal("（今天的約會結束了。）", Line());
        Next();
        return reaction;
    }

    /// <summary>
    /// The bar's label reads as current/needed intimacy, for example 1/3.
    /// </summary>
    static string Exp() { return GameObject.Find("DatingBar/Bar/Exp").GetComponent<UILabel>().text; }

    static void TapAHeart()
    {
        // Taps only the first heart left. The 20 frames let the label move on before it is read
        // again.
        Tap(GameObject.Find("DatingBar/HeartRoot").transform.GetChild(0).gameObject);
        HostLoop.Frames(20);
    }

    [Fact]
    public void TheBarsDatingButtonShowsTheCartesWithTheBubbleAtFullLoveEnergyOnly()
    {
        // 599 is one short of 600, where the bubbles show. RequestMainData loads this value into
        // the client before the home page is entered.
        player.LoveEnergy = 599;
        bool loaded = false;
        DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData).RequestMainData(d => loaded = true);
        Assert.True(HostLoop.RunUntil(() => loaded, 100));
        Application.LoadLevel("HomePage");
        HostLoop.Frames(5);
        Tap("UIRoot/HomePage/MainMenu/DatingPageSprite");
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "DatingCarte", 600));
        HostLoop.Frames(5);
        // All four characters have a carte, whatever order the scene holds them in.
        Assert.Equal(new[] { 1, 2, 3, 4 }, Object.FindObjectsOfType<DatingCharacterUIDisplayer>().Select(d => d.CharacterID).OrderBy(i => i));
        Assert.False(Shown(Carte(1) + "/Bubble"));

        // At exactly 600, every carte shows its bubble once the carte scene is entered again.
        player.LoveEnergy = 600;
        Enter("DatingCarte");
        Assert.True(new[] { 1, 2, 3, 4 }.All(id => Shown(Carte(id) + "/Bubble")));
    }

    [Fact]
    public void ACartesTapStartsADateWithAMissionOfItsCharacter()
    {
        MissionDialogDisplayer board = DateToTheTestroom(3);
        Assert.Equal(1, Calls("request_start_dating"));
        // The server counts one date done for the player.
        Assert.Equal(1, player.Done["Dating"]);
        Assert.Equal("與文昊約會", board.Title.text);
        // The dating page is hidden while the testroom is up.
        Assert.False(Shown("UIRoot/DatingPage"));
    }

    [Fact]
    public void ADateWhoseMissionIsNotInTheMissionDataReadsOnPastItsTestroomLine()
    {
        // StaticTables is the shared table text. Mission ID 12 becomes 99, an ID the mission data
        // lacks, and finally puts the text back so later tests see the real table.
        var tables = StaticTables;
        string missions = tables["outfitmission_dating"];
        tables["outfitmission_dating"] = missions.Replace("\"MissionID\":12,", "\"MissionID\":99,");
        try
        {
            Enter("DatingCarte");
            Tap(Carte(3));
            Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "DatingPage", 600));
            HostLoop.Frames(5);
            // The first line is not checked here, so one Next passes it before the choice.
            Next();
            Choose("去看電影");
            Assert.Equal("（先換件適合的衣服吧！）", Line());
            Next();
            // With no mission, the Next after the clothes line reads on past the testroom line to
            // the reaction.
            Next();
            Assert.Equal("他露出了滿意的笑容。", Line());
        }
        finally
        {
            tables["outfitmission_dating"] = missions;
        }
    }

    [Fact]
    public void ADateRaisesIntimacyByItsHeartsGivesItsCoinsInAGiftBoxAndEndsInTheTown()
    {
        int coins = player.GameCoins;
        DateToTheTestroom(1);
        // Three worn clothes give appraisal 2 and its disappointed reaction. Its 2 hearts leave
        // level 1 with intimacy 2 of 3 and no gift box.
        Assert.Equal("他看起來有點失望……", SaveAndTalkToTheEnd());
        Assert.Equal((1, 2, 0), (player.Dating[1].Level, player.Dating[1].Intimacy, player.Dating[1].GiftBoxes));
        Assert.False(Shown("UIRoot/DatingPage/Talk"));
        Assert.True(Shown("UIRoot/DatingPage/Characters/Middle"));

        // The bar starts from the value before the date and gains one per tapped heart, while the
        // server already holds 2.
        Assert.Equal("0/3", Exp());
        Assert.Equal(2, GameObject.Find("DatingBar/HeartRoot").transform.childCount);
        TapAHeart();
        Assert.Equal("1/3", Exp());
        TapAHeart();
        Assert.Equal("2/3", Exp());

        // The date's gift box holds coins. Tapping the opened box after its animation leads on to
        // the town.
        AwardGiftBoxLoader box = Object.FindObjectOfType<AwardGiftBoxLoader>();
        box.OnGiftBoxClicked();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<OpenGiftBoxAnimationEvent>() != null, 100));
        Assert.Equal("金幣", Object.FindObjectOfType<OpenGiftBoxAnimationEvent>().award.labelName.text);
        HostLoop.Frames(40);
        Tap(Object.FindObjectOfType<OpenGiftBoxAnimationEvent>().gameObject);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "TownPage", 600));
        // The coins rise by the mission's score of 60 for three clothes.
        Assert.Equal(coins + 60, player.GameCoins);
    }

    // 5 clothes: 100 points, appraisal 3 (he is pleased), 3 hearts: level 1's 3 reached.
    [Fact]
    public void TheBestAppraisalPleasesHimAndReachingALevelAddsAGiftBoxAndTheBarCountsTheNextLevel()
    {
        // Items 71 and 237 are given before the player is dressed in them, which makes five worn
        // clothes.
        foreach (int cloth in new[] { 71, 237 }) World.Give(player, World.ClothItem(cloth), 1);
        player.Dressing = new List<int> { 33, 42, 48, 71, 237 };
        DateToTheTestroom(2);
        Assert.Equal("他露出了滿意的笑容。", SaveAndTalkToTheEnd());
        // Three hearts fill level 1's need of 3. The server moves to level 2 with intimacy 0 and
        // adds one gift box.
        Assert.Equal((2, 0, 1), (player.Dating[2].Level, player.Dating[2].Intimacy, player.Dating[2].GiftBoxes));

        Assert.Equal("0/3", Exp());
        TapAHeart();
        TapAHeart();
        Assert.Equal("2/3", Exp());
        TapAHeart();
        // The third heart completes level 1, so the bar starts over at level 2's need of 6.
        Assert.Equal("0/6", Exp());
    }

    [Fact]
    public void TheGiftButtonOpensAGiftBoxOfTheNextCGPieceAndItsNewMarkShows()
    {
        player.Dating[1].GiftBoxes = 1;
        Enter("DatingCarte");
        Assert.False(Shown(Carte(1) + "/CG/New"));
        Tap(Carte(1) + "/GiftBox");
        Assert.True(HostLoop.RunUntil(() => Shown("GiftBoxAwardLoader/GiftBox"), 100));
        // The request uses up the one box and gives item 5011.
        Assert.Equal(0, player.Dating[1].GiftBoxes);
        Assert.True(player.Items.ContainsKey(5011));

        Object.FindObjectOfType<AwardGiftBoxLoader>().OnGiftBoxClicked();
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<OpenGiftBoxAnimationEvent>() != null, 100));
        OpenGiftBoxAnimationEvent award = Object.FindObjectOfType<OpenGiftBoxAnimationEvent>();
        Assert.Equal("與文宇的約會 碎片1", award.award.labelName.text);
        // The award shows the CG piece's picture as well as its name.
        Assert.True(award.award.textureReward.gameObject.activeSelf);
        HostLoop.Frames(40);
        Tap(award.gameObject);
        // Tapping the opened box removes the whole loader. Only character 1's carte gains the new
        // mark.
        Assert.Null(GameObject.Find("GiftBoxAwardLoader"));
        Assert.True(Shown(Carte(1) + "/CG/New"));
        Assert.False(Shown(Carte(2) + "/CG/New"));
    }

    [Fact]
    public void WithoutAGiftBoxTheGiftButtonSendsNothing()
    {
        Enter("DatingCarte");
        Tap(Carte(1) + "/GiftBox");
        // With no box, the tap sends no request and opens no loader.
        Assert.Equal(0, Calls("request_dating_giftbox"));
        Assert.Null(Object.FindObjectOfType<AwardGiftBoxLoader>());
    }

    [Fact]
    public void TheAlbumShowsTheHeldPiecesTheLargeCGMarksThemSeenAndClosingClearsTheNewMark()
    {
        // The piece is given straight on the server, and entering the carte shows its new mark.
        World.Give(player, 5011, 1);
        Enter("DatingCarte");
        Assert.True(Shown(Carte(1) + "/CG/New"));

        Tap(Carte(1) + "/CG");
        DatingCGUI cg = Object.FindObjectOfType<DatingCGContainerUI>().GetComponentInChildren<DatingCGUI>();
        Assert.Equal("與文宇的約會 碎片1", cg.nameLabel.text);
        Tap(cg.gameObject);
        DatingLargeCGUI large = Object.FindObjectOfType<DatingLargeCGUI>();
        // With only 5011 held, the large view has a single child, CG1.
        Assert.Equal(new[] { "CG1" }, Enumerable.Range(0, large.transform.childCount).Select(i => large.transform.GetChild(i).name));
        // Opening the large CG marks the piece checked, but the carte's new mark stays until the
        // album closes.
        Assert.True(((CheckedDAO)DAOFactory.GetDAO(DAOType.Checked)).IsCheckedDatingCG(5011));
        Assert.True(Shown(Carte(1) + "/CG/New"));

        // The home button works as a back step here. The first tap closes the large CG and the
        // second closes the album, and only then is the mark cleared.
        Tap("UIRoot/MainMenu/HomePageSprite");
        Assert.Null(Object.FindObjectOfType<DatingLargeCGUI>());
        Tap("UIRoot/MainMenu/HomePageSprite");
        Assert.Null(Object.FindObjectOfType<DatingCGContainerUI>());
        Assert.False(Shown(Carte(1) + "/CG/New"));
    }

    [Fact]
    public void OnceAPictureIsWholeTheAlbumShowsItAloneAndOpeningItClearsTheNewMark()
    {
        // With these three items held, the picture counts as whole, and the album's one entry is
        // opened below.
        foreach (int item in new[] { 5011, 5012, 5001 }) World.Give(player, item, 1);
        Enter("DatingCarte");
        Assert.True(Shown(Carte(1) + "/CG/New"));
        Tap(Carte(1) + "/CG");
        Tap(Object.FindObjectOfType<DatingCGContainerUI>().GetComponentInChildren<DatingCGUI>().gameObject);
        Tap("UIRoot/MainMenu/HomePageSprite");
        Tap("UIRoot/MainMenu/HomePageSprite");
        Assert.False(Shown(Carte(1) + "/CG/New"));
    }

    [Fact]
    public void EachDatedCharacterHasAMissionThreeSelectionsWithOneAnswerAndAReactionPerAppraisal()
    {
        var missions = (DatingMissionDAO)DAOFactory.GetDAO(DAOType.DatingMission);
        var selections = (DatingSelectionDAO)DAOFactory.GetDAO(DAOType.DatingSelection);
        var reactions = (DatingAppraisalReactionDAO)DAOFactory.GetDAO(DAOType.DatingAppraisalReaction);
        // Each character found in the server's intimacy levels is checked once, as Distinct drops
        // repeats.
        foreach (int character in World.Rows("intimacy_level").Select(r => (int)r["character_id"]).Distinct())
        {
            // The static character ID decides whose mission RandomCreateDatingService creates and
            // SerchDatingEntityService reads. Dispose puts it back to 0.
            MissionDataInfor.DatingMission_CharacterID = character;
            new RandomCreateDatingService().CreateEntity();
            DatingOutfitMission mission = new SerchDatingEntityService().DatingMission;
            Assert.Equal(character, mission.CharacterID);
            List<DatingSelection> list = selections.FindDatingSelectionList(mission.DatingOutfitID);
            // Three selections are drawn from the list, and the whole list has exactly one answer.
            Assert.Equal((3, 1), (new RandomDatingSelectionService(list).RandomSelectionProduce().Count, list.Count(s => s.Answer)));
            // There is one reaction for each appraisal, 1 to 3.
            Assert.Equal(new[] { 1, 2, 3 }, reactions.FindDatingAppraisalReactionsByDatingID(mission.DatingOutfitID).Select(r => r.Appraisal).OrderBy(a => a));
            // A frame passes between characters.
            HostLoop.Frame();
        }
    }
}
