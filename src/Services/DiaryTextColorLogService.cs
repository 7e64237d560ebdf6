/*
 * Reads log colors from the LogColorController on the scene object named ColorPanel, which is
 * found once at construction. ColorData returns a new list of the aside, female, male and guest
 * hex colors, and TextColorData gives the body text color. Both are empty strings until that
 * controller's Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class DiaryTextColorLogService
{
    private GameObject colorpanel;

    public DiaryTextColorLogService()
    {
        this.colorpanel = GameObject.Find("ColorPanel");
    }

    public List<DiaryLogColorData> ColorData()
    {
        List<DiaryLogColorData> ColorDatas = new List<DiaryLogColorData>();
        // Throws if no ColorPanel object was found at construction.
        LogColorController _colorpanel = colorpanel.GetComponent<LogColorController>();
        ColorDatas.Add(new DiaryLogColorData() { Color = _colorpanel.AsideRGB, speakType = SpeakType.Aside });
        ColorDatas.Add(new DiaryLogColorData() { Color = _colorpanel.FemaleRGB, speakType = SpeakType.Female });
        ColorDatas.Add(new DiaryLogColorData() { Color = _colorpanel.MaleRGB });
        ColorDatas.Add(new DiaryLogColorData(){Color = _colorpanel.GuestRGB , speakType = SpeakType.Guest});
        return ColorDatas;
    }
    public string TextColorData()
    {
        LogColorController _colorpanel = colorpanel.GetComponent<LogColorController>();
        return _colorpanel.TextRGB;
    }
    ~DiaryTextColorLogService()
    {
        this.colorpanel = null;
    }
}
