/*
 * NGUI tweener that moves a sprite's fill amount linearly from 'from' to 'to' as the tween factor
 * goes from 0 to 1. The target sprite is cached only in Begin.
 */
using UnityEngine;

[RequireComponent(typeof(UIBasicSprite))]
[AddComponentMenu("NGUI/Tween/Tween Fill Amount")]
public class TweenFillAmount : UITweener
{
	UIBasicSprite target;

	public float from;
	public float to;
	public float currentValue;

	protected override void OnUpdate (float factor, bool isFinished)
	{		
		// Example: from 0, to 1 and a factor of 0.25 give a fill of 0.25.
		currentValue = from + (to - from) * factor;		
		target.fillAmount = currentValue;
	}	

	static public TweenFillAmount Begin(GameObject go, float from, float to, float duration)
	{		
		TweenFillAmount comp = UITweener.Begin<TweenFillAmount>(go, duration);
		comp.target = go.GetComponent<UIBasicSprite>();
		comp.from = from;
		comp.to = to;
		comp.currentValue = from;

		// A zero or negative duration applies the end value at once and disables the tween.
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
