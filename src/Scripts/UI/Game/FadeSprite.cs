using UnityEngine;
using System;

public class FadeSprite : MonoBehaviour {
	public float to = 1.0f;
	public float from;
	public float duration = 1000;//in sec,second 
	private float startTime;
	public SpriteRenderer sprite;

	public bool stoped;

	public Action onFinish;

	void Awake(){
		// Set the initial colour of the sprite		
		sprite.color = new Color( 1, 1, 1, from );
	}

	void Start()
	{
		// Record the start time of the fade
		startTime = Time.time;
	}

	

	void Update()
	{
		if( stoped ) return;
		// Calculate how far through the fade time we are
		float normalisedTime = ( Time.time - startTime ) / duration ;
		// Set the sprites colour
		sprite.color = new Color( 1, 1, 1, Mathf.SmoothStep( from, to, normalisedTime ) );
		if (normalisedTime >= 1f)
		{
			OnFadeFinished();
		}
	}

	public void Restart(){
		startTime = Time.time;
		stoped = false;
	}

	private void OnFadeFinished(){
		stoped = true;
		if( onFinish!=null )onFinish.Invoke();
	}

}
