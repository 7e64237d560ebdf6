/*
 * Mission-clear ticket dialog: SetRetro1 sets the ticket count label to "x1", SetContent reveals
 * the content label, and a left click passes this dialog to OnLeftButtonClick, doing nothing while
 * that is unset.
 */
using UnityEngine;
using System;

/// <summary>
/// 任務過關取得票券的 Dialog
/// </summary>
public class MissionTicketDialogUI : MonoBehaviour
{
    public UILabel title;
    public UILabel content;
    public UILabel moneyLabel;
    public UILabel ticketLabel;
    public GameObject Ticket;
    public GameObject Money;
    public UISprite ticket5;
    public UISprite ticket10;

    public Action<MissionTicketDialogUI> OnLeftButtonClick;

    public void SetRetro1()
    {
        ticketLabel.text = "x1";
    }

    public void SetContent()
    {
        content.gameObject.SetActive(true);
    }

    public void OnLeftButtonClickEvent()
    {
        if (OnLeftButtonClick != null)
            OnLeftButtonClick(this);
    }
}
