/*
 * Exercises the clothes-info screen on one-second timers. It sets up a four-page slider whose
 * callback records slide direction and loads a ClothesInfoService for fixed cloth IDs. It then
 * fires next, previous, cloth click and exit on the ClothesInfoUI found there, and finally checks
 * the background texture name; each result lands in a public bool.
 */
namespace IntegrationTest
{
	using UnityEngine;
	using System.Collections.Generic;

	public class TestroomClothesInfoTestController : MonoBehaviour
	{
		public TweenSilderController testroomSlideMaskController;
		public UITexture bg;
		public ClothesInfoUI ui;
		public bool CheckSlideNext;
		public bool CheckSlideFormer;
		public bool CheckClickCloth;
		public bool CheckClickExit;
		public bool CheckBG;

		private void Start()
		{
			Invoke("TestroomSlideMasking", 1f);
			Invoke("CheckSlideNexting", 2f);
			Invoke("CheckSlideFormering", 3f);
			Invoke("CheckClickClothing", 4f);
			Invoke("CheckClickExiting", 5f);
			Invoke("CheckBGing", 6f);
		}
		
		void TestroomSlideMasking ()
		{
			testroomSlideMaskController.SetPages(4, 720f, 0);
			testroomSlideMaskController.slideEvent = CheckSlide;
			// 34 appears twice, so five IDs go to the service, covering four distinct cloths.
			List<int> list = new List<int>();
			list.Add(33);
			list.Add(45);
			list.Add(34);
			list.Add(35);
			list.Add(34);
			ClothesInfoService service = new ClothesInfoService(list, 1, 1);
			service.LoadInfo ();
			ui = GameObject.FindObjectOfType<ClothesInfoUI>();
		}

	

		void CheckSlide(int i)
		{
			// A value of 1 counts as sliding next; any other value counts as sliding former.
			if ( i == 1)
			{
				CheckSlideNext = true;
			}
			else
			{
				CheckSlideFormer = true;
			}
		}

		void CheckSlideNexting ()
		{
			ui.AfterEvent();
		}

		void CheckSlideFormering ()
		{
			ui.BeforeEvent();
		}

		void CheckClickClothing ()
		{
			ModelDressUI target = GameObject.FindObjectOfType<ModelDressUI>();
			
			if (target != null)
			{		
				ModelDressingController controller = target.dressingController;
				controller.DoffAllCloth();
			}
			CharacterClothDAO proxyDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth) as CharacterClothDAO;
			ui.ClickClothEvent();
			// Cloth 45 is one of the IDs loaded into the service in TestroomSlideMasking.
			CheckClickCloth = proxyDAO.HasCloth(45);
		}
		
		void CheckClickExiting ()
		{
			ClothesInfoUI target =GameObject.FindObjectOfType<ClothesInfoUI>();
			if (target == null)
			{
				CheckClickExit = true;
			}
		}

		void CheckBGing ()
		{
			CheckBG = bg.mainTexture.name == "Testroom01";
		}

	}


}
