/*
 * Shows the rewards of an opened gift box. OpenGiftBox loads and instantiates the award prefab,
 * finds its OpenGiftBoxAwardLoader, passes in the rewards and starts the animation with the
 * constructor's callback. The spawned object is not destroyed here.
 */
using Assets.Script.DataAccess;
using System;
using UnityEngine;

public class GiftBoxOpenedService
{
    private Reward[] RewardsData ;
    private Action onFinish;
    private string awardPath = "OpenGiftBoxAwardLoader";
    public GiftBoxOpenedService(Reward[] rewards, Action onfinish)
    {
        onFinish = onfinish;
        RewardsData = rewards;
    }

    ~GiftBoxOpenedService()
    {
        onFinish = null;
        RewardsData = null;
    }

    public void OpenGiftBox()
    {
        GameObject awardPrefab = Resources.Load(GlobalResourcesPath.AwardPrefab + awardPath) as GameObject;

        GameObject awardObject = UnityEngine.Object.Instantiate(awardPrefab) as GameObject;
        // The search covers children, so the loader need not sit on the prefab root.
        OpenGiftBoxAwardLoader awardControllerUI  = awardObject.GetComponentInChildren<OpenGiftBoxAwardLoader>();
        
        awardControllerUI.SetRewardData(RewardsData);
        awardControllerUI.StartRewardAnimation( onFinish);        
    }
}
