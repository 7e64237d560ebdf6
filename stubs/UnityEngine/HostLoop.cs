// The driver of this stand-in engine (no Unity counterpart): the host and the tests run frames through it, register
// the builders of scenes, set the resources folder, and read what the game asked of the device (URLs opened, quit).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class HostLoop
	{
		internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<KeyValuePair<AsyncOperation, string>> asyncLoads = new List<KeyValuePair<AsyncOperation, string>>();
		static string pendingScene;
		internal static bool buildingScene; // scripts wake once the whole scene exists, as in Unity

		// Folder that Resources.Load reads (Unity's Assets/Resources); by default the nearest src/Resources upwards.
		public static string ResourcesPath { get; set; } = Resources.DefaultPath();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitRequested { get; internal set; }

		// A scene's builder creates its root objects when the scene loads.
		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		// One frame: pending Starts, Update, Invokes, coroutines, LateUpdate, end of frame (WaitForEndOfFrame,
		// destroys, scene loads), then the clock moves one fixed step.
		public static void Frame()
		{
			RunStarts();
			ForEachRunning("Update");
			Invocation.RunDue();
			Coroutine.RunAll(false);
			ForEachRunning("LateUpdate");
			Coroutine.RunAll(true);
			RunDestroys();
			RunSceneLoads();
			RunDestroys();   // what the new scene's Awakes destroyed goes with the load, before any Start
			Time.Advance();
		}
		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
		// Runs frames until cond holds (checked before each frame); false if it still fails after maxFrames.
		public static bool RunUntil(Func<bool> cond, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (cond()) return true;
				Frame();
			}
			return cond();
		}

		static void RunStarts()
		{
			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (!mb.started && mb.awoken && mb.enabledValue && !mb.destroyed && mb.gameObject.live)
					{
						mb.started = again = true;
						Lifecycle.Send(mb, "Start");
					}
			}
		}
		static void ForEachRunning(string method)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && mb.enabledValue && !mb.destroyed && mb.gameObject.live)
				{
					System.Reflection.MethodInfo m = Lifecycle.FindMethod(mb.GetType(), method, 0);
					if (m != null && m.GetParameters().Length == 0) Lifecycle.Send(mb, m, null);
				}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + delay));
		}
		static void RunDestroys()
		{
			foreach (var d in destroys.ToArray())
				if (d.Value <= Time.now + 1e-6)
				{
					destroys.Remove(d);
					if (d.Key) d.Key.DestroyNow();
				}
		}

		internal static void LoadScene(string name) { pendingScene = name; }
		internal static AsyncOperation LoadSceneAsync(string name)
		{
			var op = new AsyncOperation { done = false, progressValue = 0f };
			asyncLoads.Add(new KeyValuePair<AsyncOperation, string>(op, name));
			return op;
		}
		// Roots not kept by DontDestroyOnLoad go, then the scene's builder makes the new ones.
		static void RunSceneLoads()
		{
			foreach (var a in asyncLoads.ToArray())
			{
				a.Key.progressValue = 0.9f;
				if (!a.Key.allowSceneActivation) continue;
				asyncLoads.Remove(a);
				a.Key.progressValue = 1f;
				a.Key.done = true;
				pendingScene = a.Value;
			}
			if (pendingScene == null) return;
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in sceneObjects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
			Application.loadedLevelName = name;
			Action builder;
			if (!scenes.TryGetValue(name, out builder))
			{
				Debug.LogWarning("Scene '" + name + "' has no builder registered with HostLoop.");
				return;
			}
			buildingScene = true;
			try { builder(); }
			finally { buildingScene = false; }
			foreach (GameObject go in sceneObjects.ToArray())
				if (go.transform.parent == null && go.live) Lifecycle.ActivationChanged(go, true);
		}

		// Destroys every object and clears all state, for the next scenario in the same process; the registered
		// scene builders and the folders stay.
		public static void Reset()
		{
			foreach (GameObject go in sceneObjects.ToArray())
				if (!go.destroyed && go.transform.parent == null) go.DestroyNow();
			sceneObjects.Clear();
			behaviours.Clear();
			destroys.Clear();
			asyncLoads.Clear();
			pendingScene = null;
			buildingScene = false;
			Coroutine.running.Clear();
			Invocation.Clear();
			Resources.Clear();
			PlayerPrefs.Clear();
			OpenedUrls.Clear();
			QuitRequested = false;
			Application.loadedLevelName = "";
			Time.Reset();
			Random.Reseed();
		}
	}
}
