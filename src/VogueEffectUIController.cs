/*
 * Drives one contestant's staged effects as a small state machine on EffectState.
 * PlayEffectProduce runs the step for the current state, and each step starts a coroutine on the
 * displayer that waits WaitSecond. ChangeEffectState then moves to the next state and plays it,
 * until Particles is reached and EffectOnFinish fires. A winner's result-icon step also starts the
 * loser's sequence once through LoserAnimation.
 */
using System;
using System.Collections;
using UnityEngine;

public class VogueEffectUIController {
    private VogueEffectUI VogueEffectUI;

    private TweenAlpha ResultIcon;
    private float WaitSecond;

    /// <summary>
    /// Holds a VogueEffectState value as an int; steps advance by incrementing it, so the enum's
    /// numeric order is the playback order.
    /// </summary>
    public int EffectState;

    public System.Action LoserAnimation;
    public System.Action EffectOnFinish;

    public VogueEffectUIController(VogueEffectUI displayer) {
        this.VogueEffectUI = displayer;
    }

	~VogueEffectUIController() {
        this.VogueEffectUI = null;
	}

    public void PlayEffectProduce() {
        switch (this.EffectState) {
            case (int)VogueEffectState.Light:
                PlayLight();
                break;
            case (int)VogueEffectState.ResultIcon:
                PlayResultIcon();
                break;
            case (int)VogueEffectState.StarEffect:
                PlayStarEffect();
                break;
            case (int)VogueEffectState.Spotlight:
                PlaySpotlight();
                break;
            case (int)VogueEffectState.IconLight:
                PlayIconLight();
                break;
            case (int)VogueEffectState.Particles:
                PlayParticles();
                break;
            // The loser state reuses PlayResultIcon, which picks LoserIcon because EffectState is
            // not ResultIcon.
            case (int)VogueEffectState.Loser:
                PlayResultIcon();
                break;
            default:
                break;
        }
    }

    public void FadeOutResultIcon() {
        // ResultIcon is only set by PlayResultIcon, so this relies on the result icon having been
        // created first.
        TweenAlpha iconLight = VogueEffectUI.IconLight.gameObject.GetComponent<TweenAlpha>();
        if (iconLight != null) {
            this.ResultIcon.enabled = true;
            iconLight.PlayReverse();
        }
    }

    private void PlayLight() {
        this.VogueEffectUI.SetLightActive(true);
        AnimationOnFinish();
    }

    private void PlayResultIcon() {
        GameObject resultIcon;
        if (this.EffectState == (int)VogueEffectState.ResultIcon)
        {
            resultIcon = GameObject.Instantiate(this.VogueEffectUI.WinnerIcon) as GameObject;
            SetNUGITransform(resultIcon.transform);
        }
        else {
            resultIcon = GameObject.Instantiate(this.VogueEffectUI.LoserIcon) as GameObject;
            SetNUGITransform(resultIcon.transform);
        }
        this.ResultIcon = resultIcon.GetComponent<TweenAlpha>();
        this.WaitSecond = 0.5f;

        // Fired once and cleared, so the other contestant's sequence starts exactly when this one
        // shows its icon and never again.
        if (this.LoserAnimation != null) {
            this.LoserAnimation();
            this.LoserAnimation = null;
        }
        AnimationOnFinish();
    }

    private void PlayStarEffect() {
        this.VogueEffectUI.SetStarEffectActive(true);
        this.WaitSecond = 1.0f;
        AnimationOnFinish();
    }

    private void PlaySpotlight() {
        var tweenAlpha = this.VogueEffectUI.Spotlight.GetComponent<TweenAlpha>();
        WaitSecond = 1.0f;

        // Unlike the other steps, the wait here begins only when the spotlight tween reports it
        // has finished.
        tweenAlpha.AddOnFinished(AnimationOnFinish);
        this.VogueEffectUI.SetSpotlightActive(true);
    }

    private void PlayIconLight() {
        this.VogueEffectUI.SetIconLightActive(true);
        this.WaitSecond = 0.5f;
        AnimationOnFinish();
    }

    private void PlayParticles() {
        this.VogueEffectUI.SetParticlesEffectActive(true);
        this.VogueEffectUI.Invoke("StopParticles", 1.0f);
        AnimationOnFinish();
    }

    private void AnimationOnFinish() {
        this.VogueEffectUI.StartCoroutine(WaitForSeconds());
    }

    private void ChangeEffectState() {
        // Past Particles no state is played again; EffectOnFinish, if set, ends the sequence.
        if (this.EffectState < (int)VogueEffectState.Particles) {
            this.EffectState++;
            PlayEffectProduce();
        }
        else if (this.EffectOnFinish != null) { 
            this.EffectOnFinish();
        }
        // This runs after the next step has started, so a wait that step already began keeps its
        // delay. A step that sets no delay of its own, such as Particles, then waits zero seconds.
        WaitSecond = 0.0f;
    }

    private IEnumerator WaitForSeconds() {
        // The delay is read when the coroutine first runs, which StartCoroutine does at once,
        // inside the step that set WaitSecond.
        yield return new WaitForSeconds(WaitSecond);
        ChangeEffectState();
    }

    private void SetNUGITransform(Transform target) {
        target.parent = this.VogueEffectUI.transform;
        target.localPosition = this.VogueEffectUI.IconPos.localPosition;
        target.localScale = Vector3.one;
    }
}
