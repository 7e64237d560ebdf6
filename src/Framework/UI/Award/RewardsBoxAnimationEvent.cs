/*
 * Fills the reward slots from a reward array and drives the box animator. The reward count feeds
 * the "Reward_Sum" parameter, animation events first slow playback and then speed it up, and the
 * last event calls onFinished before destroying the object.
 */
using Assets.Script.DataAccess;
using UnityEngine;
using System;
using System.Collections.Generic;

public class RewardsBoxAnimationEvent : MonoBehaviour
{
    public Action onFinished;
    public Animator rewardsBoxAnimator;
    public List<AwardUI> award;
    /// <summary>
    /// The default of 3 reaches the animator in OnEnable until SetAwardData replaces it with the
    /// real reward count.
    /// </summary>
    private int createAmmout = 3;


    public void SetAwardData(Assets.Script.DataAccess.Reward[] reward)
    {
        createAmmout = reward.Length;
        rewardsBoxAnimator.SetInteger("Reward_Sum",createAmmout);
        for (int i = 0; i < createAmmout; i++)
        {
            award[i].gameObject.SetActive(true);
            award[i].AwardController.SetAward(reward[i]);
            award[i].AwardController.ShowAward();
        }
    }

    private void OnEnable()
    {
        rewardsBoxAnimator.SetInteger("Reward_Sum",createAmmout);
    }

    private void OnDestroy()
    {
        onFinished = null;
    }

    public void OnShowRewards()
    {
        rewardsBoxAnimator.speed = 0.2f;
    }

    public void OnShowRewardsOver()
    {
        rewardsBoxAnimator.speed = 1.6f;
    }

    public void OnFinish()
    {
        if (onFinished != null)
            onFinished();
        // The callback runs before Destroy, so listeners still see the object alive.
        Destroy(gameObject);
    }
}
