/*
 * Searches for a player by invite code and, when the reply lists at least one player, sends a
 * friend invite to the first through RequestFriendsBehaviorService. A null or empty list ends the
 * flow silently.
 */
using PL.Network;

/// <summary>
/// 以邀請碼搜尋玩家，並邀請找到的玩家成為好友
/// </summary>
public class RequestFindFriendService
{
    public void RequestFindFriend(int inviteID)
    {
        SearchPlayerAPI api = new SearchPlayerAPI(new SearchPlayerAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            invite_id = inviteID
        });

        api.onSuccess = data =>
        {
            if (data.playerList != null && data.playerList.Count > 0)
            {
                RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(data.playerList[0], null);
                // Null callback: the invite is sent, but nothing runs on success.
                service.InviteFriend(null);
            }
        };

        APINetworkService.RequestProcedual(api);
    }
}
