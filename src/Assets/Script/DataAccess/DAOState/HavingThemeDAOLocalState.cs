/*
 * Offline theme strategy. LoadData queues the server request and sets an empty HavingThemes for
 * immediate use. A successful reply switches the owning DAO to the server state with the fetched
 * themes and then runs onFinished. This callback sends no observer notification.
 */
using System;
using PL.Network;
namespace Assets.Script.DataAccess.DAOState{
	public class HavingThemeDAOLocalState : HavingThemeDAOState {

		public HavingThemeDAOLocalState(HavingThemeDAO dao) : base(dao){}

        public override void LoadData(Action<ProxyDAOBase> onFinished)
        {
            var api = new GetPlayerThemeAPI(new GetPlayerThemeAPI.Send { player_id = UserRecordInfo.player.Playerid, deviceUID = UserRecordInfo.DeviceUID });
            api.onSuccess = (GetPlayerThemeAPI.Response data) =>
            {
                var tempList = new HavingThemes { themes = data.themes };

                HavingThemeDAO.SetState(new HavingThemeDAOServerState(HavingThemeDAO), tempList);

                if (onFinished != null)
                {
                    onFinished(HavingThemeDAO);
                }

            };

            APINetworkService.RequestProcedual(api, true, RetryType.Add);

            this.SetData(new HavingThemes());
        }
    }
}
