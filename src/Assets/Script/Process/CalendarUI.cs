/*
 * Sets the remaining-ticket count and message line on the calendar page; callers pass already
 * formatted text.
 */
using UnityEngine;

/// <summary>
/// 月曆頁: 剩餘門票數量與提示訊息
/// </summary>
public class CalendarUI : MonoBehaviour {
    public UILabel ticketLabel;
    public UILabel messageLabel;

    public void SetTicketNumber(string text) {
        ticketLabel.text = text;
    }

    public void SetMessageLabel(string text) {
        messageLabel.text = text;
    }
}
