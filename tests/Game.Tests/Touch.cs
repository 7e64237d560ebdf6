using UnityEngine;
using Xunit;

namespace Game.Tests;

// A player's finger and eyes in the tests: an active object by its path (a missing one fails the test, naming the
// path), a tap on it followed by 30 frames, a label's text (of a part of an item).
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
}
