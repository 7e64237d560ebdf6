/*
 * Tests the cloth main-type selection UI with timed steps, each setting a public flag. At 1 s it
 * collects the selection controllers under SelectionRoot and expects 16, and at 2 s it clicks the
 * one matching SelectionType. At 3 s it checks that this controller's icon shows the selected
 * sprite, at 4 s it looks for a LocalWardrobeUI, and at 4.5 s it destroys UIRoot.
 */
namespace IntegrationTest
{
	using UnityEngine;
	using System.Linq;
	using System.Collections.Generic;

	public class TestrommSelectionUITest : MonoBehaviour
	{	
		List<MainTypeSelectionUIController> SelectionControllerList;
		MainTypeSelectionUIController ChoseController;
		public TestroomMainTypeSelectionUI SelectionUI;
		public GameObject UIRoot;
		public GameObject SelectionRoot;
		public ClothMainData SelectionType;
		public bool SelectionNumber;
		public bool ChangeSprite;
		public bool CreateLocalWardrobeUI;

		void Awake ()
		{
			SelectionControllerList = new List<MainTypeSelectionUIController>();
			SelectionNumber = false;
			ChangeSprite = false;
			CreateLocalWardrobeUI = false;
		}

		void Start ()
		{
			Invoke("CheckLoadSelectionUI", 1f);
			Invoke("CheckClickSelection", 2f);
			Invoke("CheckChangeSprite", 3f);
			Invoke("CheckCreateLocalWardrobeUI", 4f);
			Invoke("DestroyUIRoot", 4.5f);
		}

		void CheckLoadSelectionUI ()
		{	
			SelectionControllerList = SelectionRoot.GetComponentsInChildren<MainTypeSelectionUIController>().ToList();
			if (SelectionControllerList.Count == 16)
			{
				SelectionNumber = true;
			}

		}

		void CheckClickSelection ()
		{
			// SelectionType's int value is matched against each ClothMainTypeID; every match is
			// clicked, and the last one stays in ChoseController.
			int target = (int)SelectionType;
		
			foreach (MainTypeSelectionUIController controller in SelectionControllerList)
			{

				if (target == controller.ClothMainTypeID)
				{
					ChoseController = controller;
					controller.OnClickSelectionUI();
				}
			}

		}

		void CheckChangeSprite ()
		{	
			ClothMainTypeDAO dao = DAOFactory.GetDAO (DAOType.ClothMainType) as ClothMainTypeDAO;
			// Needs the ChoseController stored by the click step, whose type ID is looked up in
			// the cloth main type DAO to get the base sprite name.
			ClothMainType ultra = dao.FindMainTypeByTypeID(ChoseController.ClothMainTypeID);

			if (ChoseController.Icon.spriteName == (ultra.SpriteName + "_選取"))
			{
				ChangeSprite = true;
			}
		}
		
		void CheckCreateLocalWardrobeUI ()
		{
			LocalWardrobeUI target = GameObject.FindObjectOfType<LocalWardrobeUI>();
			if (target != null)
			{
				CreateLocalWardrobeUI = true;
			}

		}

		void DestroyUIRoot ()
		{
			Destroy(UIRoot.gameObject);
		}
	}
}
