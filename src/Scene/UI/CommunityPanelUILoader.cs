/*
 * Hosts the community screen's three tabs: friend list, random players and friend search. Awake
 * subscribes to the Friends proxy DAO and caches the CommunityPageUI. Start selects tab 0, hooks
 * up the tab buttons and draws the friend count once. The friend and random tabs set the page type
 * on the community page before refreshing it. The search tab swaps to the find page and clears its
 * input.
 */
using UnityEngine;
using System;

public class CommunityPanelUILoader : MonoBehaviour,IObservVisual
{
	private FriendsDAO friendsDAO;
    private CommunityPageUI communityPageType;
    public UILabel friendsUILabel;
    public GameObject communityPage;
    public GameObject findPage;
    public ButtonSwitchManager buttonManager;
    public Action ObjOnDestroy;
    void Awake()
    {
        friendsDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
        communityPageType = communityPage.GetComponent<CommunityPageUI>();
        friendsDAO.RegistObserver(this);
    }

    void Start()
    {  
        buttonManager.Init(0);
        ButtonEventRegister();
        UpdataVisual();
    }


    void OnDestroy()
    {
        if (friendsDAO !=null)
        {
            friendsDAO.RemoveRegister(this);
        }
    }

    #region IObservVisual implementation
    public void UpdataVisual()
    {
        // Fetches the DAO again on every refresh and shows the friend count out of 30, e.g. 12
        // friends gives "12/30". A null or empty list shows "0/30". The field is overwritten here,
        // so OnDestroy unregisters from whatever this call returned.
        friendsDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
        System.Collections.Generic.List<FriendsData> friendsDataList = friendsDAO.Friend;

        if (friendsDataList != null && friendsDataList.Count > 0)
        {
            friendsUILabel.text = string.Empty;
            friendsUILabel.text += friendsDataList.Count;
            friendsUILabel.text += "/30";
        } 
        else
        {
            friendsUILabel.text = string.Empty;
            friendsUILabel.text += 0;
            friendsUILabel.text += "/30";
        }
    }
    #endregion

    private void ButtonEventRegister()
    {
        // Button order maps to tabs: index 0 is friends, 1 is random and 2 is search. buttonList
        // needs at least three entries or this throws.
        buttonManager.buttonList[0].onClickEvent += EnableFriendList;
        buttonManager.buttonList[1].onClickEvent += EnableRandomFriendList;
        buttonManager.buttonList[2].onClickEvent += EnableFindFriendPage;
    }


    private void EnableFriendList(ButtonSwitchUI button)
    {
        SetPage(false);
        // Asks the DAO for its main data with no callback, then refreshes the page at once without
        // waiting for a reply.
        friendsDAO.RequestMainData((Action<ProxyDAOBase>)null);
        communityPageType.communityPageType = CommunityPageType.MyFriends;
        communityPageType.UpdataVisual();
    }

    private void EnableRandomFriendList(ButtonSwitchUI button)
    {
        SetPage(false);
        communityPageType.communityPageType = CommunityPageType.Random;
        communityPageType.UpdataVisual();
    }

    private void EnableFindFriendPage(ButtonSwitchUI button)
    {
        SetPage(true);
        findPage.GetComponent<FindPageUI>().ClearInputContent();
    }

    private void SetPage(bool enable)
    {
        findPage.SetActive(enable);
        communityPage.SetActive(!enable);
    }
}
