/*
 * Runs a dating reward settlement in two stages. LoadSettlementUI gives the reward data to a
 * DatingBarUIController and registers LoadRewardAnimation as that controller's completion
 * callback. The second stage plays a gift box award loader when there are rewards, and then
 * invokes the stored finish callback.
 */
using Assets.Script.DataAccess;
using System;
using UnityEngine;

public class DatingSettlementService
{

    private DatingMissionReward rewardData ;
    private Action onFinish ;
    private string giftBoxAwardPrefab = "Award/GiftBoxAwardLoader";
    private string settlementPrefab = "Award/DatingAward";

    public DatingSettlementService(DatingMissionReward data)
    {
        rewardData = data;
    }

    ~DatingSettlementService()
    {
        rewardData = null;
        onFinish = null;
    }

    public void LoadSettlementUI( DatingBarUIController controller , Action onFinished)
    {
        // Stored before Init so that SettlementComplete can find it whenever the controller calls
        // back, even during Init itself.
        onFinish = onFinished;
        controller.Init(rewardData, LoadRewardAnimation);
    }


	private void LoadRewardAnimation()
	{
        // An empty rewards array creates no loader, and the settlement completes at once.
        if(rewardData.rewards.Length > 0)
        {
    		AbstractAwardLoader awardControllerUI  = CreateAwardLoader();
    		awardControllerUI.SetRewardData(rewardData.rewards);
    		awardControllerUI.StartRewardAnimation( () =>{
    			GameObject.Destroy(awardControllerUI.gameObject);
                SettlementComplete();
    		});
        }
        else
        {
            SettlementComplete();
        }
	}

    private void SettlementComplete()
    {
        if (onFinish != null)
            onFinish();
    }

	private AbstractAwardLoader CreateAwardLoader()
	{
		GameObject prefab = null ;
        prefab = Resources.Load(GlobalResourcesPath.Prefab + giftBoxAwardPrefab) as GameObject;

        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
        InitNGUITransform(obj);
		return obj.GetComponent<AbstractAwardLoader> () ;
	}

	private void InitNGUITransform(GameObject targetUI)
	{
		targetUI.transform.localScale = Vector3.one ;
		targetUI.transform.position = Vector3.zero ;
	}
}
