/*
 * The detail view for one outfit mission record. Init stores the record and the return callback,
 * looks up whether the record's player is a friend and fills the UI. The invite button sends a
 * gift to an existing friend, or sends a friend invite built from the record otherwise. Love-it
 * collects the outfit by player and clothing. Back runs the callback and destroys the view.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;

public class OutfitDetailController : MonoBehaviour
{
    private OutfitMissionRecord missionRecord;
    
    private FriendsData friendData;

    private Action OnReturn;

    public OutfitDetailUI outfitDetailUI;

    public void Init(OutfitMissionRecord missionRecord, Action callback)
    {
        this.missionRecord = missionRecord;
        this.OnReturn = callback;

        // This must run before RefreshUI, because the invite button state depends on friendData.
        FindFriendData();
        RefreshUI();
    }

    public void RefreshUI()
    {
        BackgroundDAO backgroundDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;
        string backgroundName = backgroundDAO.FindAssetBundleName(missionRecord.bg_id);

        outfitDetailUI.SetModelBackground(backgroundName);

        outfitDetailUI.SetPlayerIcon(missionRecord.iconPath);

        outfitDetailUI.SetLike(missionRecord.like);

        outfitDetailUI.SetPlayerName(missionRecord.playerName);

        outfitDetailUI.SetModel(missionRecord.clothList);

        SetInviteButtonStatus();
    }

    public void OnClickInvite()
    {
        // A matching friend gets a gift, and anyone else gets a friend invite.
        if (friendData != null)
        {
            RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(
                friendData.friend, () =>
                {
                    // The button is disabled only when the request's callback runs.
                    outfitDetailUI.SetInviteButtonEnable(false);
                });

            service.SendGiftToFriend();
        }
        else
        {
            // The invite needs a Friend object, so one is built from the record's player ID, name
            // and icon.
            Friend touristFriend = new Friend { playerID = missionRecord.playerID, name = missionRecord.playerName, icon = missionRecord.iconPath };
            RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(touristFriend, null);
            service.InviteFriend(() =>
            {
                outfitDetailUI.SetInviteButtonEnable(false);
            });
        }
    }

    public void OnClickLoveIt()
    {
        RequestVisitService service = new RequestVisitService();

        service.RequestCollectOutfitBoxByClotheData(missionRecord.playerID, missionRecord.clothList, () =>
        {
            // Love-it is disabled once the collect request completes.
            outfitDetailUI.SetLoveitEnable(false);
        });
    }

    public void OnClickBack()
    {
        if (OnReturn != null)
        {
            // The callback runs before the view is destroyed. For a box, it turns the list's UI
            // camera back on.
            OnReturn();
        }

        GameObject.Destroy(this.gameObject);
    }

    private void SetInviteButtonStatus()
    {
        PlayerDataDAO playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;

        if (friendData == null)
        {
            outfitDetailUI.SetInviteButtonEnable(true);
            // A player who is not a friend always gets an enabled button in its non-friend form.
            outfitDetailUI.ChangeButton(true);
        }
        else
        {
            int sendStory = playerDAO.PlayerData.SendFriendStory;
            // For a friend, the button is enabled only while SendFriendStory is below 5 and the
            // friend's Gifts flag is false. For example, 4 sends and no gift enable it, while 5
            // sends disable it.
            outfitDetailUI.SetInviteButtonEnable(sendStory < 5 && !friendData.Gifts);
            outfitDetailUI.ChangeButton(false);
        }
    }

    private void FindFriendData()
    {
        FriendsDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;

        // The record's player is matched by playerID. A result of null is treated as not a friend.
        friendData = dao.Friend.Find(e => e.friend.playerID == missionRecord.playerID);
    }
}
