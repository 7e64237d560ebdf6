/*
 * Waits one second, then plays the CG show-up effect with no target and logs when the effect
 * reports completion.
 */
using System.Collections;
using Assets.Script.Application;
using Assets.Script.Application.EffectService;
using UnityEngine;

public class StoryCommandTester : MonoBehaviour
{ 
	// Use this for initialization
	private IEnumerator Start () 
    {
        yield return new WaitForSeconds(1);
        CGShowUpEffect sceneEffect = new CGShowUpEffect(null, OnEffectComplete);
        sceneEffect.PlayEffectTemplete();

	}

    void OnEffectComplete() {
        Debug.Log("OnEffectComplete");
    }

    
}
