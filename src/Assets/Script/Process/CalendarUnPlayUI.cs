/*
 * Setters for the labels of an unplayed calendar mission page, plus a toggle for the whole object;
 * CalendarPlayedUI inherits them. Each setter writes the given text as is.
 */
using UnityEngine;

/// <summary>
/// 月曆任務頁(未遊玩): 日期、標題、內容、剩餘遊玩次數
/// </summary>
public class CalendarUnPlayUI : MonoBehaviour {
    public UILabel dateLabel;
    public UILabel titleLabel;
    public UILabel contentLabel;
    public UILabel countLabel;

    public void SetObjActive(bool active) {
        gameObject.SetActive(active);
    }

    public void SetDataLabel(string text) {
        dateLabel.text = text;
    }

    public void SetTitleLable(string text) {
        titleLabel.text = text;
    }

    public void SetContentLabel(string text) {
        contentLabel.text = text;
    }

    public void SetCountLabel(string text) {
        countLabel.text = text;
    }
}
