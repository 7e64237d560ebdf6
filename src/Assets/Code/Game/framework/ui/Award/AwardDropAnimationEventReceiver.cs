/*
 * Handles the steps of an award drop animation on an object that RequireComponent forces to carry
 * an AwardUI. OnBegin hides the particle effect. OnSecondHitGround reveals the award through
 * AwardUI's controller, turns the effect on and, unless AwardDropLoader.isAuto is set, sets the
 * Animator's speed to 0. OnFinish runs onFinished when it is set.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(AwardUI))]
public class AwardDropAnimationEventReceiver : MonoBehaviour {
	
	public ParticleSystem awardEffect;
	
	public Action onFinished;

	private void OnDestroy()
	{
		awardEffect = null;
		onFinished = null;
	}
	
	public void OnBegin()
	{
		awardEffect.gameObject.SetActive(false);
	}

	public void OnFirstHitGround()
	{
	}
	
	public void OnSecondHitGround()
	{
		AwardController awardController = GetComponent<AwardUI>().AwardController;
		
		awardController.ShowAward();
		
		awardEffect.gameObject.SetActive(true);

        if (!AwardDropLoader.isAuto)
            GetComponent<Animator>().speed = 0;
        
	}
	
	public void OnFinish()
	{
		if(onFinished != null)
		{
			onFinished();
		}
	}
}
