/*
 * Base class for award loaders. Callers pass the reward array to SetRewardData, then call
 * StartRewardAnimation, which each subclass implements and which receives a callback for when the
 * display ends. Subclasses read rewards, so SetRewardData must come first.
 */
using System;
using Assets.Script.DataAccess;
using UnityEngine;

public abstract class AbstractAwardLoader : MonoBehaviour
{
    protected Assets.Script.DataAccess.Reward[] rewards;
    public abstract void StartRewardAnimation(Action onAwardShowFinished);

	public void SetRewardData(Assets.Script.DataAccess.Reward[] rewardData)
	{
		this.rewards = rewardData;
	}
}
