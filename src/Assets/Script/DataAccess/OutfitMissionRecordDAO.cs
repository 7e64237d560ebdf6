/*
 * Caches a player's outfit mission records and fetches them from the server through two API calls,
 * each sent with the current player id and device UID. RequestMainData replaces the whole cached
 * list with the server's records, then hands back this DAO. RequestOutfitMissionRecord fetches one
 * record without touching the cache. Lookups by record or mission id read only the cached list, so
 * they reflect server data once RequestMainData's success handler has run.
 */
using PL.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Script.DataAccess
{
	public class OutfitMissionRecordDAO : ProxyDAOBase
	{
		private OutfitMissionRecordList outfitMissioRecordList;

		public OutfitMissionRecordDAO()
		{
			this.outfitMissioRecordList = new OutfitMissionRecordList();
		}

		public void AddRecord(OutfitMissionRecord newRecord)
		{
			this.outfitMissioRecordList.allData.Add(newRecord);
		}

		public OutfitMissionRecord FindRecord(int recordID)
		{
			var record = this.outfitMissioRecordList.allData.Find(e => e.recordID == recordID);
			return record;
		}


		/// <summary>
		/// True when at least one cached record belongs to the mission.
		/// </summary>
		public bool HasFindRecordsByMission(int missionID)
		{
			var source = this.outfitMissioRecordList.allData.Find(e => e.missionID == missionID);

			if (source != null)
			{
				return true;
			}
			return false;
		}

		public List<OutfitMissionRecord> FindRecordsByMission(int missionID)
		{
			var records = this.outfitMissioRecordList.allData.FindAll(e => e.missionID == missionID);
			return records;
		}

		public void RequestOutfitMissionRecord(int recordID, Action<OutfitMissionRecord> onFinished)
		{
			GetOutfitMissionDataAPI newAPI = new GetOutfitMissionDataAPI(
			new GetOutfitMissionDataAPI.Send()
			{
				player_id = UserRecordInfo.player.Playerid,
				deviceUID = UserRecordInfo.DeviceUID,
				outfitmission_record_id = recordID
			});

			newAPI.onSuccess += delegate(GetOutfitMissionDataAPI.Response data)
			{
				// Takes the last entry of the response, so three entries give index 2. An empty
				// response gives index -1 and passes null to the callback.
				var index = data.allData.Count - 1;

				if (onFinished != null)
				{
					onFinished(index >= 0 ? data.allData[index] : null);
				}
			};

			APINetworkService.RequestProcedual(newAPI, true, RetryType.Add);
		}



		public override void RequestMainData(Action<ProxyDAOBase> onFinished)
		{
			GetOutfitMissionAllDataAPI newAPI = new GetOutfitMissionAllDataAPI(
			new GetOutfitMissionAllDataAPI.Send()
			{
				player_id = UserRecordInfo.player.Playerid,
				deviceUID = UserRecordInfo.DeviceUID,
			});
			// Only onSuccess is subscribed here, so onFinished runs only after a successful
			// response.
			newAPI.onSuccess += delegate(GetOutfitMissionAllDataAPI.Response data)
			{
				// A new list object is swapped in, which replaces the previous cache, including
				// records added through AddRecord, rather than merging with it.
				var temp = new OutfitMissionRecordList{ allData = data.allData };

				this.outfitMissioRecordList = temp;

				if (onFinished != null)
				{
					onFinished(this);
				}


			};
			APINetworkService.RequestProcedual(newAPI, true, RetryType.Add);
		}


	}




}
