/*
 * Turns a button into a two-state switch: switching on swaps its normal and disabled sprites,
 * recolors the label with switchColor, then raises onClickEvent; RevertButton swaps the sprites
 * back and restores orgColor. The isPress flag keeps the two swaps paired, so a repeated call in
 * the same state does nothing.
 */
using UnityEngine;
using System.Collections;
using System;

public class ButtonSwitchUI : MonoBehaviour {

	bool isPress;
	public UIButton targetButton;
	public UILabel targetText;
	public Color orgColor;
	public Color switchColor;

	public Action<ButtonSwitchUI> onClickEvent{get;set;}

	void Awake () {
		isPress = false;
	}

	/// <summary>
	/// Switches on at the end of the current frame, and like SwitchButtonEvent it does nothing if
	/// the button is already on.
	/// </summary>
	public void Init(){
		StartCoroutine(WaitForEnable());
	}

	public void SwitchButtonEvent(){
		if(!isPress){
			string sprite = targetButton.normalSprite;
			targetButton.normalSprite = targetButton.disabledSprite;
			targetButton.disabledSprite = sprite;
			
			if(targetText != null){
				targetText.color = switchColor;
				targetText.effectColor = switchColor;
			}

			isPress = true;
			// ButtonSwitchManager subscribes here to revert the other buttons.
			if(onClickEvent != null){
				onClickEvent(this);
			}

		}
	}

	public void RevertButton(){
		if(isPress){
			string sprite = targetButton.normalSprite;
			targetButton.normalSprite = targetButton.disabledSprite;
			targetButton.disabledSprite = sprite;
			
			if(targetText != null){
				targetText.color = orgColor;
				targetText.effectColor = orgColor;
			}

			isPress = false;			
		}
	}

	IEnumerator WaitForEnable(){
		yield return new WaitForEndOfFrame();
		SwitchButtonEvent();
	}
}
