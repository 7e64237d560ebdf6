/*
 * Initialises the Facebook SDK on Awake, or only activates the app if it is already initialised.
 * It sets time scale to zero while the SDK reports the game hidden and back to one when shown, and
 * it logs out on disable when logged in.
 */
using UnityEngine;

public class FBInit : MonoBehaviour {

	void Awake () 
	{
		if(!FB.IsInitialized)
		{
			Debug.Log("FB Init Start");
			FB.Init(InitFB,OnHideUnity);
		}
		else
		{
			FB.ActivateApp();
		}
	}
	
	void Start () 
	{
		
	}
	void InitFB()
	{
		if(FB.IsInitialized)
		{
			Debug.Log("FB Init Success");
			FB.ActivateApp();
		}
		else
		{
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
		
		if(FB.IsLoggedIn)
		{
			Debug.Log("FB Login Success");
		}
		else
		{
			Debug.Log("FB not Login ");	
		}
		
	}
	
	void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
		Debug.Log ("Is Game Show:" + isGameShown);
	}
	
	void OnDisable()
	{
		if(FB.IsLoggedIn)
		{
			FB.Logout();
		}
		else
		{
			Debug.Log ("FB Logout");
		}
	}
}
