/*
 * Builds the update-app dialog. It sets the given title text and wires the dialog's update button
 * to the onUpdate callback supplied at construction.
 */
using UnityEngine;

public class UpdateAppDialogFactory : AbstractDialogFactory
{
    string DialogName="UpdateAppDialog";

    /* ----------UpdateAppDialogFactory---------------
     * UpdateApp Dialog的Factory，實做按下Update則前往下載。
     * 2013.10.28
     * 
     * ----------------------------------------------- */

    string titleText;
    /// <summary>
    /// May be null. In that case the click handler does nothing, and this factory does not close
    /// the dialog.
    /// </summary>
    System.Action onUpdate;

    UpdateAppDialog Dialog;



    public UpdateAppDialogFactory(string title, System.Action update)
    {
        titleText = title;
        this.onUpdate = update;
    }

    ~UpdateAppDialogFactory()
    {
        this.Dialog = null;
        this.onUpdate = null;
    }

    public override void LoadPrefab()
    {
        //加載dialog
        string prefabPath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject prefab = Instantiate(Resources.Load(prefabPath)) as GameObject;
        this.Dialog = prefab.GetComponent<UpdateAppDialog>();
    }
	
	public override void SetStrategy()
	{
        //設定Dialog相關內容
        AddStrategy(new SetString(Dialog.titleText, this.titleText));
    }
	
	public override void RegisterEvent()
    {
        //Dialog遊戲中的按鈕，都需要註冊Event事件
        Dialog.onClickUpdate += this.OnUpdateEvent;
    }

    /// <summary>
    /// 按下更新鍵，呼叫註冊時實作的Event
    /// </summary>
    void OnUpdateEvent(UpdateAppDialog dialog)
    {
        // The factory never destroys the dialog, so pressing update leaves it on screen unless the
        // callback removes it.
        if (this.onUpdate != null)
            this.onUpdate();
    }
}
