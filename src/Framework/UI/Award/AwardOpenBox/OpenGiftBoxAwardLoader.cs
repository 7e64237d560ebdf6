/*
 * Shows rewards one at a time, each in its own OpenGiftBox panel parented to this loader.
 * StartRewardAnimation makes the first panel. Closing a panel calls RewardsOnFinish, which
 * advances count and makes the panel for the next reward. After the last reward, the finish
 * callback runs and this loader's GameObject is destroyed.
 */
using System;
using Assets.Script.DataAccess;
using UnityEngine;

public class OpenGiftBoxAwardLoader : AbstractAwardLoader
{
    private Action onAwardShowFinished;
    private string prefabName = "OpenGiftBox";
    public static bool isAuto = false;
    /// <summary>
    /// Index of the reward being shown; each close moves it forward by one.
    /// </summary>
    private int count = 0;
    private int createAward = 0;
    public override void StartRewardAnimation(Action onAwardShowFinished)
    {
        this.onAwardShowFinished = onAwardShowFinished;
        CreateRewards();
    }
    
    private void CreateRewards()
    {
        // SetRewardData must have supplied a non-null array, since Length is read directly.
        createAward = rewards.Length;
        // An empty array shows nothing and never runs the finish callback.
        if (createAward == 0)
            return;
        GameObject rewardsBox =
            Instantiate(Resources.Load(GlobalResourcesPath.AwardPrefab + prefabName)) as GameObject;
        OpenGiftBoxAnimationEvent rewardsBoxEvent = rewardsBox.GetComponentInChildren<OpenGiftBoxAnimationEvent>();
        SetRewardTransform(rewardsBox.transform);
        // Chains the panels, so closing this one leads to the next.
        rewardsBoxEvent.onFinished= RewardsOnFinish;
        rewardsBoxEvent.SetAwardData(rewards[count]);
    }
    
    private void RewardsOnFinish()
    {
        count++;
        // With 3 rewards, the first two closes move count to 1 and 2 and show rewards[1] and
        // rewards[2]. The third close makes count 3 and ends the chain.
        if (count < createAward)
        {
            GameObject rewardsBox =
            Instantiate(Resources.Load(GlobalResourcesPath.AwardPrefab + prefabName)) as GameObject;
        OpenGiftBoxAnimationEvent rewardsBoxEvent = rewardsBox.GetComponentInChildren<OpenGiftBoxAnimationEvent>();
        SetRewardTransform(rewardsBox.transform);
        rewardsBoxEvent.onFinished= RewardsOnFinish;
        rewardsBoxEvent.SetAwardData(rewards[count]);
        }
        else
        {
            if (onAwardShowFinished != null)
            {
                onAwardShowFinished();
            }
            // Destroying this object also destroys any children still parented to it.
            Destroy(this.gameObject);
        }
        
    }
    #region private method
    private void SetRewardTransform(Transform target)
    {
        target.transform.parent = transform;
        target.transform.localScale = Vector3.one;
        target.transform.localPosition = Vector3.zero;
    }

    private void OnAwardShowFinished()
    {
        if (onAwardShowFinished != null)
            onAwardShowFinished();
    }
    #endregion
}
