// Stand-in of Unity's Application and SceneManager (UnityEngine, UnityEngine.SceneManagement): scene loads (done by
// HostLoop at the end of the frame), data folders, platform; OpenURL and Quit are recorded in HostLoop.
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
		public static string temporaryCachePath { get { return Path.Combine(persistentDataPath, "cache"); } }
		public static string dataPath { get { return Path.GetDirectoryName(HostLoop.ResourcesPath ?? "."); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
		public static string version { get; set; } = "1.0";
		public static string bundleIdentifier { get; set; } = "com.standin.game";
		public static string unityVersion { get { return "5.3.4f1"; } }
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseTraditional;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get { return HostLoop.SceneIndex(loadedLevelName); } }
		public static int levelCount { get { return 0; } }
		public static bool isLoadingLevel { get { return false; } }

		public static void LoadLevel(string name) { HostLoop.LoadScene(name); }
		public static void LoadLevel(int index) { HostLoop.LoadScene(HostLoop.SceneName(index)); }
		public static AsyncOperation LoadLevelAsync(string name) { return HostLoop.LoadSceneAsync(name); }
		public static AsyncOperation LoadLevelAsync(int index) { return HostLoop.LoadSceneAsync(HostLoop.SceneName(index)); }

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			HostLoop.OpenedUrls.Add(url);
		}
		public static void Quit() { HostLoop.QuitRequested = true; }
		public static void CaptureScreenshot(string filename) { }
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
		LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return Application.LoadLevelAsync(sceneName); }
		public static Scene GetActiveScene() { return new Scene(Application.loadedLevelName); }
	}

	public struct Scene
	{
		readonly string sceneName;
		internal Scene(string name) { sceneName = name; }
		public string name { get { return sceneName; } }
		public int buildIndex { get { return HostLoop.SceneIndex(sceneName); } }
	}
}
