/*
 * Shows a number as plain text on its label.
 */
using UnityEngine;

public class TimerCounterUnitController : MonoBehaviour {
	
	public UILabel label;
	
	public void SetNumberActive(int number){
		label.text = number.ToString();
	}
}
