/*
 * Prepares and opens the fitting room for a vogue mission. The constructor resolves the mission
 * and the cloth ID list, pushes those IDs into the character's current outfit, and chains
 * DestoryTestroom after the caller's callback. LoadVogueMissionController builds the testroom
 * root, puts the mission controller under it and starts its setup coroutine. When the controller
 * invokes the callback, the testroom is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using PL;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

namespace PL.Scene.VogueUI
{
	public class LoadVogueMissionService
	{
		GameObject TestroomObj;
		Vogue VogueMission;
		List<int> ClothID;
		Action<bool> missionComplete;

		public LoadVogueMissionService (VogueRequestData voguedata, Action<bool> onfinish)
		{
			InitializeData (voguedata);
			missionComplete = onfinish;
			// This is a multicast delegate: the caller's callback runs first, then
			// DestoryTestroom. With a null callback only DestoryTestroom remains.
			missionComplete += DestoryTestroom;
		}

		~LoadVogueMissionService ()
		{
			VogueMission = null;
			missionComplete = null;
		}

		public void LoadVogueMissionController ()
		{
			TestroomObj = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "VogueTestroomRoot")) as GameObject;
		
			GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "VogueMissionController")) as GameObject;
			InstantiateObject.transform.parent = TestroomObj.transform;
			VogueMissionController controller = InstantiateObject.GetComponent<VogueMissionController> ();
			controller.SetMissionData (ClothID, VogueMission, missionComplete);
			controller.StartCoroutine (controller.SetupTestroomUI (TestroomObj));
		}

		private void InitializeData (VogueRequestData voguedata)
		{
			CharacterClothDAO characterClothDAO = DAOFactory.GetProxyDAO (ProxyDAOType.CharacterCloth) as CharacterClothDAO;
			VogueDAO vogueDAO = DAOFactory.GetDAO (DAOType.Vogue) as VogueDAO;
			VogueMission = vogueDAO.FindVogue (voguedata.VogueID);
		
			ClothID = new List<int> ();
			// A non-empty ClothID string such as "12,34" becomes [12, 34]; an empty one falls back
			// to the character's saved clothID list.
			if (voguedata.ClothID != string.Empty) {
				List<string> temp = voguedata.ClothID.Split (',').ToList ();
				foreach (string item in temp) {
					ClothID.Add (Convert.ToInt32 (item));
				}
			} else {
				ClothID = characterClothDAO.CharacterCloth.clothID;
			}
			characterClothDAO.CharacterCloth.nowClothID.Clear ();
			foreach (int item in ClothID) {
				characterClothDAO.AddNowClothID (item);
			}		
		
			// Observers are notified once, after the whole list is in place.
			characterClothDAO.NotifyObservers ();
		}

		private void DestoryTestroom (bool success)
		{
			GameObject.Destroy (TestroomObj.gameObject);
		}
	}
}
