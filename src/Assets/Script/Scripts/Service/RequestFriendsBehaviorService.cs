/*
 * Performs social actions on one Friend given at construction: sending a gift, deleting, visiting
 * and inviting. Each builds an API request with the current player ID, device UID and the friend's
 * ID, attaches an onSuccess handler and passes it to APINetworkService.RequestProcedual. The
 * onGift callback runs only after a successful gift, once player data has been reloaded.
 */
using PL;
using PL.Network;
using System;

/// <summary>
/// 對一位玩家的社交行為：送故事點、刪除好友、參觀、邀請成為好友
/// </summary>
public class RequestFriendsBehaviorService
{
    private Friend friend;
    private Action onGift;

    public RequestFriendsBehaviorService(Friend friend, Action onGift)
    {
        this.friend = friend;
        this.onGift = onGift;
    }

    public void SendGiftToFriend()
    {
        SendMailAPI api = new SendMailAPI(new SendMailAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            friend_id = friend.playerID
        });

        api.onSuccess = data =>
        {
            // The reply can still report success false; only a true flag marks the friend as
            // gifted.
            if (data.success)
            {
                FriendsDAO friendsDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
                // Records the gift on the friend list and saves it with no callback, then reloads
                // PlayerData, whose completion runs onGift.
                friendsDAO.SetGifsFriendsData(friend.playerID);
                friendsDAO.Save(null);

                ReLoadDAOService.ReLoadDAO(ProxyDAOType.PlayerData, onGift);
            }
        };

        APINetworkService.RequestProcedual(api);
    }

    public void DeleteFriend()
    {
        DeleteFriendAPI api = new DeleteFriendAPI(new DeleteFriendAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            friend_id = friend.playerID
        });

        api.onSuccess = data =>
        {
            FriendsDAO friendsDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
            // Refetches the friend list rather than removing the entry locally; the cast picks the
            // Action<ProxyDAOBase> overload for a null callback.
            friendsDAO.RequestMainData((Action<ProxyDAOBase>)null);
        };

        APINetworkService.RequestProcedual(api);
    }

    public void VisitFriend()
    {
        GetTargetPlayerDataAPI api = new GetTargetPlayerDataAPI(new GetTargetPlayerDataAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            target_player_id = friend.playerID
        });

        api.onSuccess = data =>
        {
            // Copies the visited player's data, gifted stories and friend flag into a VisitPlayer,
            // which VisitPlayerFactory uses to build the visit page.
            VisitPlayer visitPlayer = new VisitPlayer
            {
                VisitPlayerData = data.VisitPlayerData,
                GiftFriendStory = data.GiftFriendStory,
                IsFriend = data.IsFriend
            };

            VisitPageServiceBase service = new VisitPlayerFactory(visitPlayer);
            service.InitVisitPage();
        };

        APINetworkService.RequestProcedual(api);
    }

    public void InviteFriend(Action onInvite)
    {
        InvitePlayerAPI api = new InvitePlayerAPI(new InvitePlayerAPI.Send
        {
            player_id = UserRecordInfo.player.Playerid,
            deviceUID = UserRecordInfo.DeviceUID,
            receive_id = friend.playerID
        });

        api.onSuccess = data =>
        {
            // onInvite may be null; the invite is still sent, only the callback is skipped.
            if (data.success && onInvite != null)
            {
                onInvite();
            }
        };

        APINetworkService.RequestProcedual(api);
    }
}
