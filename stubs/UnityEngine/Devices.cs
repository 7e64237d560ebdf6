// Stand-in of Unity's device and platform classes (UnityEngine): Screen, SleepTimeout, SystemInfo, Input, GUI and the Android
// bridge (AndroidJavaClass/AndroidJavaObject). They accept calls and return defaults.
namespace UnityEngine
{
	public sealed class Screen
	{
		public static int width { get; set; } = 720;
		public static int height { get; set; } = 1280;
		public static int sleepTimeout { get; set; } = -2; // Unity's SleepTimeout.SystemSetting
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// A stand-in device is its data folder: one stable id per Application.persistentDataPath.
	public sealed class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get { return System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Application.persistentDataPath))).ToLowerInvariant(); }
		}
	}

	// No touches, clicks or keys: the host delivers taps through the game's UI stand-ins instead.
	public sealed class Input
	{
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None = 0, Escape = 27, A = 97 }

	// Immediate-mode GUI (debug panels): nothing is drawn and no button is ever pressed.
	public class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
	}

	// The Android bridge: calls are accepted; results are the default of the asked type.
	public class AndroidJavaObject : System.IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void CallStatic(string methodName, params object[] args) { }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
