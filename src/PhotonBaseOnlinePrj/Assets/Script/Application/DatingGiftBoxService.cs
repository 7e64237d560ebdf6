/*
 * Claims the unreceived dating gift boxes for one character from the server and then plays their
 * reward animation. It reads the character's dating record, and if fewer than one box is waiting
 * it calls onFinished at once without sending a request. Otherwise it sends the reward request,
 * and on success it loads each reward's icon in turn, refreshes the dating data and sometimes the
 * dating CG data, then shows the gift box loader. The loader is destroyed when its animation
 * completes, and onFinished is called after that.
 */
using System;
using Assets.Script.DataAccess;
using PL.Network;
using UnityEngine;

public class DatingGiftBoxService
{
    /// <summary>
    /// Identifies the character whose record is read and whose rewards are requested; it is set by
    /// the constructor.
    /// </summary>
    public int characterID;

    /// <summary>
    /// Holds the index of the next reward icon to load. It is reset to zero on each successful
    /// response and advanced by Loading, so icon chains on one instance all share it.
    /// </summary>
    private int loadingCount = 0;

    public DatingGiftBoxService(int characterID)
    {
        this.characterID = characterID;
    }

    public void RequestDatingGiftBox(Action onFinished)
    {
        PlayerDatingRecordDAO recordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerDating) as PlayerDatingRecordDAO;

        DatingData datingData = recordDAO.FindDatingRecord(characterID);

        // Without a record there is nothing to claim, and onFinished is not called on this path.
        if (datingData == null)
        {
            return;
        }

        int giftBoxTotal = datingData.unreceiveGiftBox;

        // A zero or negative count means nothing to claim, so completion is signalled immediately
        // and no request is sent.
        if (giftBoxTotal < 1)
        {
            if (onFinished != null)
            {
                onFinished();
            }
            return;
        }

        GetDatingRewardAPI.Send sendData = new GetDatingRewardAPI.Send
                                               {
                                                   player_id = UserRecordInfo.player.Playerid,
                                                   deviceUID = UserRecordInfo.DeviceUID,
                                                   character_id = characterID,
                                               };

        GetDatingRewardAPI getDatingRewardAPI = new GetDatingRewardAPI(sendData);

        // Runs once the server returns the claimed rewards; the nested callbacks run icon loading,
        // then the data refresh, then the presentation, in that order.
        getDatingRewardAPI.onSuccess = delegate(GetDatingRewardAPI.Response data)
                                           {
                                               // Deferred until Loading has fetched every reward
                                               // icon, so the box is only presented after all icons
                                               // are loaded.
                                               Action loadingEnd = delegate
                                                                       {
                                                                           DatingGiftBox giftBoxData = new DatingGiftBox
                                                                                                           {
                                                                                                               rewards = data.rewards
                                                                                                           };

                                                                           // Refreshes the dating main data before the box is
                                                                           // presented.
                                                                           recordDAO.RequestMainData(delegate(ProxyDAOBase dao)
                                                                                                         {
                                                                                                             bool hasCG = false;

                                                                                                             // Any reward whose item ID is neither 100 nor 101
                                                                                                             // sets hasCG; for example, rewards with IDs 100, 101
                                                                                                             // and 305 set it because of 305.
                                                                                                             foreach (var reward in giftBoxData.rewards)
                                                                                                             {
                                                                                                                 if (reward.itemID != 100 && reward.itemID != 101)
                                                                                                                 {
                                                                                                                     hasCG = true;
                                                                                                                 }
                                                                                                             }

                                                                                                             // When hasCG is set, the dating CG data is also
                                                                                                             // refreshed before presenting; both branches end in
                                                                                                             // PerformGiftBox.
                                                                                                             if (hasCG)
                                                                                                             {
                                                                                                                 PlayerDatingCGDAO playerDatingCGDAO =
                                                                                                                     DAOFactory.GetProxyDAO(ProxyDAOType.DatingCG) as PlayerDatingCGDAO;

                                                                                                                 playerDatingCGDAO.RequestMainData(
                                                                                                                     delegate(ProxyDAOBase d)
                                                                                                                         {
                                                                                                                             PerformGiftBox(giftBoxData, onFinished);
                                                                                                                         });
                                                                                                             }
                                                                                                             else
                                                                                                             {
                                                                                                                 PerformGiftBox(giftBoxData, onFinished);
                                                                                                             }
                                                                                                         });
                                                                       };

                                               // Resets the index so the icon chain starts again
                                               // from the first reward.
                                               this.loadingCount = 0;
                                               Loading(data.rewards, loadingEnd);
                                           };

        APINetworkService.RequestProcedual(getDatingRewardAPI);
    }

    /// <summary>
    /// Loads reward icons one at a time, each from the previous load's callback, using loadingCount
    /// as the index. With three rewards it loads index 0 (count becomes 1), then index 1 (count 2),
    /// then index 2 (count 3), and since 3 &lt;= 3 it calls loadingEnd.
    /// </summary>
    private void Loading(Reward[] rewards, Action loadingEnd)
    {
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;

        AssetBundleService.Load(
            itemDAO.FindItem(rewards[this.loadingCount].itemID).icon,
            delegate(AssetBundleTool assets)
                {
                    this.loadingCount++;
                    if (rewards.Length <= this.loadingCount)
                    {
                        loadingEnd();
                    }
                    else
                    {
                        this.Loading(rewards, loadingEnd);
                    }
                });
    }

    private void PerformGiftBox(DatingGiftBox giftbox, Action onFinish)
    {
        // Instantiates the loader prefab from the award resources path; the rename that follows
        // removes the "(Clone)" suffix Unity adds.
        GameObject giftboxLoaderGO =
            UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.AwardPrefab + "GiftBoxAwardLoader")) as GameObject;

        (giftboxLoaderGO as GameObject).name = "GiftBoxAwardLoader";
        AwardGiftBoxLoader awardLoader = giftboxLoaderGO.GetComponent<AwardGiftBoxLoader>();

        // Reward data is handed to the loader before its animation is started.
        awardLoader.SetRewardData(giftbox.rewards);

        awardLoader.StartRewardAnimation(delegate()
                                             {
                                                 // The loader object is destroyed when the animation
                                                 // reports completion, and the caller is notified
                                                 // after that.
                                                 UnityEngine.Object.Destroy(giftboxLoaderGO);

                                                 if (onFinish != null)
                                                 {
                                                     onFinish();
                                                 }
                                             });
    }
}
