/*
 * Hooks a star's TweenScale so that, when it finishes, both particle effects are turned on and the
 * star object is destroyed. The hook is added once, in the constructor.
 */
using UnityEngine;

public class VogueStarEffectController
{
	public VogueStarEffectController(VogueStarEffectUI displayer)
	{
		this.VogueStarEffectUI = displayer;
		SetTweenOnFinish ();
	}

	/// <summary>
	/// Finalizes an instance of the <see cref="VogueStarEffectController"/> class.
	/// </summary>
	~VogueStarEffectController()
	{
		this.VogueStarEffectUI = null;
	}

	private void SetTweenOnFinish()
	{
		TweenScale tween = this.VogueStarEffectUI.Star.GetComponent<TweenScale>();

		// Adds a TweenScale when none is present, so the callback always has a tween to attach to.
		if (tween == null)
		{
			tween = this.VogueStarEffectUI.Star.AddComponent<TweenScale>();
		}

		tween.AddOnFinished(PlayPlarticle);
	}

	private void PlayPlarticle()
	{
		this.VogueStarEffectUI.SetParticles01Acitve(true);
		this.VogueStarEffectUI.SetParticles02Active(true);
	
		// Destroying the star inside its own finish callback also removes the tween on it.
		GameObject.Destroy(this.VogueStarEffectUI.Star.gameObject);
	}

	private VogueStarEffectUI VogueStarEffectUI;
}
