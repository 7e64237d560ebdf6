/*
 * Sends the current player's ID and device UID to InviteFBRewardAPI to claim the invite reward; no
 * success handler is attached, so nothing here acts on the reply.
 */
using PL.Network;

/// <summary>
/// FB邀請好友的獎勵
/// </summary>
public class RequestFBInviteRewardService
{
    public void ReuqestFBReward()
    {
        InviteFBRewardAPI.Send sendData = new InviteFBRewardAPI.Send
                                              {
                                                  player_id = UserRecordInfo.player.Playerid,
                                                  deviceUID = UserRecordInfo.DeviceUID
                                              };
        InviteFBRewardAPI inviteFBReward = new InviteFBRewardAPI(sendData);

        APINetworkService.RequestProcedual(inviteFBReward);
    }
}
