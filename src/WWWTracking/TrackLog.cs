/*
 * strLog joins its arguments into one string by reusing a single static StringBuilder, cleared at
 * the start of each call.
 */
using UnityEngine;
using System.Text;

public static class TrackLog {

	private static StringBuilder sb = new StringBuilder(10*1024);
	
	public static void Log(string tag, string msg) {
	}

	public static string strLog(params object[] objs)
	{
		sb.Length = 0;
		foreach(object objecT in objs)
		{
			sb.Append(objecT);
		}
		return sb.ToString();
	}
}
