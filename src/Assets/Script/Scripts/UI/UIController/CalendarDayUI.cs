/*
 * One day cell of the calendar: setters write the day number and title with given colors and the
 * score sprite name, and toggle the today outline and the mask for days that already have a
 * record.
 */
using UnityEngine;

/// <summary>
/// 月曆上的一天: 日期、標題、評分、今天的外框、已有記錄的遮罩
/// </summary>
public class CalendarDayUI : MonoBehaviour
{
    public UILabel dateLabel;
    public UILabel titleLabel;
    public UISprite scoreSprite;
    public GameObject outLineObj;
    public GameObject maskObj;

    public void SetDateLabel(int day, Color32 color)
    {
        // The day is shown as a plain number, e.g. 5 becomes "5", without padding.
        dateLabel.text = day.ToString();
        dateLabel.color = color;
    }

    public void SetTitelLabel(string text, Color32 color)
    {
        titleLabel.text = text;
        titleLabel.color = color;
    }

    public void SetScoreSprite(string spriteName)
    {
        scoreSprite.spriteName = spriteName;
    }

    public void SetOutLineObjActive(bool active)
    {
        outLineObj.SetActive(active);
    }

    public void SetMaskObjActive(bool active)
    {
        maskObj.SetActive(active);
    }
}
