using UnityEngine;

/// <summary>
/// 記錄輸出: 交給 Debug
/// </summary>
public static class mDebug
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}

	public static void LogError(object message)
	{
		Debug.LogError(message);
	}
}
