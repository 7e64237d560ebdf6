/*
 * Claims achievement and daily rewards for the current player and reports the outcome on the to-do
 * list panel. Both request methods send the player ID and device UID through APINetworkService and
 * route the server's success flag to Results. Results clears the panel's IsGetRewarding flag and
 * shows a result dialog.
 */
using System;
using System.Collections.Generic;
using PL;
using PL.Network;

public class RequestDailyRewardService {

		AchievementRecordDAO ToDoListRecordDAO;
		ToDoListPanelUI panelUI;
	
		public RequestDailyRewardService (ToDoListPanelUI ui) {
				panelUI = ui;
				ToDoListRecordDAO = DAOFactory.GetProxyDAO (ProxyDAOType.AchievementRecord) as AchievementRecordDAO;
			}

		~RequestDailyRewardService () {
				panelUI = null;
				ToDoListRecordDAO = null;
			}
	
		public void GetToDoListReward (int achievementid) {
				GetAchievementRewardAPI api = new GetAchievementRewardAPI (new GetAchievementRewardAPI.Send () {
								player_id = UserRecordInfo.player.Playerid,
								deviceUID = UserRecordInfo.DeviceUID,
								achievement_id = achievementid
						});
				// Only the success callback is set; the server's success flag, not the completion
				// of the request, picks the branch in Results.
				api.onSuccess = data => {
						Results (data.success);	
				};
				APINetworkService.RequestProcedual (api, true);
			}
	
		public void GetActiveRewards () {
				GetDailyRewardAPI api = new GetDailyRewardAPI (new GetDailyRewardAPI.Send () {
						player_id = UserRecordInfo.player.Playerid,
						deviceUID = UserRecordInfo.DeviceUID 
					});
				api.onSuccess = data => {
						Results (data.success);	
				};
				APINetworkService.RequestProcedual (api, true);
			}

		/// <summary>
		/// On success the four proxy DAOs are reloaded before the dialog from message pattern 10
		/// appears, so the panel reads fresh data; on failure the dialog from pattern 11 shows at
		/// once.
		/// </summary>
		private void Results (bool results) {
				StaticMessagePatternDAO dao = DAOFactory.GetDAO (DAOType.MessagePattern) as StaticMessagePatternDAO;
				if (results) {
						panelUI.IsGetRewarding = false;
						List<ProxyDAOType> TypeList = new List<ProxyDAOType> () {
								ProxyDAOType.AchievementRecord,
								ProxyDAOType.PlayerData, 
								ProxyDAOType.HavingCloth, 	
								ProxyDAOType.HavingItem
						};
							
						ReLoadDAOService.ReLoadDAOList (TypeList, new Action (() => {
								BaseDialogFactory ReceiveSuccess = new BaseDialogFactory (dao.FindMessagePattern (10), string.Empty, null, null);
								ReceiveSuccess.CreateDialog ();
							}));
					} else {
						panelUI.IsGetRewarding = false;
						BaseDialogFactory ReceiveFailed = new BaseDialogFactory (dao.FindMessagePattern (11), string.Empty, null, null);
						ReceiveFailed.CreateDialog ();
					}
			}
}
