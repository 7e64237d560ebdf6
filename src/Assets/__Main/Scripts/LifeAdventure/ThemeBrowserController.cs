/*
 * Builds a selectable list of themes from ThemeService.FindHavingThemeData and saves the chosen
 * one. Init must run first: it creates the controller list, instantiates one item per theme under
 * ItemRoot with the current theme outlined, then points the button switch manager at that theme's
 * index. Each item calls back into ChoseItem, which moves the outline and records saveThemeID.
 * ClickDefinite persists that ID and then hides and destroys the browser; ClickCancel destroys it
 * without saving.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ThemeBrowserController : MonoBehaviour {

	/// <summary>
	/// Theme ID sent on confirm. It starts as the current theme and changes with each ChoseItem
	/// call.
	/// </summary>
	private int saveThemeID;

	private PlayerInforUIController playerInforController;
	
	private List<ThemeItemUIController> themeItemControllerList;

	public ButtonSwitchManager buttonSwtichManager;

	public UIGrid ItemRoot;

	public GameObject themeItemObj;


	void OnDestroy() {
		themeItemControllerList = null;
		playerInforController = null;
		Resources.UnloadUnusedAssets();
	}
	/// <summary>
	/// Init the specified controller.
	/// </summary>
	/// <param name="controller">Controller.</param>
	public void Init(PlayerInforUIController controller){
		playerInforController = controller;
		themeItemControllerList = new List<ThemeItemUIController>();
		CreateThemeItem();
		InitButtonManager();
	}
	/// <summary>
	/// Clicks the definite.
	/// </summary>
	public void ClickDefinite(){
		PlayerDataDAO playerDataDAO = 
			(PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData);

		// The browser is removed only inside the SaveTheme callback, so it stays open until that
		// callback runs.
		playerDataDAO.SaveTheme(UserRecordInfo.player.Playerid,saveThemeID,
		                        ()=>{
			this.StartCoroutine(DelayDestroy());
		});
	}
	/// <summary>
	/// Clicks the cancel.
	/// </summary>
	public void ClickCancel(){
		
		GameObject.Destroy(gameObject);
	}

	/// <summary>
	/// Creates the theme item.
	/// </summary>
	private void CreateThemeItem () {
		ThemeService themeService = new ThemeService();

		List<Theme> themeDataList = themeService.FindHavingThemeData();
		int currentThemeID = themeService.FindCurrentThemeID;

		for (int i = 0; i < themeDataList.Count; i++) {
			GameObject themeItem = Instantiate(themeItemObj) as GameObject;
			var themeItemUIController = themeItem.GetComponent<ThemeItemUIController>();
			themeItemUIController.Init(themeDataList[i], ChoseItem, currentThemeID == themeDataList[i].themeID ? true : false);

			ButtonSwitchUI buttonSwitchUI = themeItem.GetComponent<ButtonSwitchUI>();

			themeItemControllerList.Add(themeItemUIController);

			buttonSwtichManager.buttonList.Add(buttonSwitchUI);

			SetThemeItemTransform(themeItem);
		}		

		// Until the player picks another item, confirming saves the theme that was already
		// current.
		saveThemeID = currentThemeID;
	}

	private void InitButtonManager () {
		// FindIndex returns -1 when no created item matches saveThemeID, and that -1 is passed to
		// the manager unchanged.
		int initIndex = themeItemControllerList.FindIndex(e => e.ThemeID == saveThemeID);
		
		buttonSwtichManager.RegisterButtonEvent();
		buttonSwtichManager.Init(initIndex);
	}
	/// <summary>
	/// Sets the theme item transform.
	/// </summary>
	/// <param name="item">Item.</param>
	private void SetThemeItemTransform(GameObject item){
		item.transform.parent = ItemRoot.transform;
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = new Vector3(1f,1f,1f);
	}

	/// <summary>
	/// Choses the item.
	/// </summary>
	/// <param name="themeID">Theme I.</param>
	public void ChoseItem (int themeID) {

		foreach (var item in themeItemControllerList) {
			if (item.ThemeID != themeID) {
				item.OutLineFlag = false;
			} else {
				item.OutLineFlag = true;
			}
			item.RefreshUI();
		}

		saveThemeID = themeID;
	}


	private IEnumerator DelayDestroy () {
		// Hiding first takes the browser off screen at once; the destroy follows 0.1 seconds
		// later.
		gameObject.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		
		Destroy(gameObject);
	}
}
