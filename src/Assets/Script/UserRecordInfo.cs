/*
 * Static state for the session, shared by any code that reads or writes it: current player, server
 * data, device ID, reload list, audio switches, tutorial status and story progress.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家本次遊戲的記錄
/// </summary>
public static class UserRecordInfo
{
	public static PlayerData player = new PlayerData();

	public static string DeviceUID;

	public static ServerData serverData = new ServerData();

	public static string savePath
	{
		// Resolves to Unity's per-application persistent data folder on each read.
		get { return Application.persistentDataPath; }
	}

	public static List<string> ReloadFileData = new List<string>();

	public static int ReloadCount;

	public static bool Audio = true;

	public static bool AudioEffect = true;

	public static int teachStatus;

	public static int CurrentStoryID;

	public static int CurrentChapterID;

	public static int PhoneSum;

	public static bool WatchDaily;
}
