/*
 * Makes a group of ButtonSwitchUI buttons act as one choice: once subscribed, a button that
 * switches on passes itself to RevertOtherButton, which reverts every other button in the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonSwitchManager : MonoBehaviour {

	public bool registOnStart;
	public List<ButtonSwitchUI> buttonList;
	void Awake () {
	
	}

	void Start(){
		if(registOnStart){
			RegisterButtonEvent();
		}
	}

	/// <summary>
	/// The index defaults to the first button; a null list does nothing, and an index outside the
	/// list throws.
	/// </summary>
	public void Init(int index = 0){
		if(buttonList != null){
			buttonList[index].Init();
		}
	}

	public void RegisterButtonEvent(){
		foreach(ButtonSwitchUI item in buttonList){
			item.onClickEvent +=RevertOtherButton;
		}
	}

	void RevertOtherButton(ButtonSwitchUI exceptionButton){
		foreach(ButtonSwitchUI item in buttonList){
			if(item != exceptionButton){
				item.RevertButton();
			}
		}
	}
}
