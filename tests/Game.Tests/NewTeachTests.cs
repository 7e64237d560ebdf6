/*
 * Runs the NewTeach scene as an unknown device with tutorial status 1, the state Login leaves it
 * in. The constructor resets the world, reads GameWorld.Server, sets the device id, status and an
 * empty PlayerData, and creates the GameSetting object before loading the scene. ToCreatePage goes
 * through the terms, opening and phone guide up to player creation, and CreateSent looks for a
 * create request carrying this test's device.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

using static Game.Tests.Touch;

namespace Game.Tests;

// The NewTeach scene as a device the server does not know meets it, left by Login with tutorial state 1.
public class NewTeachTests
{
    /// <summary>
    /// A new device id for each test, so FindByDevice can only find a player this test created.
    /// </summary>
    readonly string device = Guid.NewGuid().ToString("N");

    public NewTeachTests()
    {
        GameWorld.Fresh();
        _ = GameWorld.Server;
        UserRecordInfo.DeviceUID = device;
        UserRecordInfo.teachStatus = 1;
        UserRecordInfo.player = new PlayerData();
        // Renamed so that lookups by the name GameSetting find it without the (Clone) suffix.
        Object.Instantiate(Resources.Load("GameSetting")).name = "GameSetting";
        Scenes.Register();
        Application.LoadLevel("NewTeach");
        HostLoop.Frames(2);
    }

    // Agrees to the terms, taps the opening away, answers the phone (its bar dragged past 0.8) up to the create page.
    static void ToCreatePage()
    {
        Assert.Equal("本遊戲為免費遊玩，部分內容需另行付費購買。請妥善保管您的帳號資料，切勿提供給他人。",
            GameObject.Find("TreatyUI/Label").GetComponent<UILabel>().text);
        Tap("TreatyUI/Agree");
        Assert.Null(GameObject.Find("TreatyUI"));
        Tap("Opening(Clone)");
        var phone = Object.FindObjectOfType<PhoneGuideController>();
        // Press, bar value, release: the same message sequence a drag of the phone bar would send.
        phone.SendMessage("PressButton");
        phone.phoneBar.value = 0.9f;
        phone.SendMessage("ResleaseButton");
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("CreatePlayer(Clone)") != null, 100));
        HostLoop.Frames(2);
    }

    // The dialog's text, closed after reading.
    static string Dialog()
    {
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        var dialog = Object.FindObjectOfType<BaseDialog>();
        // Only the content line is returned; unlike the home-page helper, the tip is ignored.
        string text = dialog.contentText.text;
        dialog.OnButtonClick();
        HostLoop.Frame();
        return text;
    }

    bool CreateSent()
    {
        lock (GameWorld.Server.World)
            return GameWorld.Server.Calls.Any(c => c.Key == "request_create_player" && c.Value.Contains(device));
    }

    [Fact]
    public void AMissingConstellationOrNameShowsItsMessageAndSendsNothing()
    {
        ToCreatePage();
        Tap("CreatePlayer(Clone)/CreateButton");
        // The constellation is checked before the name, and neither failure sends a create request
        // or sets a player id.
        Assert.Equal("請選擇星座", Dialog());
        Tap("CreatePlayer(Clone)/Constellations/Constellation獅子座/Button");
        Tap("CreatePlayer(Clone)/CreateButton");
        Assert.Equal("請輸入名字", Dialog());
        Assert.False(CreateSent());
        Assert.Equal(0, UserRecordInfo.player.Playerid);
    }

    [Fact]
    public void ANewPlayerIsCreatedAndTheGuideEndsLoadingTheHomePage()
    {
        ToCreatePage();
        Tap("CreatePlayer(Clone)/PlayerIcons/Icon2");
        var model = GameObject.Find("CreatePlayer(Clone)/Model/Skeleton").GetComponent<SkeletonRenderer>();
        // Icon 2 switches the model's face attachment to face_237.
        Assert.Equal("face_237", model.skeleton.FindSlot("face").Attachment.Name);
        Tap("CreatePlayer(Clone)/Constellations/Constellation獅子座/Button");
        GameObject.Find("CreatePlayer(Clone)/PlayerName").GetComponent<UIInput>().value = "Lily";
        Tap("CreatePlayer(Clone)/CreateButton");
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("HeartGuide(Clone)") != null, 100));

        GameServer.Player player;
        lock (GameWorld.Server.World) player = GameWorld.Server.World.FindByDevice(device);
        // The server stores the typed name, icon 2 and constellation 5 for the chosen button,
        // along with cloth 237 and dressing 241.
        Assert.Equal(("Lily", 2, 5), (player.Name, player.Icon, player.Constellation));
        Assert.Contains(237, GameWorld.Server.World.Clothes(player));
        Assert.Contains(241, player.Dressing);
        Assert.Equal(player.Id, UserRecordInfo.player.Playerid);

        // Hearts are tapped while one is still present, at most 30 times, until the guide moves
        // on.
        for (int i = 0; i < 30 && GameObject.Find("HeartGuide(Clone)/HeartRoot/Heart(Clone)") != null; i++)
            Tap("HeartGuide(Clone)/HeartRoot/Heart(Clone)");
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("InterfaceGuide2(Clone)") != null, 100));
        Assert.Null(GameObject.Find("CreatePlayerUIHead"));
        Tap("InterfaceGuide2(Clone)");
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "LoadingPage", 100));
        Assert.Equal("HomePage", SceneInfo.LoadNextScene);
        // Finishing the guide sets tutorial 3 on both the server and the client before HomePage
        // loads.
        Assert.Equal((3, 3), (player.Tutorial, UserRecordInfo.teachStatus));
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "HomePage", 300));
        HostLoop.Frames(5);
        Assert.Equal(player.GameCoins.ToString(), GameObject.Find("UIRoot/HomePage/HomePageUI/playerCoin").GetComponent<UILabel>().text);
    }

    [Fact]
    public void AConstellationTheServerRefusesShowsMessage705AndCreatesNoPlayer()
    {
        ToCreatePage();
        Tap("CreatePlayer(Clone)/Constellations/Constellation獅子座/Button");
        // Setting the chosen constellation's id to 0 after the choice makes the server refuse the
        // request: it is sent, no player is created and the create page stays open.
        Object.FindObjectOfType<ChoseConstellationController>().CurrentConstellation.ConstellationData.ConstellationID = 0;
        GameObject.Find("CreatePlayer(Clone)/PlayerName").GetComponent<UIInput>().value = "Lily";
        Tap("CreatePlayer(Clone)/CreateButton");
        Assert.Equal("建立角色資料不完整", Dialog());
        Assert.True(CreateSent());
        lock (GameWorld.Server.World) Assert.Null(GameWorld.Server.World.FindByDevice(device));
        Assert.Equal(0, UserRecordInfo.player.Playerid);
        Assert.NotNull(GameObject.Find("CreatePlayer(Clone)"));
    }

    [Fact]
    public void APlayerCreatedEarlierGetsOnlyTheInterfaceGuide()
    {
        GameServer.Player player;
        lock (GameWorld.Server.World) player = GameWorld.Server.World.CreatePlayer(device, "Mia", 2);
        // Status 2 for a device that already has a player skips creation and shows only the
        // interface guide, after which Tutorial becomes 3.
        UserRecordInfo.teachStatus = 2;
        Application.LoadLevel("NewTeach");
        Assert.True(HostLoop.RunUntil(() => GameObject.Find("InterfaceGuide2(Clone)") != null, 100));
        Assert.Null(GameObject.Find("CreatePlayerUIHead"));
        Tap("InterfaceGuide2(Clone)");
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "LoadingPage", 100));
        Assert.Equal(3, player.Tutorial);
    }
}
