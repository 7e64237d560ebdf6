/*
 * Holds path templates for per-key JSON files under Application.persistentDataPath; string.Format
 * fills the {0}, so string.Format(PlayerDataPath, 7) ends in /PlayerData_7.json.
 */
using UnityEngine;

public class GlobalFilePath {

	public static string ChapterRecordPath = Application.persistentDataPath + "/ChapterRecord_{0}.json";
	public static string CheckRecordPath = Application.persistentDataPath + "/CheckedRecord_{0}.json";
	public static string PlayerDataPath = Application.persistentDataPath + "/PlayerData_{0}.json";
	public static string CGPhotoLockPath = Application.persistentDataPath + "/CGPhotoLock_{0}.json";
	public static string ShoppingcartPath = Application.persistentDataPath + "/Shoppingcart_{0}.json";
	public static string FriendDataPath = Application.persistentDataPath + "/FriendData_{0}.json";
}
