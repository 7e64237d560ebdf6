/*
 * Wraps two network calls for mission tickets. One spends a ticket and, on success, records the
 * mission in the calendar and reloads player data. The other buys a ticket item with coins and
 * reloads player data. In both, onComplete runs only after the reload finishes.
 */
using PL.Network;
using System;

public class CalendarAPIService
{
    public static void DepleteMissionTicket(int missionID, Action onComplete, Action onFail = null)
    {
        ReduceMissionTicketAPI.Send body = new ReduceMissionTicketAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
        };
        ReduceMissionTicketAPI request = new ReduceMissionTicketAPI(body);
        // Status 1 chains the record add, then the PlayerData reload, then onComplete. Status 2
        // calls onFail if one was given. Any other status calls neither callback.
        request.onSuccess = delegate(ReduceMissionTicketAPI.Response data)
        {
            /*** Success to deplete ticket ***/
            if (data.status == 1)
            {
                CalendarRecordDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.CalendarRecord) as CalendarRecordDAO;
                dao.AddCalendarRecord(missionID, delegate()
                {
                    ReLoadDAOService.ReLoadDAO(ProxyDAOType.PlayerData, onComplete);
                });
            }

            /*** Ticket is not enough ***/
            if (data.status == 2 && onFail != null)
            {
                onFail();
            }
        };

        APINetworkService.RequestProcedual(request);
    }

    public static void BuyMissionTickeAPI(int merchandiseID, Action onComplete)
    {
        BuyGameItemAPI.Send body = new BuyGameItemAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            merchandise_id = new System.Collections.Generic.List<int>() { merchandiseID },
            payment_type = "Coin",
        };

        BuyGameItemAPI request = new BuyGameItemAPI(body);
        // When success is false, no callback runs, so onComplete is not called for a failed
        // purchase.
        request.onSuccess = delegate(BuyGameItemAPI.Response response)
        {
            if (response.success == true)
            {
                ReLoadDAOService.ReLoadDAO(ProxyDAOType.PlayerData, onComplete);
            }
        };

        APINetworkService.RequestProcedual(request);
    }
}
