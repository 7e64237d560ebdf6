/*
 * Builds the ticket dialog shown after a mission. LoadPrefab instantiates it and sets which ticket
 * and money parts are visible according to Status. SetStrategy queues the title, content, money
 * and ticket texts, and RegisterEvent wires the left button to close the dialog. Closing first
 * passes the dialog to onFinished, if one was given, and then destroys the dialog's game object.
 */
using System;
using UnityEngine;
using Assets.Script.DataAccess;

public class MissionTicketFactory : AbstractDialogFactory
{
    /// <summary>
    /// Mission過關，取得ticket的Dialog。像是ticket過場
    /// </summary>

    private string DialogName="MissionTicketDialog";
    private string Contenttext;
    private string Titletext;
    private string Moneytext;
    private string Retrotext;
    /// <summary>
    /// Selects the layout in SetPrefabUIActive. Only 0, 2 and 3 have branches, so any other value,
    /// such as 1, leaves the prefab's own visibility untouched.
    /// </summary>
    private int Status;

    private MissionTicketDialogUI RetroDialogUI;
    
    /// <summary>
    /// Optional. It is invoked with the dialog just before the dialog is destroyed, and skipped
    /// when null.
    /// </summary>
    private System.Action<MissionTicketDialogUI> onFinished;

    public MissionTicketFactory(string titletext, string contenttext, string retrotext, string moneytext,
        System.Action<MissionTicketDialogUI> onFinished, int status=0)
    {
        this.Titletext = titletext;
        this.Status = status;
        this.Contenttext = contenttext;
        this.onFinished = onFinished;
        this.Moneytext = moneytext;
        this.Retrotext = retrotext;
    }

    ~MissionTicketFactory()
    {
        this.RetroDialogUI = null;
        this.onFinished = null;
    }

    public override void LoadPrefab()
    {
        string dialogpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(dialogpath)) as GameObject;
        this.RetroDialogUI = obj.GetComponent<MissionTicketDialogUI>();
        SetPrefabUIActive(RetroDialogUI);
    }
	
	public override void SetStrategy()
	{
        //設定Dialog相關內容
        base.AddStrategy(new SetString(this.RetroDialogUI.title, this.Titletext));
        base.AddStrategy(new SetString(this.RetroDialogUI.content, this.Contenttext));
        base.AddStrategy(new SetString(this.RetroDialogUI.moneyLabel, this.Moneytext));
        base.AddStrategy(new SetString(this.RetroDialogUI.ticketLabel, this.Retrotext));
    }
	
	public override void RegisterEvent()
    {
        //註冊事件
        this.RetroDialogUI.OnLeftButtonClick += this.CloseDialog;
    }

    private void CloseDialog(MissionTicketDialogUI dialog)
    {
        //Close Dialog
        //呼叫Dialog Factory裡，OnFinished的Call Back Function再destroy這個Dialog
		//表示劇情結束
        if (this.onFinished != null)
            this.onFinished(dialog);
        IDialogEventStategy destory = new DestroyEvent(dialog.gameObject);
        destory.EventTrigger();

    }

    private void SetPrefabUIActive(MissionTicketDialogUI dialog)
    {
        // Status 2 shows the ticket part and hides the money part.
        if (Status == 2)
        {
            //Skip testroom一個貝幣
            dialog.Ticket.SetActive(true);
            dialog.Money.SetActive(false);
        }
        else if (Status == 3)
        {
            //購買未買過的chapter
            dialog.Ticket.SetActive(true);
            // Status 3 shows both parts, calls the dialog's SetRetro1 and SetContent, and hides
            // the ticket5 and ticket10 objects.
            dialog.SetRetro1();
            dialog.SetContent();
            dialog.ticket5.gameObject.SetActive(false);
            dialog.ticket10.gameObject.SetActive(false);
            dialog.Money.SetActive(true);
        }
        else if(Status==0)
        {
            // Status 0, which is the constructor's default, hides both the ticket part and the
            // money part.
            dialog.Ticket.SetActive(false);
            dialog.Money.SetActive(false);
        }
    }
}
