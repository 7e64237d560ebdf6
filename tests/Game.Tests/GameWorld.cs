using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests;

// Puts the game's static state where a test expects it: src/StaticData in DAOStaticService, a fresh data folder,
// no DAO, scene or player left by an earlier test.
static class GameWorld
{
    public static string Root
    {
        get
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Game.sln"))) dir = dir.Parent;
            return dir.FullName;
        }
    }

    public static void LoadStaticData()
    {
        foreach (var file in Directory.GetFiles(Path.Combine(Root, "src", "StaticData"), "*.txt"))
            DAOStaticService.Add(Path.GetFileNameWithoutExtension(file), File.ReadAllText(file));
    }

    static GameServer.Server server;

    // The server stand-in, started once on a free loopback port; the client points at it.
    public static GameServer.Server Server
    {
        get
        {
            if (server == null)
            {
                server = new GameServer.Server(Path.Combine(Root, "src", "StaticData"));
                server.Start();
            }
            PL.Network.APIConfig.ServerPath = server.Url;
            WWWModel.Dis_Url = server.BaseUrl + GameServer.Server.TrackPath;
            return server;
        }
    }

    // A player the server knows, signed in on this device.
    public static GameServer.Player SignIn(string name = "Mia")
    {
        var device = Guid.NewGuid().ToString("N");
        GameServer.Player player;
        // The world is changed under its own lock, the same one these tests take around every
        // World change and read of Calls.
        lock (Server.World) player = Server.World.CreatePlayer(device, name);
        UserRecordInfo.DeviceUID = device;
        UserRecordInfo.player = new PlayerData { Playerid = player.Id };
        return player;
    }

    // A signed-in player past the tutorial, with the Login scene's GameSetting object (kept across scenes) awake and
    // the host's scene builders registered: where a returning player's play starts.
    public static GameServer.Player SignedIn()
    {
        Fresh();
        Scenes.Register();
        GameServer.Player player = SignIn();
        // 3 is the status these tests treat as past the tutorial; LoadingPageTests sets 1 for a
        // player still in it.
        UserRecordInfo.teachStatus = 3;
        UnityEngine.Object.Instantiate(Resources.Load("GameSetting")).name = "GameSetting";
        // One frame lets the new GameSetting object wake before the test goes on.
        HostLoop.Frame();
        return player;
    }

    /// <summary>
    /// Resets the shared static state and returns a new, empty data folder. With staticData false
    /// the tables stay empty, so a start has to download them.
    /// </summary>
    public static string Fresh(bool staticData = true)
    {
        HostLoop.Reset();
        DAOFactory.DisposeAllDAO();
        SceneInfo.LoadNextScene = string.Empty;
        UserRecordInfo.player = new PlayerData();
        UserRecordInfo.teachStatus = 0;
        UserRecordInfo.ReloadFileData.Clear();
        if (staticData) LoadStaticData();
        // A new GUID per call keeps each test's files, downloaded or written, out of every later
        // test.
        var data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        Application.persistentDataPath = data;
        return data;
    }
}
