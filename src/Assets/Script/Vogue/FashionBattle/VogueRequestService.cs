/*
 * Wraps two vogue data requests behind callbacks. LoadVogueRequestData stores its callback in
 * OnFinish and asks the vogue request proxy DAO to refresh its main data; RequestCompelete then
 * runs the stored callback. RequestVogueRankList calls the rank list API and hands the result to
 * its callback as a VogueRankList.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System;
using PL;
using Newtonsoft.Json;
using PL.Network;
using Assets.Script.DataAccess.DataStruct;

namespace PL.Scene.VogueUI
{
	public class VogueRequestService
	{
		/// <summary>
		/// Holds only the latest callback; a second LoadVogueRequestData call made before the first
		/// completes replaces it.
		/// </summary>
		Action OnFinish;

		public VogueRequestService ()
		{
		}

		~VogueRequestService ()
		{
			OnFinish = null;
		}

		public void LoadVogueRequestData (Action onfinish)
		{
			OnFinish = onfinish;
			VogueRequestDataDAO DAO = DAOFactory.GetProxyDAO (ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
			DAO.RequestMainData (RequestCompelete);
		}

		public void RequestVogueRankList (Action<Assets.Script.DataAccess.DataStruct.VogueRankList> onfinish)
		{
			GetVogueRankListAPI api = new GetVogueRankListAPI (new GetVogueRankListAPI.Send ());
			api.onSuccess = data => {
				Assets.Script.DataAccess.DataStruct.VogueRankList list = new Assets.Script.DataAccess.DataStruct.VogueRankList () {
						allData = data.allData
					};
				if (onfinish != null) {
					onfinish (list);
				}
			};
			APINetworkService.RequestProcedual (api, true);
		}

		private void RequestCompelete (ProxyDAOBase dao)
		{
			if (OnFinish != null) {
				OnFinish ();
			}
		}

		private Assets.Script.DataAccess.DataStruct.VogueRankList GetVogueRankListData (string data)
		{
			// When deserialization yields null, a new VogueRankList is returned instead, so this
			// method never returns null.
			Assets.Script.DataAccess.DataStruct.VogueRankList list_data = JsonConvert.DeserializeObject<Assets.Script.DataAccess.DataStruct.VogueRankList> (data);
			if (list_data == null) {
				list_data = new Assets.Script.DataAccess.DataStruct.VogueRankList ();
			}
			return list_data;
		}
	}
}
