/*
 * Drives game components through HostLoop frame by frame and checks what they leave behind. It
 * covers a label typed out over frames, a fade that calls back and destroys its object, a dialog
 * built by its factory and closed by a button message, and a scene change through the loading page
 * that keeps only the first copy of an object meant to survive loads.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

namespace Game.Tests;

// The game's scripts as the engine runs them: coroutines, tweens, prefabs and scene changes.
public class RuntimeTests
{
    /// <summary>
    /// xUnit builds a new instance for every fact, so GameWorld.Fresh runs before each test.
    /// </summary>
    public RuntimeTests() { GameWorld.Fresh(); }

    [Fact]
    public void AReadingLabelTypesItsTextLetterByLetterThenStops()
    {
        var go = new GameObject("Reading");
        go.AddComponent<UILabel>().text = "Hello";
        var reading = go.AddComponent<ReadingLabel>();
        reading.speed = 0.1f;
        reading.repeat = false;
        // After one frame only the first of five letters shows; with speed 0.1 the test then
        // allows up to 10 frames to reach three letters and 30 for the component to disable
        // itself.
        HostLoop.Frame();
        Assert.Equal("H", go.GetComponent<UILabel>().text);
        Assert.True(HostLoop.RunUntil(() => go.GetComponent<UILabel>().text == "Hel", 10));
        Assert.True(HostLoop.RunUntil(() => !reading.enabled, 30));
        Assert.Equal("Hello", go.GetComponent<UILabel>().text);
    }

    [Fact]
    public void AFadeRunsItsTweenThenClosesItsObject()
    {
        var go = new GameObject("Fade");
        // The object stays inactive while the fade is wired, so anything it starts on enable sees
        // tweenAlpha, seconds and onFinished already set.
        go.SetActive(false);
        var fade = go.AddComponent<FadeController>();
        fade.tweenAlpha = go.AddComponent<TweenAlpha>();
        fade.seconds = 1f;
        bool finished = false;
        fade.onFinished = () => finished = true;
        go.SetActive(true);
        // Fifteen frames fall short of the one-second fade, so onFinished must not have run yet;
        // the wait on go == null relies on Unity's equality, which reports a destroyed object as
        // null.
        HostLoop.Frames(15);
        Assert.False(finished);
        Assert.True(HostLoop.RunUntil(() => go == null, 30));
        Assert.True(finished);
    }

    [Fact]
    public void ADialogPrefabIsWiredByItsFactoryAndItsButtonClosesIt()
    {
        bool pressed = false;
        // With "Saved!", an empty second string and one callback, the dialog is expected to show
        // oneButtonRoot and hide twoButtonRoot.
        new BaseDialogFactory("Saved!", "", () => pressed = true).CreateDialog();
        HostLoop.Frame();
        var dialog = Object.FindObjectOfType<BaseDialog>();
        Assert.Equal("Saved!", dialog.contentText.text);
        Assert.True(dialog.oneButtonRoot.activeSelf);
        Assert.False(dialog.twoButtonRoot.activeSelf);
        // SendMessage stands in for the button's click; one frame later the callback has run and
        // the dialog is gone.
        dialog.gameObject.SendMessage("OnButtonClick");
        HostLoop.Frame();
        Assert.True(pressed);
        Assert.Null(Object.FindObjectOfType<BaseDialog>());
    }

    [Fact]
    public void TheHomeButtonGoesThroughTheLoadingPageAndKeepsTheObjectsKeptAcrossScenes()
    {
        // Both scenes create a GameSetting with DontDestroyOnLoadSpace, so after the change the
        // asserts require exactly one such component and that it be the StoryPage instance.
        HostLoop.RegisterScene("StoryPage", () =>
        {
            new GameObject("GameSetting").AddComponent<DontDestroyOnLoadSpace>();
            new GameObject("StoryRoot");
        });
        HostLoop.RegisterScene("LoadingPage", () => new GameObject("GameSetting").AddComponent<DontDestroyOnLoadSpace>());
        Application.LoadLevel("StoryPage");
        HostLoop.Frames(2);
        var setting = GameObject.Find("GameSetting");

        // Two frames after Execute, LoadingPage is loaded, HomePage waits in
        // SceneInfo.LoadNextScene, and StoryRoot, which has no keep-alive component, has been
        // destroyed.
        new BackToHomePageStrategy().Execute();
        HostLoop.Frames(2);

        Assert.Equal("LoadingPage", Application.loadedLevelName);
        Assert.Equal("HomePage", SceneInfo.LoadNextScene);
        Assert.Null(GameObject.Find("StoryRoot"));
        Assert.Single(Object.FindObjectsOfType<DontDestroyOnLoadSpace>());
        Assert.Same(setting, GameObject.Find("GameSetting"));
    }
}
