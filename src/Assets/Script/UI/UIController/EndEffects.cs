/*
 * On click, runs onFinished, disables the BoxCollider so it cannot fire again, and destroys the
 * object two seconds later.
 */
using UnityEngine;
using System;

public class EndEffects : MonoBehaviour {

    public Action onFinished;

    public EndEffects ()
    {
    }

    public void ClickMe ()
    {
		onFinished ();

		gameObject.GetComponent<BoxCollider>().enabled = false;

		Destroy (gameObject, 2f);
    }
}
