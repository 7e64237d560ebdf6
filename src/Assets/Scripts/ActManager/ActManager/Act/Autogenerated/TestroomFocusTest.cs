/*
 * Right-button release tweens forward and sets focus, left-button release tweens back and clears
 * it; OnFinished hides UIStage and Model while focused.
 */
using UnityEngine;

public class TestroomFocusTest : MonoBehaviour 
{
	public GameObject UIStage;
	public GameObject Model;
	bool isFocus;

	void Update ()
	{
		if(Input.GetMouseButtonUp(1))
		{
			this.GetComponent<TweenPosition>().PlayForward();
			isFocus = true;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			this.GetComponent<TweenPosition>().PlayReverse();
			isFocus = false;
		}
	}
	
	public void OnFinished()
	{
		UIStage.SetActive(!isFocus);
		Model.SetActive(!isFocus);
	}
}
