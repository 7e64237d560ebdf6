/*
 * Plays a one-shot alpha fade each time the object is enabled: FadeOut goes from 0 to 1, any other
 * mode from 1 to 0, over the given seconds. When the tween finishes, OnFinished raises onFinished
 * and destroys this object.
 */
using UnityEngine;
using System;

public class FadeController : MonoBehaviour
{
	public TweenAlpha tweenAlpha;

	public FadeMode mode;

	public float seconds = 1.0f;

	public Action onFinished;

	#region iOS method

	void OnEnable()
	{
		tweenAlpha.duration = seconds;

		if (mode == FadeMode.FadeOut)
		{
			tweenAlpha.from = 0;

			tweenAlpha.to = 1;
		}
		else
		{
			tweenAlpha.from = 1;

			tweenAlpha.to = 0;
		}

		tweenAlpha.ResetToBeginning ();
		tweenAlpha.enabled = true;

		this.enabled = false;

		// The callback is registered by method name, which lets the private OnFinished be the
		// target.
		tweenAlpha.onFinished.Add (new EventDelegate () { target = this, methodName = "OnFinished" });
	}

	#endregion

	#region private method

	private void OnFinished()
	{
		if (onFinished != null)
		{
			onFinished();
		}

		// Cleared before destroying, so the tween keeps no callback into the destroyed component.
		tweenAlpha.onFinished.Clear ();

		Destroy(this.gameObject);

	}

	#endregion
}
