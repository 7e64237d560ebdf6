/*
 * Scrolling text banner. AddMarquee queues texts in launchStack, and only one scrolls at a time
 * because a new one starts only when none is launching. Each finished marquee is removed and
 * destroyed, and then the first one left in the list is launched.
 */
using UnityEngine;
using System.Collections.Generic;

public class MarqueeUI : MonoBehaviour {

    public MarqueeText marqueeTextPrefab;
    public UIPanel mask;
    public MarqueeUIController controller;
    private List<MarqueeText> launchStack;

    void Awake()
    {
        this.controller = new MarqueeUIController(this);
        launchStack = new List<MarqueeText>();
    }

	void Start () {
	}

    public void AddMarquee(string text)
    {
        GameObject go = Instantiate(marqueeTextPrefab.gameObject) as GameObject;
        MarqueeText marquee = go.GetComponent<MarqueeText>();
        marquee.transform.parent = mask.transform;
        marquee.transform.localPosition = Vector3.zero;
        marquee.transform.localScale = Vector3.one;
        marquee.transform.rotation = Quaternion.identity;
        marquee.Text = text;
        Vector3 position = marquee.transform.localPosition;
        // Starts just past the right edge of the mask. With a mask width of 600 and a text width
        // of 200, x = 300 + 200 = 500.
        position.x += mask.width / 2f + marquee.Width;
        marquee.transform.localPosition = position;
        launchStack.Add(marquee);

        if (!HasLaunching()) LauchOne();
    }

    private void LauchOne()
    {
        if (launchStack.Count > 0)
        {
            MarqueeText marquee = launchStack[0];
            Vector3 position = Vector3.zero;
            // The target is past the left edge with a margin of 30. The same sizes give x = -300 -
            // 200 - 30 = -530.
            position.x = -1 * mask.width / 2f - marquee.Width - 30f;
            marquee.Launch(position, OnLaunchOver);
        }
    }

    private void OnLaunchOver(MarqueeText marquee)
    {
        launchStack.Remove(marquee);
        Destroy(marquee.gameObject);
        if (!HasLaunching()) LauchOne();
    }

    private bool HasLaunching()
    {
        foreach (MarqueeText marquee in launchStack)
        {
            if (marquee.launching) return true;
        }
        return false;
    }
}
