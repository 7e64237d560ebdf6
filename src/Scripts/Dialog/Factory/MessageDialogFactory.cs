/*
 * Builds a server message dialog. LoadPrefab instantiates either the network prefab or the base
 * prefab, SetStrategy queues the message text, and RegisterEvent binds the dialog's button to a
 * handler chosen by the message type. Each handler destroys the dialog, and the timeout and
 * resource-failure handlers then also load a scene. LoadPrefab must run before the other two steps
 * because they read the dialog field it sets.
 */
using System;
using UnityEngine;

public class ServerMessageDialogFactory : AbstractDialogFactory
{
    private string DialogName="BaseDialog";
    /// <summary>
    /// This is read when LoadPrefab runs, so it must be set before then to select the NETDialog
    /// prefab instead of the base one.
    /// </summary>
    public bool isNet;

    /*---------Base Dialog Factory----------
     * 產生基本Dialog，但劇情的Dialog因為有不同的UI Dialog，所以另外定義新的Factory
     * 
     * 
     * -------------------------------------*/

    private string Content;
    private ServerMessageType MessageType;
    private System.Action OnClickEvent;
    private BaseDialog dialog;

    public ServerMessageDialogFactory(string content, ServerMessageType messagetype, System.Action onclick=null) {
        this.Content=content;
        this.MessageType=messagetype;
        this.OnClickEvent = onclick;
    }

    ~ServerMessageDialogFactory()
    {
        this.dialog = null;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + (isNet ? "NETDialog" : DialogName);
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.dialog = obj.GetComponent<BaseDialog>();
    }

    public override void SetStrategy()
    {
        //设定Dialog相关内容
        AddStrategy(new SetString(dialog.contentText, this.Content));
    }

    public override void RegisterEvent()
    {
        // Message types other than the three listed get no click handler, so the button does
        // nothing for them.
        switch (this.MessageType)
        {
            case ServerMessageType.Message:
                dialog.onButtonClick += this.CloseDialog;
                break;
			case ServerMessageType.TimeOut:
                dialog.onButtonClick += this.TimeOutAction;
                break;
			case ServerMessageType.LoadingResource:
                dialog.onButtonClick += this.LoadingResourceFailAction;
                break;
        }
    }

    private void CloseDialog(BaseDialog dialog)
    {
        IDialogEventStategy destory = new DestroyEvent(this.dialog.gameObject);
        destory.EventTrigger();
    }

    private void TimeOutAction(BaseDialog dialog)
    {
        IDialogEventStategy destory = new DestroyEvent(this.dialog.gameObject);
        destory.EventTrigger();

		// A supplied callback replaces the default action. Without one, the currently loaded scene
		// is reloaded by name after the dialog is destroyed.
		if(this.OnClickEvent != null)
			this.OnClickEvent();
		else
        	Application.LoadLevel(Application.loadedLevelName);
    }
	
	private void LoadingResourceFailAction(BaseDialog dialog)
	{
		 IDialogEventStategy destory = new DestroyEvent(this.dialog.gameObject);
        destory.EventTrigger();

		Application.LoadLevel("LoadingPage");
	}
}
