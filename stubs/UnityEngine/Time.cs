// Stand-in of Unity's Time (UnityEngine): a fixed step of 1/30 s per frame (times timeScale), so that runs do not
// depend on the machine's speed; realtimeSinceStartup advances by the unscaled step.
namespace UnityEngine
{
	public sealed class Time
	{
		const float Step = 1f / 30f;
		internal static double now, realNow;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return Step * timeScale; } }
		public static float realtimeSinceStartup { get { return (float)realNow; } }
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
			now = realNow = 0;
			frameCount = 0;
			timeScale = 1f;
		}
	}
}
