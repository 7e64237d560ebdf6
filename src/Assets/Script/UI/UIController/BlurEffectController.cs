/*
 * Drives a blur overlay from a tweened value. Each tween update goes to BlurValue, which turns the
 * blur on at 0.6 or above, turns it off below 0.5, and sets the iteration count from the value.
 * Finished counts completed passes. Once max is reached with AutoDelete on, it plays the tween
 * backwards. When the value then drops below 0.5 after the blur was shown, OnFinish is raised and
 * the whole root object is destroyed.
 */
using UnityEngine;
using System;

public class BlurEffectController : MonoBehaviour
{
    public TweenValue tweenValue;

    public BlurEffect blurEffect;

	public System.Action OnFinish;

    public bool isForward = false;
    private int count = 0;
    private bool isenabled = false;
    public int max = 0;
    private bool isplay = false;
    public bool AutoDelete = true;
    public bool AwakeAutoPlay = true;

    #region iOS method	
    void Awake ()
    {
        // Subscribing here lets the PlayForward call just below already feed BlurValue, and
        // OnDestroy removes the same handler.
        tweenValue.AddUpdate (BlurValue);
        if (AwakeAutoPlay)
        {
            PlayForward();
        }
    }

    void Start ()
    {

    }

    void OnDestroy ()
    {
        tweenValue.RemoveUpdate (BlurValue);
    }
    #endregion

    #region private method

    private void BlurValue (float value)
    {
        // Values from 0.5 up to 0.6 leave the enabled state as it is, so the blur does not flicker
        // around a single threshold.
        if (value >= 0.6f) {
            blurEffect.enabled = true;
            isenabled = true;
        }

        if (value < 0.5f) {
            blurEffect.enabled = false;

            // Teardown needs three things: the blur was shown once, forward mode is set, and the
            // reverse play has already cleared AutoDelete. For example, a value of 0.4 during the
            // reverse pass destroys the root.
            if (isenabled && isForward && !AutoDelete) {
                RemoveBlur ();
            }
        }

        // The cast truncates, so a value of 2.7 gives 2 iterations.
        blurEffect.iterations = (int)value;
    }

    #endregion

    public void BlurFinish ()
    {
        if (!isForward) {
            isForward = true;
            // The count != 0 check keeps a max of zero from reversing before any pass has
            // finished.
            if (count != 0 && count >= max && AutoDelete) {
                AutoDelete = false;
                PlayReverse ();
            }
        }
    }

    public void Finished ()
    {
        if (isForward) {
            count++;
            // Clearing AutoDelete first means the reverse play runs only once, and it also arms
            // the removal in BlurValue.
            if (count >= max && AutoDelete) {
                AutoDelete = false;
                PlayReverse ();
            }
        } else {
            // Passes finished before forward mode still count toward max, which BlurFinish checks
            // when it switches modes.
            count++;
        }
    }

    public void PlayForward ()
    {
        // isplay makes repeat calls do nothing, and it is never reset, so forward plays once per
        // instance.
        if (!isplay) {
            tweenValue.PlayForward ();
            isplay = true;
        }
    }

    public void PlayReverse ()
    {
        tweenValue.PlayReverse ();
    }

    public void RemoveBlur ()
    {
		if (OnFinish != null)
        {
            OnFinish();
        }

        // Destroys the whole hierarchy root, not just this object.
        Destroy (this.transform.root.gameObject);
    }
}
