/*
 * Loads the LoadingPage scene with SceneInfo.LoadNextScene set to a target, then runs host frames
 * until the target scene is the loaded level. The constructor signs in a player and records the
 * size of the server's call log, so Calls returns only the calls made during the test.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests;

// The LoadingPage: it loads the next scene's proxy DAOs from the server, checks its asset bundles, logs the
// loading and goes on to the next scene.
public class LoadingPageTests
{
    readonly GameServer.Player player;
    /// <summary>
    /// The length of the call log at construction; Calls skips this many entries.
    /// </summary>
    readonly int calls;

    public LoadingPageTests()
    {
        player = GameWorld.SignedIn();
        calls = GameWorld.Server.Calls.Count;
    }

    List<KeyValuePair<string, string>> Calls()
    {
        lock (GameWorld.Server.World) return GameWorld.Server.Calls.Skip(calls).ToList();
    }

    [Fact]
    public void ItLoadsTheNextScenesDaosFromTheServerAndGoesOnToThatScene()
    {
        SceneInfo.LoadNextScene = "HomePage";
        Application.LoadLevel("LoadingPage");
        Assert.True(HostLoop.RunUntil(() => Object.FindObjectOfType<TipController>() != null, 5));
        // The tip label must have text within the first five frames of loading.
        Assert.NotEqual("", Object.FindObjectOfType<TipController>().lableTip.text);
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "HomePage", 600));
        var dao = (PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData);
        // The player-data DAO holds the server's coin count once HomePage is reached.
        Assert.Equal(player.GameCoins, dao.PlayerData.GameCoins);
        Assert.Contains(Calls(), c => c.Key == "loading_click_log");
        Assert.True(HostLoop.RunUntil(() => AudioPlayer.audioController.audioPlayer.GetComponent<AudioSource>().clip != null, 30));
        // The town music clip is assigned after arrival, so the check waits up to 30 frames for
        // it.
        Assert.Equal("bgm_town", AudioPlayer.audioController.audioPlayer.GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void DuringTheTutorialItLoadsNoDao()
    {
        // With tutorial status 1 and NewTeach as the target, no get_player_data request is made.
        UserRecordInfo.teachStatus = 1;
        SceneInfo.LoadNextScene = "NewTeach";
        Application.LoadLevel("LoadingPage");
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == "NewTeach", 600));
        Assert.DoesNotContain(Calls(), c => c.Key == "get_player_data");
    }

    // Each target's loader loads its DAOs and its asset-bundle check reads them without a fault.
    [Theory]
    [InlineData("NewTeach")] [InlineData("StoryPage")] [InlineData("StoryMission")] [InlineData("Testroom")] [InlineData("TownPage")]
    [InlineData("Calendar")] [InlineData("DatingCarte")] [InlineData("DatingPage")] [InlineData("ShopPage")]
    public void EveryTargetSceneIsReached(string scene)
    {
        SceneInfo.LoadNextScene = scene;
        Application.LoadLevel("LoadingPage");
        // Each target gets up to 600 frames to load its DAOs and pass its asset-bundle check.
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == scene, 600));
    }
}
