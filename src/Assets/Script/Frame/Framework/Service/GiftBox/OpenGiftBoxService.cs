/*
 * Loads the award prefab once, in the constructor. Each OpenGiftBox call then instantiates a fresh
 * copy of that cached prefab, locates its OpenGiftBoxAwardLoader among the children, and starts
 * the reward animation with the stored callback.
 */
using System;
using UnityEngine ;
using Assets.Script.DataAccess ;

public class OpenGiftBoxService
{
    private GameObject awardPrefab ;
    private Action onFinish ;
    private Reward[] RewardsData ;
    private string awardPath = "OpenGiftBoxAwardLoader";


    public OpenGiftBoxService(Reward[] rewards, Action onfinish)
    {
        awardPrefab = Resources.Load(GlobalResourcesPath.AwardPrefab + awardPath) as GameObject ;
        onFinish = onfinish ;
        RewardsData = rewards ;
    }
    ~OpenGiftBoxService()
    {
        awardPrefab = null ;
    }

	public void OpenGiftBox()
	{
		GameObject awardObj = UnityEngine.Object.Instantiate(awardPrefab) as GameObject ;
		OpenGiftBoxAwardLoader awardController  = awardObj.GetComponentInChildren<OpenGiftBoxAwardLoader>();
        awardController.SetRewardData(RewardsData);
        awardController.StartRewardAnimation(onFinish);
	} 	
}
