// Stand-in of Unity's Application and SceneManager (UnityEngine, UnityEngine.SceneManagement): scene loads (done by
// HostLoop at the end of the frame), the data folder, the platform; OpenURL and Quit are recorded in HostLoop.
using System.IO;

namespace UnityEngine
{
	public sealed class Application
	{
		static string persistentPath;

		// Where the game keeps its files; the host or a test sets a fresh folder.
		public static string persistentDataPath
		{
			get
			{
				if (persistentPath == null) persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-stand-in-data");
				return persistentPath;
			}
			set
			{
				persistentPath = value;
				Directory.CreateDirectory(value);
			}
		}
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { HostLoop.LoadScene(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return HostLoop.LoadSceneAsync(name); }

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			HostLoop.OpenedUrls.Add(url);
		}
		public static void Quit() { HostLoop.QuitRequested = true; }
	}

	public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
