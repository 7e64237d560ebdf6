using PL.Network;
using System;
using UnityEngine;

namespace Assets.Script.DataAccess
{
	/// <summary>
	/// Asks the server for other players' records of one outfit mission, starting at a given
	/// offset. Each successful response replaces missionRecord, and the same list is passed to the
	/// caller's callback.
	/// </summary>
	public class OutfitMissionOthersRecordDAO : DataProvideBase
	{
		public OutfitMissionRecordList missionRecord;

		public OutfitMissionOthersRecordDAO()
		{
			this.missionRecord = new OutfitMissionRecordList();
		}




		public void RequestCommunityRecord(int missionID, int startfrom, Action<OutfitMissionRecordList> onFinished)
		{
			// The request carries the current player id, the device id, the mission id, and the
			// offset where the results start.
			GetOutfitCommunityRecordAPI newAPI = new GetOutfitCommunityRecordAPI(
			new GetOutfitCommunityRecordAPI.Send()
			{
				player_id = UserRecordInfo.player.Playerid,
				deviceUID = UserRecordInfo.DeviceUID,
				mission_id = missionID,
				startat = startfrom
			});
			newAPI.onSuccess += delegate(GetOutfitCommunityRecordAPI.Response data)
			{
				// The response records are wrapped in a new list object, so missionRecord is
				// replaced on every success.
				var localtemp = new OutfitMissionRecordList{ allData = data.allData };

				if (localtemp != null)
				{
					this.missionRecord = localtemp;
				}

				if (onFinished != null)
				{
					onFinished(localtemp);
				}
			};

			APINetworkService.RequestProcedual(newAPI, true, RetryType.Add);
		}

		public enum OrderType
		{
			Time,
			Like,
		}
	}
}
