using Assets.Script.DataAccess.DataStruct;
using Assets.Script.Common;
using Assets.Script.DataAccess.XMLService;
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
