/*
 * Buttons that leave the CG menu for the StoryPage scene.
 */
using UnityEngine;

public class CGMenu : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
		
	}
	
	public void LeaveDailyChapterScene()
	{
		Application.LoadLevel("StoryPage");
	}
	
	public void LeaveDiaryPage()
	{
		// Any TransferChapterEntity found is destroyed before StoryPage loads.
		var obj						= GameObject.FindObjectOfType<TransferChapterEntity>();
		
		if(obj != null)
		{
			GameObject.Destroy(obj.gameObject);
		}
		
		
		Application.LoadLevel("StoryPage");
	}
}
