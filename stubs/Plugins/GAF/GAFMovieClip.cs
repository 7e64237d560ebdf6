// Stand-in of the GAF plug-in's movie clip (GAF.Core.GAFMovieClip): draws nothing; it plays from Start for a
// fixed game time (or forever when looping) and then stops, so isPlaying() tells callers when it has ended.
using UnityEngine;

namespace GAFInternal.Core
{
	public enum GAFWrapMode
	{
		Once,
		Loop
	}
}

namespace GAF.Core
{
	public class GAFMovieClip : MonoBehaviour
	{
		public GAFInternal.Core.GAFWrapMode wrapMode = GAFInternal.Core.GAFWrapMode.Once;
		public float duration = 1f;

		bool playing;
		float playedTime;

		void Start()
		{
			playing = true;
			playedTime = 0f;
		}

		void Update()
		{
			if (!playing || wrapMode == GAFInternal.Core.GAFWrapMode.Loop) return;
			playedTime += Time.deltaTime;
			if (playedTime >= duration) playing = false;
		}

		public GAFInternal.Core.GAFWrapMode getAnimationWrapMode()
		{
			return wrapMode;
		}

		public bool isPlaying()
		{
			return playing;
		}

		public void stop()
		{
			playing = false;
			playedTime = 0f;
		}
	}
}
