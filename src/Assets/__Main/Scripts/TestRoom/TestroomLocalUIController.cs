/*
 * Drives the test room's local actions: outfit missions, the love-it request, leaving with or
 * without saving, and switching to the apparel view. The constructor finds the
 * WardrobeStyleController's parent object and keeps it as the root that is later shown, hidden or
 * destroyed. OnClickLoveitEvent snapshots the worn cloth IDs before its server request.
 * FreeTestroomBackEvent later saves that snapshot as the player's dress and then loads the home
 * page.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestroomLocalUIController
{
	/// <summary>
	/// Null until a love-it request is sent. FreeTestroomBackEvent treats null as nothing to
	/// re-save and loads scenes directly.
	/// </summary>
	private List<int> collectBeforeClothes;

	private TestroomLocalUI LocalUIDisplayer;

	private GameObject ParantRoot;

	public TestroomLocalUIController (TestroomLocalUI displayer)
	{
		LocalUIDisplayer = displayer;
		var testRoomController = GameObject.FindObjectOfType<WardrobeStyleController>();

		if (testRoomController != null) {
			// Stays null when no WardrobeStyleController exists, and SetTestroomRootActive then
			// does nothing.
			ParantRoot = testRoomController.gameObject.transform.parent.gameObject;
		}

	}

	~TestroomLocalUIController () {
		LocalUIDisplayer = null;
	}

	public void SetOutfitMission(string missionTitle, string missionContent) {
		LocalUIDisplayer.GotoApparel.SetActive(true);
		LocalUIDisplayer.BackButton.SetActive(false);

		LocalUIDisplayer.MissionUI.gameObject.SetActive(true);
		LocalUIDisplayer.MissionController = LocalUIDisplayer.MissionUI.MissionController;
		if (LocalUIDisplayer.MissionController == null) {
			mDebug.LogError("Didn't find MissionController with MissionUI relfect script ");
		}
		LocalUIDisplayer.MissionController.SetOutfitMission(missionTitle, missionContent);

	}

	public void OnClickLoveitEvent() {
		
		// Request Server
		if (GameObject.FindObjectOfType<BaseDialog>() == null)
		{
			// The snapshot and the server request happen only while no BaseDialog exists in the
			// scene.
			var characterClothDAO = DAOFactory.GetProxyDAO (ProxyDAOType.CharacterCloth) as CharacterClothDAO;
			collectBeforeClothes = new List<int>();
			collectBeforeClothes.AddRange(
				characterClothDAO.CharacterCloth.clothID);

			RequestTestroomService service = new RequestTestroomService ();
			service.LoveitRequestServer (UserRecordInfo.player.Playerid);	
		}
	}


	public void FreeTestroomBackEvent()
	{
		if (collectBeforeClothes != null)
		{
			RequestTestroomService service = new RequestTestroomService();
			service.SavePlayerDress(collectBeforeClothes, LoadingScenes);
		}
		else
		{
			LoadingScenes();
		}
	}

	public void FreeTestroomSaveEvent(System.Action callback)
	{
		var characterClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth) as CharacterClothDAO;

		// The cloth data save finishes by loading the home page through the loading scene.
		characterClothDAO.SaveData(LoadingScenes);
	}

	public void SetTestroomRootActive(bool show)
	{

		if (ParantRoot != null)
		{
			ParantRoot.SetActive(show);
		}
		

	}

	public void DestroyTestroom()
	{
		Object.Destroy(ParantRoot.gameObject);
	}

	public void GotoApparelEvent()
	{
		var loader = new LoadApparelService(0, OpenTestroomRoot);
		loader.LoadApparelController();
		// The root is hidden just after the apparel load starts. OpenTestroomRoot shows it again
		// when the loader calls back.
		SetTestroomRootActive(false);
	}

	private void OpenTestroomRoot() {
		SetTestroomRootActive(true);

		VogueMissionController missionController = GameObject.FindObjectOfType<VogueMissionController>();		
		ModelDressingController dressController = LocalUIDisplayer.ModelDressUI.dressingController;

		// With a VogueMissionController present, the model wears that mission's clothes; otherwise
		// the dressing controller just refreshes.
		if (missionController != null) {
			dressController.OutsideDataCloth(missionController.NowClothID);
		}
		else {
			dressController.Refresh();
		}

	}
	private void LoadingScenes () {
		// Sets HomePage as the next scene, then opens the LoadingPage level.
		SceneInfo.LoadNextScene = "HomePage";
		Application.LoadLevel("LoadingPage");
	}


}
