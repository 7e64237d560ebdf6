/*
 * Fetches the contestants list and then opens the appraisal screen. RequestContestantsListData
 * asks the vogue request proxy DAO for the list. The callback instantiates the appraise prefab,
 * gives its controller the back callback and the contestants, parents it under UIRoot and closes
 * the vogue main menu.
 */
using UnityEngine;
using System;
using PL;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

namespace PL.Scene.VogueUI
{
	public class LoadVogueAppraiseService
	{
		Transform UIRoot;
		Action onBack;
		global::VogueUI vogueUI;

		public LoadVogueAppraiseService (Transform root, Action callback, global::VogueUI v_ui)
		{
			this.UIRoot = root;
			onBack = callback;
			vogueUI = v_ui;
		}

		~LoadVogueAppraiseService ()
		{
			this.UIRoot = null;
			onBack = null;
		}

		public void RequestContestantsListData ()
		{
			VogueRequestDataDAO DAO = DAOFactory.GetProxyDAO (ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
			DAO.FindContestantsList (LoadAppraiseVogue);	
		}

		private void LoadAppraiseVogue (ContestantsList contestantsList)
		{
			GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "VogueAppraise")) as GameObject;
			VogueAppraiseUIController controller = InstantiateObject.GetComponent<VogueAppraiseUI> ().VogueAppraiseUIController;
			controller.SetClickBackEvent (onBack);
			controller.ContestantsList = contestantsList.allData;
			SetAppraiseVogueTransform (InstantiateObject.transform);
			vogueUI.CloseMainMenu ();
		}

		private void SetAppraiseVogueTransform (Transform target)
		{
			// Reparenting keeps the world position, so local position and scale are reset
			// afterwards to put the screen at the root's origin.
			target.parent = this.UIRoot;
			target.localPosition = Vector3.zero;
			target.localScale = Vector3.one;
		}
	}
}
