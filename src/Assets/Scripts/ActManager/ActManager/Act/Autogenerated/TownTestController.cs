/*
 * Checks the town flow on one-second timers. It finds the BuildingSlotsController, matches its
 * active displayers to the player's town list and clicks the building at ChoseBuildindex. It then
 * clicks the outfit place at ChosePlaceIndex, checks that the manager's ChoseObject is active,
 * starts the mission and looks for a WardrobeStyleController. BuildingSlotsController and Manager
 * are stored by earlier steps and read by later ones, so the timer order matters.
 */
namespace IntegrationTest
{
	using UnityEngine;
	using System.Linq;
	using System.Collections.Generic;
	using System;

	public class TownTestController : MonoBehaviour 
	{
		BuildingSlotsController BuildingSlotsController;
		ThemeOutfitBuildingManager Manager;
		public int ChoseBuildindex;
		public int ChosePlaceIndex;
		public bool CheckBuildingCreated;
		public bool CheckBuildingNumber;
		public bool ChekcThemePlaceCreated;
		public bool CheckChoseObject;
		public bool CheckTestroomCreated;

		void Start ()
		{		
			Invoke("CheckBuildingsPrefabCreated", 1);
			Invoke("CheckBuildingsActiveNumber", 2);
			Invoke("CheckBuildingClick", 3);		
			Invoke("CheckChoseObectActive", 4);
			Invoke("CheckTestroomPrefabCreated", 5);
		}
		
		void CheckBuildingsPrefabCreated ()
		{
			BuildingSlotsController = GameObject.FindObjectOfType<BuildingSlotsController>();
			
			if (BuildingSlotsController)
			{
				CheckBuildingCreated = true;
			}

		}
		
		void CheckBuildingsActiveNumber()
		{
			PlayerTownDAO playerTownDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerTown) as PlayerTownDAO;
			List<PlayerTown> playTownList = playerTownDAO.GetPlayerTownList();
			int index = 0;
			bool checkID = true;
            // Inactive slots are skipped; each active slot adds one to the count and must have its
            // BuildingID somewhere in the town list.
            foreach (TownBuildingDisplayer slot in BuildingSlotsController.DisplayerList)
			{

				if (slot.gameObject.activeSelf)
				{
					index++;
					checkID = checkID && playTownList.Find(e=> e.BuildingID.Equals(slot.BuildingID)) != null;
				}
			}



			// For example, three active slots whose IDs all appear in a three-entry list pass; the
			// same slots against a four-entry list fail, as does any active ID missing from the
			// list.
			if (index == playTownList.Count && checkID)
			{			
				CheckBuildingNumber = true;
			}

		}
		
		void CheckBuildingClick ()
		{

			if (ChoseBuildindex < BuildingSlotsController.DisplayerList.Count)
			{
				// Only an active displayer is clicked, but the manager search below runs either
				// way.
				if (BuildingSlotsController.DisplayerList[ChoseBuildindex].gameObject.activeSelf)
				{
					BuildingSlotsController.DisplayerList[ChoseBuildindex].ClickEvent();
				}
			}
			else
			{
				Debug.LogError ("Chose Building Index Out Of Range");
			}
			
			ThemeOutfitBuildingManager target = GameObject.FindObjectOfType<ThemeOutfitBuildingManager>();
			
			if (target)
			{
				ChekcThemePlaceCreated = true;
			}
		}
		
		void CheckPlaceActiveNumber ()
		{

		}

		void CheckChoseObectActive ()
		{
			List<OutfitPlaceDisplayer> displayerList = GameObject.FindObjectsOfType<OutfitPlaceDisplayer>().ToList();
			
			if (ChosePlaceIndex < displayerList.Count)
			{
				displayerList[ChosePlaceIndex].OnClickEvent();
			}
			else
			{
				Debug.LogError ("Chose Index Out of range");
			}
			
			Manager = GameObject.FindObjectOfType<ThemeOutfitBuildingManager>();

				if (Manager.ChoseObject.gameObject.activeSelf)
				{
					CheckChoseObject = true;
				}

				else
				{
					Debug.Log("Cant Find ThemeOutfitBuildingManager");
				}
		}

		void CheckTestroomPrefabCreated ()
		{
			// Manager comes from CheckChoseObectActive, which runs one second earlier.
			Manager.ClickMissionStartEvent();
			
			WardrobeStyleController[]target = GameObject.FindObjectsOfType<WardrobeStyleController>();
			if (target != null && target.Length > 0)
			{
				CheckTestroomCreated = true;
			}
			else
			{
				Debug.Log("Cant Find WardrobeStyleController");
			}
		}
		
	}
}
