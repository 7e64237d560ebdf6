/*
 * Starts the game from the Login scene with a fresh data directory and no static data, so the
 * version check, static-data download and login all run for real. The constructor also clears the
 * static JSON dictionary through reflection, resets the server's version and status, records a
 * baseline for the call log and registers the scenes. Calls returns only the method names called
 * since that baseline, in order.
 */
using System.Reflection;
using Assets.Script.DataAccess;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests;

// The start from the Login scene as the host builds it: version check, static data download, login.
public class LoginTests
{
    readonly string data;
    readonly GameServer.Server server = GameWorld.Server;
    readonly int callsBefore;

    public LoginTests()
    {
        // Fresh returns the data directory; staticData: false leaves it without tables, so the
        // start has to download them.
        data = GameWorld.Fresh(staticData: false);
        // Only what this start downloads: no static table or downloaded file of an earlier test.
        ((Dictionary<string, string>)typeof(DAOStaticRepository).GetField("DictStaticJsonData", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        // Tests set these values to trigger the update and maintenance dialogs; the constructor
        // resets them because the server is shared.
        server.AppVersion = null;
        server.ServerStatus = 0;
        lock (server.World) callsBefore = server.Calls.Count;
        Scenes.Register();
    }

    List<string> Calls() { lock (server.World) return server.Calls.Skip(callsBefore).Select(c => c.Key).ToList(); }

    void StartAndReachTheLoadingPage()
    {
        Application.LoadLevel("Login");
        // One frame lets Login start before polling for the LoadingPage.
        HostLoop.Frame();
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "LoadingPage", 100));
    }

    [Fact]
    public void AReturningDeviceLogsInAndReachesTheHomePageShowingTheServersCoins()
    {
        GameServer.Player player;
        lock (server.World) player = server.World.CreatePlayer(Guid.NewGuid().ToString("N"), "Mia", 3);
        // The coins are set on the server record, so the label checked below can only come from
        // the server.
        player.GameCoins = 2345;
        // Storing the player's device id makes this start log in as the returning player.
        PlayerPrefs.SetString("DeviceID", player.DeviceUID);
        StartAndReachTheLoadingPage();
        // Login has filled in the player and the next scene before the LoadingPage takes over.
        Assert.Equal(player.Id, UserRecordInfo.player.Playerid);
        Assert.Equal("HomePage", SceneInfo.LoadNextScene);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "HomePage", 300));
        HostLoop.Frames(5);
        Assert.Equal("2345", GameObject.Find("UIRoot/HomePage/HomePageUI/playerCoin").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ANewDeviceKeepsItsIdAndGoesToTheTutorial()
    {
        StartAndReachTheLoadingPage();
        Assert.Equal("NewTeach", SceneInfo.LoadNextScene);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "NewTeach", 300));
        HostLoop.Frames(2);
        Assert.NotNull(GameObject.Find("TreatyUI"));
        // An unknown device keeps its own id in PlayerPrefs and makes exactly three calls, in this
        // order, before the tutorial.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, PlayerPrefs.GetString("DeviceID"));
        Assert.Equal(new[] { "get_server_list", "request_tutorial_state", "request_login" }, Calls());
    }

    [Fact]
    public void ASecondStartInTheSameRunDownloadsNothingAgain()
    {
        StartAndReachTheLoadingPage();
        // Each downloaded file in the data directory has one ReloadFileData entry; a second start
        // adds none and leaves one AssetBundleService.
        int files = Directory.GetFiles(Path.Combine(data, "1")).Length;
        Assert.Equal(files, UserRecordInfo.ReloadFileData.Count);
        StartAndReachTheLoadingPage();
        Assert.Equal(files, UserRecordInfo.ReloadFileData.Count);
        Assert.Single(Object.FindObjectsOfType<AssetBundleService>());
    }

    [Fact]
    public void AVersionMismatchShowsTheUpdateDialogWhoseButtonOpensTheStoreAndQuits()
    {
        server.AppVersion = 2;
        Application.LoadLevel("Login");
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<UpdateAppDialog>() != null, 100));
        // Sixty extra frames show that the dialog stops the start: the scene is still Login, only
        // the server list was requested and no data directory was made.
        HostLoop.Frames(60);
        var dialog = Object.FindObjectOfType<UpdateAppDialog>();
        Assert.Equal("客戶端有新版本\n請立即更新", dialog.titleText.text);
        Assert.Equal("Login", Application.loadedLevelName);
        Assert.Equal(new[] { "get_server_list" }, Calls());
        Assert.False(Directory.Exists(Path.Combine(data, "1")));

        // The update button opens the store page and asks the host to quit.
        dialog.OnClickUpdate();
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.love" }, HostLoop.OpenedUrls);
        Assert.True(HostLoop.QuitRequested);
    }

    [Fact]
    public void AServerUnderMaintenanceShowsItsDialogAndGoesNoFurther()
    {
        // Status 2 shows the maintenance dialog, and the start makes no call after
        // get_server_list.
        server.ServerStatus = 2;
        Application.LoadLevel("Login");
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<BaseDialog>() != null, 100));
        HostLoop.Frames(60);
        Assert.Equal("伺服器維護中\n詳情請看官方粉絲團", Object.FindObjectOfType<BaseDialog>().contentText.text);
        Assert.Equal(new[] { "get_server_list" }, Calls());
    }

    [Fact]
    public void TheStaticDataTheStartDownloadedIsWhatTheDaosRead()
    {
        StartAndReachTheLoadingPage();
        string saved = File.ReadAllText(Path.Combine(data, "1", "cloth.txt"));
        // The downloaded cloth table matches the source file byte for byte, is what the repository
        // returns, and gives ClothDAO the same itemID for cloth 33.
        Assert.Equal(File.ReadAllText(Path.Combine(GameWorld.Root, "src", "StaticData", "cloth.txt")), saved);
        Assert.Equal(saved, DAOStaticRepository.Get("cloth"));
        var row = JObject.Parse(saved)["allData"].First(r => (int)r["clothID"] == 33);
        Assert.Equal((int)row["itemID"], ((ClothDAO)DAOFactory.GetDAO(DAOType.Cloth)).SearchCloth(33).itemID);
    }
}
