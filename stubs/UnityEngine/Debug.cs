// Stand-in of Unity's Debug (UnityEngine): each Log/LogWarning/LogError/LogException writes one line to standard output.
using System;

namespace UnityEngine
{
	public sealed class Debug
	{
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Write("Exception: ", exception); }
		/// <summary>
		/// Does nothing here, while in Unity's editor it pauses play.
		/// </summary>
		public static void Break() { }

		static void Write(string level, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(level + text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", " | "));
		}
	}
}
