using UnityEngine;
using Xunit;

namespace Game.Tests;

// A player's finger and eyes in the tests: an active object by its path (a missing one fails the test, naming the
// path), a tap on it followed by 30 frames, a label's text (of a part of an item), a scene entered through the
// LoadingPage, a talk's line and the tap to the next; and the static tables the game reads.
static class Touch
{
    public static GameObject Find(string path)
    {
        GameObject go = GameObject.Find(path);
        Assert.True(go != null, path);
        return go;
    }

    public static void Tap(GameObject go)
    {
        UICamera.Notify(go, "OnClick", null);
        HostLoop.Frames(30);
    }

    public static void Tap(Component c) { Tap(c.gameObject); }

    public static void Tap(string path) { Tap(Find(path)); }

    public static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }

    public static string Text(GameObject item, string part) { return item.transform.Find(part).GetComponent<UILabel>().text; }

    // The scene reached as the game goes there: through the LoadingPage, which loads its data first.
    public static void Enter(string scene)
    {
        SceneInfo.LoadNextScene = scene;
        Application.LoadLevel("LoadingPage");
        HostLoop.Frame();
        Assert.True(HostLoop.RunUntil(() => Application.loadedLevelName == scene, 600));
        HostLoop.Frames(5);
    }

    // The talk's dialog (a story chapter's or a date's): the line shown once typed out, and a tap to the next line.
    public static TalkDialogUI Dialog { get { return UnityEngine.Object.FindObjectOfType<TalkDialogUI>(); } }

    public static string Line()
    {
        HostLoop.Frames(60);
        return Dialog.TextLabel.text;
    }

    // A tap ends the line being typed; the next one goes on.
    public static void Next()
    {
        if (!Dialog.DialogController.IsFinalText()) Tap(Dialog.gameObject);
        Tap(Dialog.gameObject);
    }

    // The static tables as the game downloaded them, by name, for a test that changes one and puts it back.
    public static Dictionary<string, string> StaticTables
    {
        get { return (Dictionary<string, string>)typeof(DAOStaticRepository).GetField("DictStaticJsonData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null); }
    }
}
