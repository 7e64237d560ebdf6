/*
 * Panel behaviour with two actions. Leaving sends a server request with the reward's outfit record
 * ID and the background ID of the player's current theme. If that request succeeds, the callback
 * stored by SetData runs. If it fails, an auto-closing save-failed dialog is shown. Viewing others
 * opens the other-player records for the stored mission and hides the parent object, and that
 * view's completion shows the parent again and refreshes its ModelDressUI. SetData must run before
 * either click, because it stores the callback, the reward and the mission, and caches the parent.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;
using PL.Scene.VogueUI;

public class ChangerBackPanelController : MonoBehaviour {
	
	private GameObject ParentRoot;
	private Action Onfinish;
	private OutfitMissionReward OutfitMissionReward;
	private OutfitMission MissionData;
	
	public GameObject LeaveButton;
	public GameObject ViewOthersOutfit;

	public void SetData (Action onfinish ,OutfitMissionReward reward, OutfitMission outfitmission) {
		Onfinish = onfinish;
		OutfitMissionReward = reward;
		MissionData = outfitmission;
		// ParentRoot is taken from the transform's parent, so this panel must already be parented
		// when SetData runs.
		ParentRoot = this.gameObject.transform.parent.gameObject;
	}
	
	public void ClickLeaveEvent(){
		PlayerDataDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
		ThemeDAO thdao = DAOFactory.GetDAO(DAOType.Theme) as ThemeDAO;
		int playertheme = dao.PlayerData.theme_now;
		Theme theme = thdao.FindTheme(playertheme);
		
		RequestOutfitPlaceService request = new RequestOutfitPlaceService();
		request.ChangeBackgroundRequestServer(OutfitMissionReward.outfitRecordID, theme.playerBGID, RequestOnfinish);
	}
	
	public void ClickViewOthersOutfitEvent(){
		LoadOutfitMissionOthersRecordService outfitrecord = new LoadOutfitMissionOthersRecordService(MissionData.missionID, OthersRecordOnfinish);
		outfitrecord.ShowOthersRecord();
		ParentRoot.SetActive(false);
		ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(outfitrecord.outfitOthersRecord));
	}
	
	public void ClickChangeBackgroundEvent(){
		
	}
	
	private void OthersRecordOnfinish(){
		ParentRoot.SetActive(true);
		ParentRoot.GetComponentInChildren<ModelDressUI>().Refresh();
	}
	
	private void RequestOnfinish(bool success){
		if(success){
			Onfinish.Invoke();
		}else{
			AutoShutDownDialogFactory mm = new AutoShutDownDialogFactory(string.Empty, "儲存失敗！");
			mm.CreateDialog();
		}
	}
}
