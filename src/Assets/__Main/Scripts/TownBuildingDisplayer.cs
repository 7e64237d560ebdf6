/*
 * Town building view. It sets the name and the normal and pressed icons, and ClickEvent reports
 * BuildingID to the handler set by SetOnClickEvent, doing nothing if none is set.
 */
using UnityEngine;
using System;

/// <summary>
/// 城鎮的建築: 名稱、圖示, 點擊時回報建築ID
/// </summary>
public class TownBuildingDisplayer : MonoBehaviour {

	/// <summary>
	/// No setter method exists here, so this is set in the inspector or assigned directly.
	/// </summary>
	public int BuildingID;
	public UILabel NameLabel;
	public UIButton Icon;

	private Action<int> OnClick;

	public void SetActive(bool show){
		gameObject.SetActive(show);
	}

	public void SetOnClickEvent(Action<int> onclick){
		OnClick = onclick;
	}

	public void SetName(string name){
		NameLabel.text = name;
	}

	//一般與按下的圖
	public void SetIcon(string normal, string pressed){
		Icon.normalSprite = normal;
		Icon.pressedSprite = pressed;
	}

	public void ClickEvent(){
		if(OnClick != null){
			OnClick(BuildingID);
		}
	}
}
