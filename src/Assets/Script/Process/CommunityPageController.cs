/*
 * Fills the community page grid with player cards, showing either the player's friends or a
 * randomly loaded list depending on the page type. Cards are created from a prefab and placed
 * under the grid, with five cards counted per page. Once the cards exist, their icons are loaded
 * one card at a time through a chain of coroutines run on the page UI, each started by the
 * previous card's icon callback. LoaderDisplay is the entry point and is called again to switch
 * content; it does not remove old cards, which Clear does.
 */
using Assets.Script.DataAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CommunityPageController {

    private List<FriendsCarteUIController> controlList;

    public CommunityPageUI communityPageUI;

    /// <summary>
    /// Page count; five cards make one page.
    /// </summary>
    private int max = 1;

    private RequestRandomListLoadService randomLoadService;

    public CommunityPageController(CommunityPageUI communityPageUI) {
        this.communityPageUI = communityPageUI;
        this.randomLoadService = new RequestRandomListLoadService();
        controlList = new List<FriendsCarteUIController>();
        LoaderDisplay();
    }

    /// <summary>
    /// 依據這個頁面的類型，選擇欲顯示的內容，相當於檔位
    /// </summary>
    public void LoaderDisplay() {
        max = 1; // 紀錄最大瀏覽頁數的 max
        communityPageUI.nullFriendsLabel.gameObject.SetActive(false); // 提示：目前玩家沒有朋友
        // Stops an icon-loading chain left from an earlier display, since those coroutines run on
        // communityPageUI.
        communityPageUI.StopAllCoroutines();


        if (communityPageUI.communityPageType == CommunityPageType.MyFriends) {
            FriendListDisplay();
        } else {
            // The random list loads asynchronously; RandomListDisplay runs when it finishes and
            // unsubscribes itself.
            randomLoadService.onFinished = RandomListDisplay;
            randomLoadService.RandomListLoad();
        }
    }

    /// <summary>
    /// 視覺化頁數欄位
    /// </summary>
    public void PageLabel() {


    }

    /// <summary>
    /// 清除grid底下所有的卡片
    /// </summary>
    public void Clear() {

        foreach (Transform itemCarte in communityPageUI.grid.transform) {
            if (itemCarte != null) {
                // Destroy takes effect later in the frame, so DetachChildren next removes the
                // cards from the grid right away for repositioning.
                UnityEngine.Object.Destroy(itemCarte.gameObject);
            }
        }

        communityPageUI.grid.transform.DetachChildren();
    }

    private void FriendListDisplay() {
        FriendsDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
        List<FriendsData> lis = dao.Friend;

        //來自問路的限制
        int limit = 0;
        // SendFriendStory is read as the limit; with no player data it stays 0.
        PlayerDataDAO player = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;

        if (player.PlayerData != null)
            limit = player.PlayerData.SendFriendStory;

        if (lis != null && lis.Count > 0) {
            // Sorted by join time and then reversed, so the most recently joined friend comes
            // first.
            lis = lis.OrderBy(ele => ele.joinTime).Reverse().ToList();
            int totalCount = 0;
            foreach (FriendsData data in lis) {
                //須透過Prefab進行init建立
                GameObject friendsCarte = GameObject.Instantiate(Resources.Load("Prefab/Community/FriendsCarte")) as GameObject;
                FriendsCarteUIController controler = friendsCarte.GetComponent<FriendsCarteUIController>();
                controler.Init(data.friend);
                //來自問路的限制
                if (limit < 5) {
                    // Below a limit of 5, the gift button is disabled only when the friend data
                    // marks a gift or the DAO finds a gift record for that player; at 5 or more it
                    // is disabled on every card.
                    if (data.Gifts) {
                        controler.DisableGiftButton();
                    } else if (dao.FindGifsData(data.friend.playerID)) {
                        controler.DisableGiftButton();
                    }
                } else {
                    controler.DisableGiftButton();
                }


                GameObjectTool.SetGameObjetTransform(friendsCarte.transform, communityPageUI.grid.transform);
                totalCount++;
            }
            // Integer division rounds down: 7 cards give (7 - 1) / 5 + 1 = 2 pages, and 5 cards
            // give 1.
            max = ( totalCount - 1) / 5 + 1;

        } else {
            communityPageUI.nullFriendsLabel.gameObject.SetActive(true);
            max = 1;
            communityPageUI.VisualPageLabel(1, max);
        }

        communityPageUI.grid.repositionNow = true;
        communityPageUI.ScrollView.ResetPosition();
        //開啟記號,讓所有的卡片開啟顯示自己的玩家頭
        communityPageUI.StartCoroutine(LoadPlayerIcon());

    }

    private void RandomListDisplay() {
        randomLoadService.onFinished -= RandomListDisplay;
        List<Friend> randomList = randomLoadService.RandomList;

        int totalCount = 0;
        foreach (Friend friend in randomList) {
            //須透過Prefab進行init建立
            GameObject randomCarte = GameObject.Instantiate(Resources.Load("Prefab/Community/FriendsCarte")) as GameObject;
            FriendsCarteUIController controler = randomCarte.GetComponent<FriendsCarteUIController>();
            // Random cards pass false for the button status, while friend cards keep the default
            // true.
            controler.Init(friend, false);
            GameObjectTool.SetGameObjetTransform(randomCarte.transform, communityPageUI.grid.transform);
            totalCount++;
        }
        // An empty list gives (0 - 1) / 5 + 1 = 1, since C# integer division truncates toward
        // zero.
        max = (totalCount - 1) / 5 + 1;

        communityPageUI.grid.repositionNow = true;
        communityPageUI.VisualPageLabel(1, max);
        communityPageUI.ScrollView.ResetPosition();
        //開啟記號,讓所有的卡片開啟顯示自己的玩家頭
        communityPageUI.StartCoroutine(LoadPlayerIcon());
    }

    /// <summary>
    /// 生成玩家ICON,開啟所有Carte的開啟
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadPlayerIcon() {
        // Waiting for the end of the frame lets cards destroyed by Clear be gone first, so the
        // scene-wide search below finds only the current cards.
        yield return new WaitForEndOfFrame();
        //查找場景上面的所有FriendsCarteUIController
        controlList = GameObject.FindObjectsOfType<FriendsCarteUIController>().ToList();
        if ( controlList.Count > 0 ) {
            // The chain starts from the last card found and walks down to index 0.
            communityPageUI.StartCoroutine(LoadIcon(controlList.Count-1));
        }
    }

    /// <summary>
    /// 進行遞迴的延遲加載
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    IEnumerator LoadIcon(int count) {
        // Each card waits 0.2 seconds before loading; the next lower card starts only when this
        // card's icon callback fires, so icons load one at a time.
        yield return new WaitForSeconds(0.2f);
        if (count == 0){
            controlList[count].LoadPlayerIcon(null);
            // The final card passes no callback, and the list is emptied.
            controlList.Clear();
        }
        else {
            controlList[count].LoadPlayerIcon(()=> {
                communityPageUI.StartCoroutine(LoadIcon(count - 1));
            });
        }
    }


}
