/*
 * Holds theme outfit rank data and sends background change requests. RankRequestServer calls its
 * callback right away with the stored RankList, which starts as a new ThemeOutfitPlaceRankList and
 * is replaced only by LoadComplete. ChangeBackgroundRequestServer sends the player, device, record
 * and background IDs, and forwards the server's success flag.
 */
using System;
using System.Collections.Generic;
using PL;
using Newtonsoft.Json;
using PL.Network;

namespace PL.Scene.VogueUI
{
		public class RequestOutfitPlaceService
		{
				ThemeOutfitPlaceRankList RankList;

				public RequestOutfitPlaceService ()
				{
						RankList = new ThemeOutfitPlaceRankList ();
				}

				public void RankRequestServer (List<int> missionlist, Action<ThemeOutfitPlaceRankList> Onfinish)
				{
						Onfinish (RankList);
				}

				public void ChangeBackgroundRequestServer (int recordID, int backgroundID, Action<bool> onfinish)
				{
						UpdateOutfitRecordBGAPI api = new UpdateOutfitRecordBGAPI (new UpdateOutfitRecordBGAPI.Send () {
								player_id = UserRecordInfo.player.Playerid,
								deviceUID = UserRecordInfo.DeviceUID,
								outrecord_id = recordID,
								background_id = backgroundID
								});

						api.onSuccess = data => {
								if (onfinish != null)
										onfinish (data.success);
						};

						APINetworkService.RequestProcedual (api, true);
				}

				private void LoadComplete (string data)
				{
						// On any exception RankList keeps its previous value; serialization errors
						// are logged as warnings and other exceptions as plain logs.
						try {
								ThemeOutfitPlaceRankList list_data = JsonConvert.DeserializeObject<ThemeOutfitPlaceRankList> (data);
								RankList = list_data;
						} catch (JsonSerializationException E) {
								UnityEngine.Debug.LogWarning (E);
						} catch (Exception E) {
								UnityEngine.Debug.Log (E);
						}
				}
		}
}
