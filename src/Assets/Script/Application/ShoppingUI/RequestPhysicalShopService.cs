/*
 * Sends a click count for one merchandise link, tagged with the player and device IDs, then hands
 * the response's success flag to the callback.
 */
using System;
using PL.Network;

/// <summary>
/// 實體店連結: 向伺服器記錄商品連結的點擊次數
/// </summary>
public class RequestPhysicalShopService
{
	public static void RequestHyperCount(int merchandiseID, Action<bool> onFinished)
	{
		HyperLinkCountAPI.Send body = new HyperLinkCountAPI.Send
		{
			player_id = UserRecordInfo.player.Playerid,
			deviceUID = UserRecordInfo.DeviceUID,
			merchandise_id = merchandiseID,
		};
		HyperLinkCountAPI request = new HyperLinkCountAPI(body);
		request.onSuccess = delegate(HyperLinkCountAPI.Response response)
		{
			// onFinished may be null; the request is still sent.
			if (onFinished != null)
			{
				onFinished(response.success);
			}
		};
		APINetworkService.RequestProcedual(request);
	}
}
