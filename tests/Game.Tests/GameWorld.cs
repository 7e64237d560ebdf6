using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests;

// Puts the game's static state where a test expects it: src/StaticData in DAOStaticService, a fresh data folder,
// no DAO cached from an earlier test.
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

    public static string Fresh()
    {
        HostLoop.Reset();
        DAOFactory.DisposeAllDAO();
        LoadStaticData();
        var data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        Application.persistentDataPath = data;
        return data;
    }
}
