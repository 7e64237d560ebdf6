/*
 * Shows rewards by spawning the Rewards_Box prefab as a child of this loader. The reward array and
 * the finish callback are handed to the box's RewardsBoxAnimationEvent, which takes over from
 * there. The static isAuto flag is read by the drop animation receiver to decide whether the
 * Animator stops when an award lands.
 */
using System;
using Assets.Script.DataAccess;
using UnityEngine;

public class AwardDropLoader : AbstractAwardLoader
{
    private Action onAwardShowFinished;
    private string awardPath = "Rewards_Box";
    /// <summary>
    /// Static, so it applies to all drop animations at once; while false, the Animator speed is set
    /// to 0 at the second ground hit.
    /// </summary>
    public static bool isAuto = false;
    public override void StartRewardAnimation(Action onAwardShowFinished)
    {
        this.onAwardShowFinished = onAwardShowFinished;
        CreateRewards();
    }

    public void ContinuePlay()
    {
    }

    private void CreateRewards()
    {
        // Without SetRewardData nothing is spawned, and the finish callback is never passed on.
        if (rewards == null)
            return;

        GameObject rewardsBox =
            Instantiate(Resources.Load(GlobalResourcesPath.AwardPrefab + awardPath)) as GameObject;
        RewardsBoxAnimationEvent rewardsBoxEvent = rewardsBox.GetComponentInChildren<RewardsBoxAnimationEvent>();
        SetRewardTransform(rewardsBox.transform);
        // Hands the caller's callback to the box, so the box decides when the reward display has
        // ended.
        rewardsBoxEvent.onFinished = onAwardShowFinished;
        rewardsBoxEvent.SetAwardData(rewards);
    }
    #region private method
    private void SetRewardTransform(Transform target)
    {
        // Setting parent keeps the world transform, so scale and position are reset to put the
        // prefab at this loader's origin and size.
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
