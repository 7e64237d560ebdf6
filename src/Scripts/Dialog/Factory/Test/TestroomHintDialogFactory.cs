/*
 * Builds the hint dialog that sends the player to the testroom for a mission, showing the mission
 * description. Its single button first calls the close-story callback with false, then starts
 * LoadOutfitMissionService with the mission and its completion callback, and finally destroys the
 * dialog.
 */
using UnityEngine;

public class TestroomHintDialogFactory : AbstractDialogFactory
{
    /*---------TestroomHint Dialog Factory-----------
     * 任務提示：進更衣室
     * 
     * 2013.11.15
     * ------------------------------------------------*/

    private string DialogName="TestroomHintDialog";
    private TestroomHintDialog Dialog;
    private Assets.Script.DataAccess.OutfitMission Mission;
    private System.Action<Assets.Script.DataAccess.OutfitMissionReward> MissionComplete;
    /// <summary>
    /// Optional. It is invoked with false before the testroom loads, and skipped when null.
    /// </summary>
    private System.Action <bool> CloseStoryRootEvent;

    public TestroomHintDialogFactory(Assets.Script.DataAccess.OutfitMission mission, 
        System.Action<Assets.Script.DataAccess.OutfitMissionReward> missionComplete,
        System.Action<bool> clickevent)
    {
        Mission = mission;
        MissionComplete = missionComplete;
        CloseStoryRootEvent = clickevent;
    }

    ~TestroomHintDialogFactory()
    {
        this.Dialog = null;
        this.Mission = null;
        this.MissionComplete = null;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.Dialog = obj.GetComponent<TestroomHintDialog>();
    }
	
	public override void SetStrategy()
	{
        //設定Dialog相關內容
        base.AddStrategy(new SetString(this.Dialog.Content, this.Mission.description));
	}
	
	public override void RegisterEvent()
    {
        //註冊事件
        this.Dialog.OnButtonClick += this.LoadTestroom;
    }

    private void LoadTestroom(TestroomHintDialog dialog)
    {
		if(CloseStoryRootEvent != null)
			CloseStoryRootEvent(false);

        // The mission-complete callback is passed on to the service unchanged; this factory never
        // calls it.
        LoadOutfitMissionService testroomservice = new LoadOutfitMissionService(this.Mission, this.MissionComplete);
        testroomservice.LoadTestroomAndMissionController();
        // The dialog is destroyed last, after the testroom load has been started.
        Destroy(dialog.gameObject);
    }
}
