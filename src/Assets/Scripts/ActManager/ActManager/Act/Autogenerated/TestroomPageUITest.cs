/*
 * Sizes the page UI and slider to PageNumber in Awake. Timers then check the page sprites, slide
 * next and back, and destroy UIRoot at 2.5 s.
 */
namespace IntegrationTest
{
	using UnityEngine;

	public class TestroomPageUITest : MonoBehaviour
	{
		public GameObject UIRoot;
		public UIPanel PageUITest;
		public int PageNumber = 5;
		public TweenSilderController SlideController;
		public TestroomPageUIController PageUIController;
		public bool CreatePageNumber;
	
		void Awake ()
		{	
			PageUIController.PageNumber = PageNumber;
			SlideController.SetPages(PageNumber, PageUITest.width);
		}

		void Start ()
		{
			Invoke("CheckCreatePageNumber", 1f);
			Invoke("SlideNextPage", 1.5f);
			Invoke("SlideLastPage", 2f);
			Invoke("DestroyUIRoot", 2.5f);
		}

		void CheckCreatePageNumber ()
		{
			UISprite[] sprite = PageUIController.PageRoot.GetComponentsInChildren<UISprite>();
		
			// GetComponentsInChildren also counts a UISprite on PageRoot itself and skips inactive
			// children, so the flag needs exactly PageNumber active sprites.
			if (sprite.Length == PageNumber)
			{			
				CreatePageNumber = true;			
			}
		}

		void SlideNextPage ()
		{		
			SlideController.SlideNext();
		}

		void SlideLastPage ()
		{		
			SlideController.SlideFormer();
		}
		
		void DestroyUIRoot ()
		{
			Destroy(UIRoot.gameObject);
		}
	}
}
