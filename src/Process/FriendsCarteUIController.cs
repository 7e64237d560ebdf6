/*
 * One player card in the community grid. It shows a player's name and last-login text and forwards
 * its buttons to RequestFriendsBehaviorService for sending gifts, deleting, visiting or inviting.
 * The status flag passed to Init sets the card's button state; it stays true by default for
 * friends and is passed as false for random players. Icon loading is a separate call so the
 * community page can load icons one card at a time.
 */
using System;
using UnityEngine;
using Assets.Script.DataAccess;


public class FriendsCarteUIController : MonoBehaviour {
    #region 財產
    private bool status; //決定按鈕的功能
    private Friend friendData;
    #endregion

    #region 屬性
    //UI控制器
    public FriendsCarteUI friendsCarteUI;
    #endregion

    #region 方法
    public void Init(Friend data, bool status = true) {
        friendData = data;
        this.status = status;
        RefreshUI();
    }

    public void RefreshUI() {
        StaticMessagePatternDAO messageDAO = DAOFactory.GetDAO(
            DAOType.MessagePattern) as StaticMessagePatternDAO;
        // Pattern 139 is filled with the friend's login time string.
        string loginText = string.Format(messageDAO.FindMessagePattern(139),
            friendData.loginTimeStr);

        friendsCarteUI.SetFriendName(friendData.name);
        friendsCarteUI.SetLoginTime(loginText);
        friendsCarteUI.SetButtonStatus(status);
    }

    public void LoadPlayerIcon(Action onFinish) {
        // onFinish is handed to the UI, and the community page uses it to start the next card's
        // icon load.
        friendsCarteUI.SetPlayerPhoto(friendData.icon, onFinish);
    }

    public void DisableGiftButton() {
        friendsCarteUI.SetGiftButtonEnable(false);
    }
    #endregion

    #region button_event
    public void OnClickSendGift() {
        // The gift button is disabled only in the service's completion callback, not on the click
        // itself.
        RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(friendData, () => {
            friendsCarteUI.SetGiftButtonEnable(false);
        });
        service.SendGiftToFriend();
    }

    public void OnClickDeleteFriend() {
        RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(friendData, null);
        service.DeleteFriend();
    }

    public void OnClickVisitFriend() {
        RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(friendData, null);
        service.VisitFriend();
    }

    public void OnClickInviteFriend() {
        RequestFriendsBehaviorService service = new RequestFriendsBehaviorService(friendData, null);
        service.InviteFriend(() => {
            friendsCarteUI.SetInviteButtonDisable();
        });
    }
    #endregion
}
