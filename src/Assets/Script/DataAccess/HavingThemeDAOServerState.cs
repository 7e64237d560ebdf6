/*
 * Online theme strategy. LoadData asks the server for the player's themes, replaces the stored
 * HavingThemes with the reply, and runs onFinished. It sends no observer notification, so code
 * that needs the update must use onFinished.
 */
using System;
using PL.Network;
namespace Assets.Script.DataAccess.DAOState{
	public class HavingThemeDAOServerState : HavingThemeDAOState {
		public HavingThemeDAOServerState(HavingThemeDAO havingThemeDAO) : base(havingThemeDAO){
		}
	    public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetPlayerThemeAPI(new GetPlayerThemeAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerThemeAPI.Response data) =>
            {
                var tempList = new HavingThemes { themes = data.themes };
                SetData(tempList);
                if (onFinished != null)
                {
                    onFinished(HavingThemeDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

        }
    }
}
