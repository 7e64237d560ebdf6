// Stand-in of Unity's Time (UnityEngine): a fixed step of 1/30 s per frame (times timeScale), so that runs do not
// depend on the machine's speed; realtimeSinceStartup advances by the unscaled step.
namespace UnityEngine
{
	public sealed class Time
	{
		const float Step = 1f / 30f;
		internal static double now, realNow, levelLoadTime;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return Step * timeScale; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float unscaledDeltaTime { get { return Step; } }
		public static float unscaledTime { get { return (float)realNow; } }
		public static float realtimeSinceStartup { get { return (float)realNow; } }
		public static float timeSinceLevelLoad { get { return (float)(now - levelLoadTime); } }
		public static float fixedDeltaTime { get; set; } = Step;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			now += Step * timeScale;
			realNow += Step;
		}
		internal static void Reset()
		{
			now = realNow = levelLoadTime = 0;
			frameCount = 0;
			timeScale = 1f;
		}
	}
}
