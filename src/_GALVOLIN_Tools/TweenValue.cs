/*
 * NGUI tweener that interpolates a plain float and passes each new value to the subscribers of
 * onUpdate, for animating values that are not component properties. Begin configures it. AddUpdate
 * and RemoveUpdate return the tween, so calls can be chained.
 */
using System;
using UnityEngine;

public class TweenValue : UITweener
{
	public float from;
	public float to;
	public float currentValue;
	public Action<float> onUpdate;

	void OnDestroy()
	{
		onUpdate = null;
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		// Uses the same linear interpolation as TweenFillAmount; without a subscriber, the value
		// is only stored in currentValue.
		currentValue = from + (to - from) * factor;

		if (onUpdate != null)
		{
			onUpdate(currentValue);			
		}
	}	

	static public TweenValue Begin(GameObject go, float from, float to, float duration)
	{
		TweenValue comp = UITweener.Begin<TweenValue>(go, duration);
		comp.from = from;
		comp.to = to;
		comp.currentValue = from;

		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	public TweenValue AddUpdate(Action<float> onUpdate)
	{
		this.onUpdate += onUpdate;
		return this;
	}

	public TweenValue RemoveUpdate(Action<float> onUpdate)
	{
		this.onUpdate -= onUpdate;
		return this;
	}
}
