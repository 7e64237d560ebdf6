/*
 * Plays the drop award animation for a selection mission reward. The loader prefab is instantiated
 * under the given UI root and given the reward list. When the animation finishes, the loader
 * object is destroyed before the finish callback runs.
 */
using Assets.Script.DataAccess;
using System;
using UnityEngine;

public class SelectionMissionSettlementService
{

    private UIRoot uiRoot;
    private SelectionMissionReward rewardData ;
    private Action onFinish ;
    private string dropAwardPrefab = "Award/DropAwardLoader";

    public SelectionMissionSettlementService(SelectionMissionReward responseData, UIRoot uiRoot, Action onFinished)
    {
        rewardData = responseData ;
        onFinish = onFinished ;
        this.uiRoot = uiRoot;
    }

    ~SelectionMissionSettlementService()
    {
        rewardData = null;
        onFinish = null;
        this.uiRoot = null;
    }

	public void LoadRewardAnimation()
	{
		AbstractAwardLoader awardControllerUI  = CreateAwardLoader();
		awardControllerUI.SetRewardData(rewardData.rewards);

        awardControllerUI.StartRewardAnimation( () =>{
			GameObject.Destroy(awardControllerUI.gameObject);
			if (onFinish != null)
				onFinish();

		});
	}

	private AbstractAwardLoader CreateAwardLoader()
	{
		GameObject prefab = null ;
        prefab = Resources.Load(GlobalResourcesPath.Prefab + dropAwardPrefab) as GameObject;

        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
        // Parenting places the loader in the UI root's hierarchy, so uiRoot must be non-null when
        // LoadRewardAnimation runs.
        InitNGUITransform(obj,uiRoot.transform);
		return obj.GetComponent<AbstractAwardLoader> () ;
	}

	private void InitNGUITransform(GameObject targetUI , Transform parentObj)
	{
		// The parent is assigned first, so the scale reset that follows is relative to the UI root
		// rather than to world space.
		targetUI.transform.parent = parentObj;
		targetUI.transform.localScale = Vector3.one ;
		targetUI.transform.position = Vector3.zero ;
	}
}
