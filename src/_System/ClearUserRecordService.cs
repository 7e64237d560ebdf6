/*
 * Resets the user's local state: it disposes DAOs, wipes PlayerPrefs, resets some static user
 * fields and deletes every file at the top level of persistentDataPath.
 */
using UnityEngine;
using System.IO;

public class ClearUserRecordService
{
	/// <summary>
	/// Set only by ClearAll; a direct call to ClearPlayRecord reuses whatever callback was stored
	/// last.
	/// </summary>
	private static System.Action callBack;

	public static void ClearAll(System.Action cb = null)
	{
		callBack = cb;
		ClearPlayerData();
		ClearPlayRecord();

		// Runs after the callback, even when file deletion failed.
		VirtualMarketDisplayer.CloseWindow();
	}

	public static void ClearPlayerData()
	{
		DAOFactory.DisposeAllDAO ();
		
		PlayerPrefs.DeleteAll();

		UserRecordInfo.PhoneSum = 0;
		
		UserRecordInfo.WatchDaily= false;

		ReturnStacker.Clear();
	}
	
	public static void ClearPlayRecord()
	{		
		try
		{
			foreach (string grabTempDataFile in Directory.GetFiles(Application.persistentDataPath))
			{
				File.Delete(grabTempDataFile);
			}
			
			DAOFactory.DisposeAllDAO();			

			// Reached only when deletion and disposal succeed; any exception is logged and skips
			// the callback.
			if(callBack != null) callBack();

		}
		catch (IOException ex)
		{
			Debug.LogWarning(ex);
		}
		catch(System.Exception ex)
		{
			Debug.LogWarning(ex);
		}

	}

}
