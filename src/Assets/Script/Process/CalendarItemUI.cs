/*
 * Sets the year-and-month heading of one month in the calendar.
 */
using UnityEngine;

/// <summary>
/// 一個月的月曆: 年月標題
/// </summary>
public class CalendarItemUI : MonoBehaviour {
    public UILabel dateLabel;

    public void SetDateLabel(string text) {
        dateLabel.text = text;
    }
}
