/*
 * Requests the vogue rank list and then shows it. LoadVogueRankListProduce uses a new
 * VogueRequestService. When the list arrives, LoadPrefab instantiates the rank list prefab, gives
 * its controller the back callback and the data, puts it under Root at its origin, and closes the
 * vogue main menu.
 */
using UnityEngine;
using System;

namespace PL.Scene.VogueUI
{
	public class LoadVogueRankListService
	{
		Transform Root;
		Action onBack;
		global::VogueUI vogueUI;

		public LoadVogueRankListService (Transform root, Action callback, global::VogueUI v_ui)
		{
			Root = root;
			onBack = callback;
			vogueUI = v_ui;
		}

		~LoadVogueRankListService ()
		{
			Root = null;
			onBack = null;
		}

		public void LoadVogueRankListProduce ()
		{
			// The service instance is not kept; only its callback into LoadPrefab carries the flow
			// on.
			VogueRequestService requestService = new VogueRequestService ();
			requestService.RequestVogueRankList (LoadPrefab);
		}

		private void LoadPrefab (Assets.Script.DataAccess.DataStruct.VogueRankList data)
		{
			GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "VogueRankList")) as GameObject;
			VogueRankListUIController controller = InstantiateObject.GetComponent<VogueRankListUI> ().VogueRankListUIController;
			controller.SetClickBackEvent (onBack);
			controller.VogueRankList = data;
			SetObjTransform (InstantiateObject.transform);
			vogueUI.CloseMainMenu ();
		}

		private void SetObjTransform (Transform target)
		{
			target.parent = Root;
			target.localPosition = Vector3.zero;
			target.localScale = Vector3.one;
		}
	}
}
