using UnityEngine;
using System;



public class ThemeItemUIController : MonoBehaviour {

	private Theme themeData;

	private ItemDAO itemDAO;

	public ThemeItemUI themeItemUI;

	private Action<int> OnClickEvent;

	public int ThemeID {
		get {
			return themeData.themeID;
		}
	}

	public bool OutLineFlag {
		get;
		set;
	}

	/// <summary>
	/// Init the specified theme and clickEvent and lineFlag.
	/// </summary>
	/// <param name="theme">Theme.</param>
	/// <param name="clickEvent">Click event.</param>
	/// <param name="lineFlag">If set to <c>true</c> line flag.</param>
	public void Init(Theme theme, Action<int> clickEvent, bool lineFlag=false){
		OutLineFlag = lineFlag;

		themeData = theme;

		OnClickEvent = clickEvent;

		itemDAO = (ItemDAO)DAOFactory.GetDAO(DAOType.Item);

		RefreshUI();
	}
	/// <summary>
	/// Refreshs the U.
	/// </summary>
	public void RefreshUI(){
		Item item = itemDAO.FindItem(themeData.itemID);
		
		themeItemUI.SetThemeName(item.name);
		themeItemUI.SetOutLine(OutLineFlag);

		var bgDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;
		themeItemUI.SetThemeImage(bgDAO.FindAssetBundleName(themeData.playerBGID));
	}
	/// <summary>
	/// Clicks the theme item.
	/// </summary>
	public void ClickThemeItem () {
		if (OnClickEvent != null) {
			OnClickEvent(themeData.themeID);
		}
	}
}
