/*
 * Runs an outfit mission settlement as a chain of callbacks, each stage started from the previous
 * stage's completion. LoadSettlementUI spawns and plays the settlement UI. A gift box award loader
 * then animates the rewards. Next, a love energy bar animates from the player's current energy to
 * the energy after the reward. Finally, a fade-out invokes the finish callback and removes the
 * settlement UI. The fields set in the constructor must stay valid until the chain ends.
 */
using Assets.Script.DataAccess ;
using System;
using Assets.Script.Application.Controller;
using UnityEngine;

public class OutfitMissionSettlementService
{

    private Assets.Script.DataAccess.NormalMissionReward rewardData ;
    private Assets.Script.DataAccess.OutfitMission missionData ;
    private Action onFinish ;
    private string giftBoxAwardPrefab = "Award/GiftBoxAwardLoader";
    private string settlementPrefab = "Award/SettlementUI";
    private string loveEnergyPrefab = "Award/LoveEnergySettlement";
    /// <summary>
    /// Kept so SettlementComplete can destroy the settlement UI after the fade-out; it stays null
    /// if LoadSettlementUI never ran.
    /// </summary>
    private SettlementUIController settlementUIController ;

    public OutfitMissionSettlementService(Assets.Script.DataAccess.NormalMissionReward responseData, Assets.Script.DataAccess.OutfitMission outfitmission, Action onFinished)
    {
        rewardData = responseData ;
        onFinish = onFinished ;
        missionData = outfitmission;
    }

    ~OutfitMissionSettlementService()
    {
        rewardData = null;
        onFinish = null;
        missionData = null ;
    }

    public void LoadSettlementUI()
    {
        GameObject rewardUI = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.Prefab + settlementPrefab)) as GameObject ;
        settlementUIController = rewardUI.GetComponent<SettlementUIController>();
        settlementUIController.SetRewardData(rewardData);
        // LoadRewardAnimation is passed as the callback, so the award stage waits for the
        // settlement UI animation to finish.
        settlementUIController.Play(LoadRewardAnimation);
    }

	private void LoadRewardAnimation()
	{
		AbstractAwardLoader awardControllerUI  = CreateAwardLoader();
		awardControllerUI.SetRewardData(rewardData.rewards);

        awardControllerUI.StartRewardAnimation( () =>{
			// The loader is destroyed before the love energy stage starts.
			GameObject.Destroy(awardControllerUI.gameObject);
            LoadLoveEnergyAnimation();
		});
	}

    private void LoadLoveEnergyAnimation()
    {
		GameObject loveEnergyGObj = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.Prefab + loveEnergyPrefab)) as GameObject ;
        
        PlayerDataDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        // The float cast avoids integer division. For example, with energy 40, a reward of 10 and
        // a MaxEnergy of 100, originPercent is 0.4 and finalPercent is 0.5.
        float originPercent = (float)dao.PlayerData.loveEnergy / LoveEnergyController.MaxEnergy;
        float finalPercent = (float)(dao.PlayerData.loveEnergy + rewardData.loveEnergy) / LoveEnergyController.MaxEnergy;

        StoryAnimationService.EnableLove(originPercent, finalPercent, rewardData.loveEnergy, 
            () => { 
                GameObject.Destroy(loveEnergyGObj.gameObject) ;
                SettlementComplete();
        }, loveEnergyGObj.transform);
    }

    private void SettlementComplete()
    {
        // onFinish runs only once the fade-out effect completes, and before the settlement UI is
        // destroyed.
        FadeOut( () => {
				if (onFinish != null)
					onFinish();

                if (settlementUIController != null)
                    GameObject.Destroy(settlementUIController.gameObject);
                });
    }

	private AbstractAwardLoader CreateAwardLoader()
	{
		GameObject prefab = null ;
		// Every case loads the same gift box prefab, so the mission type does not change which
		// loader is created.
		switch(missionData.type)
		{
			case OutfitMissionType.Story:	  
				prefab = Resources.Load(GlobalResourcesPath.Prefab + giftBoxAwardPrefab) as GameObject;
	            break ;
	        case OutfitMissionType.Theme:
				prefab = Resources.Load(GlobalResourcesPath.Prefab + giftBoxAwardPrefab) as GameObject;
	            break ;
	            
			default:
				prefab = Resources.Load(GlobalResourcesPath.Prefab + giftBoxAwardPrefab) as GameObject;
	        	break ;
		}

        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		return obj.GetComponent<AbstractAwardLoader> () ;
	}

	private void InitNGUITransform(GameObject targetUI , Transform parentObj)
	{
		targetUI.transform.parent = parentObj;
		targetUI.transform.localScale = Vector3.one ;
		targetUI.transform.position = Vector3.zero ;
	}

    private void FadeOut(Action onFinished)
    {
        Assets.Script.Application.EffectService.FadeOutEffect fadeOutEffect = new Assets.Script.Application.EffectService.FadeOutEffect(onFinished);
        fadeOutEffect.PlayEffectTemplete();        
    }
}
