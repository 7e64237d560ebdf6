/*
 * Shows how many new CG photos a story has. The badge is hidden at zero, and the count is capped
 * at 9 with the Add marker shown above that.
 */
using UnityEngine;

public class CGPhotoSum : MonoBehaviour
{
	public GameObject Add;
	public GameObject New;
	public UILabel Sum;
	public CGPhotoService service;
	
	void Start ()
	{
		New.SetActive(false);
		// Start uses the story ID held in PhotoController.
		NewSum( PhotoController.StoryID );
	}
	
	public void NewSum( int storyID )
	{
		service = new CGPhotoService();
		int sum = service.NewSum( storyID );

		if(sum>0)
		{
			New.SetActive(true);
			
			// Example: 12 shows "9" with Add, and 4 shows "4" without it.
			if(sum>9)
			{
				Add.SetActive(true);
				Sum.text = "9";
			}
			else
			{
				Add.SetActive(false);
				Sum.text = sum.ToString();
			}
		}
		else
		{
			New.SetActive(false);
		}
	}
}
