/*
 * Thin wrapper that forwards marquee text to the MarqueeUI given at construction.
 */
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;


public class MarqueeUIController
{
    private MarqueeUI marqueeUI;

    public MarqueeUIController(MarqueeUI marqueeUI)
    {
        this.marqueeUI = marqueeUI;
    }

    public void AddMarquee(string text)
    {
        marqueeUI.AddMarquee(text);
    }
}
