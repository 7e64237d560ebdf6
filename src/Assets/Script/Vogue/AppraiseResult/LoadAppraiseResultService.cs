/*
 * Saves a finished appraisal ranking and then shows the result screen. RequestSaveResult sends the
 * first four player IDs to the vogue request DAO. Its callback stores the returned time and
 * reloads the server time and vogue request proxies. Only after that reload does it instantiate
 * the result prefab with the list, the time and Root, and hide Root.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

namespace PL.Scene.VogueUI
{
	public class LoadAppraiseResultService
	{
		Transform Root;
		List<Contestants> ResultList;
		DateTime AppraiseTime;
		Action onBack;

		public LoadAppraiseResultService (Transform root, List<Contestants> result, Action callback)
		{
			Root = root;
			ResultList = result;
			onBack = callback;
		}

		~LoadAppraiseResultService ()
		{
			Root = null;
			ResultList = null;
		}

		public void RequestSaveResult ()
		{
			VogueRequestDataDAO DAO = DAOFactory.GetProxyDAO (ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
			// ResultList must hold at least four entries; indices 0 to 3 are sent in that order as
			// first to fourth place.
			int first = ResultList [0].PlayerID;
			int second = ResultList [1].PlayerID;
			int third = ResultList [2].PlayerID;
			int fourth = ResultList [3].PlayerID;
			DAO.SaveAppraiseResult (first, second, third, fourth, LoadAppraiseResultProduce);

		}

		private void LoadAppraiseResultProduce (DateTime time)
		{
			if (time != null) {
				AppraiseTime = time;
				ReLoadTimeDAO(() => LoadPrefab ());
			}
		}

		private void LoadPrefab ()
		{
			GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "VogueAppraiseResult")) as GameObject;
			VogueAppraiseResultUIController controller = InstantiateObject.GetComponent<VogueAppraiseResultUI> ().VogueAppraiseResultUIController;
			controller.SetAppraiseResultUIData (ResultList, AppraiseTime, Root);
			controller.SetClickBackEvent (onBack);
			// Root is hidden only after the controller has received it together with the back
			// callback.
			Root.gameObject.SetActive (false);
		}

		private void ReLoadTimeDAO (Action onfinish)
		{
				List<ProxyDAOType> TypeList = new List<ProxyDAOType> () {
						ProxyDAOType.ServerTime,
						ProxyDAOType.VogueRequest
				};
				
				ReLoadDAOService.ReLoadDAOList (TypeList, onfinish);
		}
	}
}
