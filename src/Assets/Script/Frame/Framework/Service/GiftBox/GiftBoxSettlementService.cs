/*
 * Plays a gift box award animation for a reward array. CreateGiftBox spawns the loader prefab and
 * feeds it the rewards. When the animation ends, it invokes the optional completion callback and
 * then destroys the spawned loader object.
 */
using Assets.Script.DataAccess;
using System;
using UnityEngine;
public class GiftBoxSettlementService
{
    private Reward[] rewardAry ;
    private Action onComplete;
    private string giftBoxAwardPrefab = "Award/GiftBoxAwardLoader";


	/// <summary>
	/// onfinish may be left out; a null callback is skipped when the animation ends.
	/// </summary>
	public GiftBoxSettlementService(Reward[] rewards,Action onfinish = null)
	{
        rewardAry = rewards;
        onComplete = onfinish;
	}

    ~GiftBoxSettlementService()
    {
        rewardAry = null;
        onComplete = null;
    }
    
    public void CreateGiftBox()
    {
		AbstractAwardLoader awardControllerUI  = CreateAwardLoader();
		awardControllerUI.SetRewardData(rewardAry);
		awardControllerUI.StartRewardAnimation( () =>{
            if (onComplete != null)
                onComplete();

                GameObject.Destroy(awardControllerUI.gameObject);
		});        

    }

	private AbstractAwardLoader CreateAwardLoader()
	{
		GameObject prefab = null ;
        prefab = Resources.Load(GlobalResourcesPath.Prefab + giftBoxAwardPrefab) as GameObject;		

        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		return obj.GetComponent<AbstractAwardLoader> () ;
	}
}
