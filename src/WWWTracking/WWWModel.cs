/*
 * Holds shared tracking settings: per-instance UUID and event ID fields, a 30-second timeout, the
 * game ID, QA and distribution endpoint URLs, and event ID constants.
 */
using UnityEngine;

public class WWWModel {
	public string UUID;
	public string eventID;
	
	public static readonly float TIMEOUT = 30f;
	public static string gameID = "pl_brivolio_tw";
	/// <summary>
	/// gameID is a mutable static, so GameID returns whatever was last assigned.
	/// </summary>
	public static string GameID
	{
		get{
			return gameID;
		}
	}
	public static string QA_Url = "https://qa.tracking.example/pl_api/PlayerDailyStatistic/set_behavior";
	public static string Dis_Url= "https://ssl.tracking.example/pl_api/PlayerDailyStatistic/set_behavior";
	
	// Load diary
	public static string eventID_Dairy = "PL_GS102000T1";
	// goto date
	public static string eventID_Date = "PL_GS103000T1";
	// goto shop
	public static string eventID_Shop = "PL_GS105000T1";
}
