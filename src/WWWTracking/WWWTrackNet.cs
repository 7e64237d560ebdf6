/*
 * Sends tracking events through the WWWTrackManager base. goRequest sends an event at most once
 * per local calendar day per event ID, remembering the last day in PlayerPrefs, while
 * goDateRequest sends on every call. Both post game_id, event_id and a JSON array holding the
 * player's user_id and, when set, character_id. Instance finds or creates a single component, and
 * Start destroys any extra copy.
 */
using UnityEngine;
using System.Text;
using LitJson;
using System;

public class WWWTrackNet : WWWTrackManager {
	
	private static WWWTrackNet instance;
	private static readonly string TAG = "Sam Add------------WWWTrackNet";
	
	public static WWWTrackNet Instance
	{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType(typeof(WWWTrackNet)) as WWWTrackNet;
				
				if(instance == null)
				{					
					GameObject go = new GameObject("BrivolioTracking");	
				    instance = go.AddComponent<WWWTrackNet>();
					
				}
			}
			
			return instance;
		}
	}
	
	private string gameID = WWWModel.GameID;
	// 代表角色
	public string character_id;
	private string Character_ID
	{
		get{
			return character_id;
		}
	}

	
	private string timeup = string.Empty;
	private string timeNow = string.Empty;
	private bool touchEvent = true;   
	
	void Start ()
	{
		timeup = DateTime.Now.ToString("yyyyMMdd");

		// Destroy(this) removes only this component, leaving its GameObject in place.
		if ( Instance != this )
		{
			Destroy(this);
		}
	}
	
	private bool SaveTrackAPI_Event (string eventID_touch) 
	{
		timeNow = DateTime.Now.ToString("yyyyMMdd");
		
		if ( PlayerPrefs.GetString (eventID_touch) == string.Empty )
		{		
			
			PlayerPrefs.SetString ( eventID_touch, timeNow );
			touchEvent = true;
			
			return touchEvent;
		}
		
		// A date stored on an earlier day differs from today's yyyyMMdd string, so the event is
		// sent and today is stored; a second call the same day finds equal strings and returns
		// false.
		if ( PlayerPrefs.GetString (eventID_touch) != timeNow )
		{
			PlayerPrefs.SetString ( eventID_touch, timeNow );
			touchEvent = true;
		}
		else  															
		{
			touchEvent = false;
		}
		
		return touchEvent;
	}
	
	/// <summary>
	/// For player 42 with character_id "c1" this yields [{"user_id":"42","character_id":"c1"}];
	/// user_id is written as a string, not a number.
	/// </summary>
	public string JsonData()
	{
		StringBuilder sb = new StringBuilder();
		JsonWriter write = new JsonWriter(sb);
		write.WriteArrayStart();
		
		write.WriteObjectStart();
		int playerid = UserRecordInfo.player.Playerid;
		write.WritePropertyName("user_id");
		write.Write(playerid.ToString());
		
		if(Character_ID != null)
		{
			write.WritePropertyName("character_id");
			write.Write(Character_ID);
		}
		
		write.WriteObjectEnd();
		
		write.WriteArrayEnd();
		return sb.ToString();
	}
	
	public void goRequest(string eventID)
	{
		if(SaveTrackAPI_Event(eventID))
		{
			WWWForm form = new WWWForm();
			
			form.AddField("game_id",gameID);
			form.AddField("event_id",eventID);
			form.AddField("data", JsonData());
			
			TrackLog.Log(TAG, JsonData());
			
			StartRequest(form);
		}
		else
		{
			return;
		}
	}
	
	public void goDateRequest(string eventID)
	{
		WWWForm form = new WWWForm();
		form.AddField("game_id",gameID);
		form.AddField("event_id",eventID);
		form.AddField("data", JsonData());
		TrackLog.Log(TAG, JsonData());
		
		StartRequest(form);
	}
	
	public void CancelRequestPush()
	{
		CancelRequest();
	}
	
}
