// Stand-in of Unity's coroutines (UnityEngine): Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame,
// AsyncOperation; the scheduler that HostLoop runs each frame, and Invoke's timers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	// A running coroutine: resumed by RunAll once its frame has come and what it waits for is done.
	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> running = new List<Coroutine>();
		internal static bool inEndOfFrame;

		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done, endOfFrame;
		internal int resumeFrame;
		internal Func<bool> ready;
		internal Coroutine child;

		Coroutine() { }

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.gameObject.live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			running.Add(co);
			co.Step();
			return co;
		}

		void Step()
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (done) return;
			if (!more) { done = true; return; }
			Wait(routine.Current);
		}

		void Wait(object y)
		{
			resumeFrame = Time.frameCount + 1;
			endOfFrame = false;
			ready = null;
			child = null;
			if (y is WaitForSeconds w)
			{
				double until = Time.now + w.seconds - 1e-6;
				ready = () => Time.now >= until;
			}
			else if (y is WaitForEndOfFrame)
			{
				endOfFrame = true;
				if (!inEndOfFrame) resumeFrame = Time.frameCount;
			}
			else if (y is Coroutine c) ready = () => c.done;
			else if (y is IEnumerator e)
			{
				Coroutine nested = Start(owner, e, null);
				if (nested != null) { child = nested; ready = () => nested.done; }
			}
			else if (y is WWW www) ready = () => www.isDone;
			else if (y is AsyncOperation op) ready = () => op.isDone;
		}

		// Resumes the coroutines waiting for this phase (the frame's coroutine step or its end); passes repeat so
		// that one waiting for a coroutine that ends in this phase goes on at once. Each steps at most once.
		internal static void RunAll(bool endOfFramePhase)
		{
			inEndOfFrame = endOfFramePhase;
			for (bool again = true; again;)
			{
				again = false;
				foreach (Coroutine co in running.ToArray())
				{
					if (co.done || co.endOfFrame != endOfFramePhase || co.resumeFrame > Time.frameCount) continue;
					if (co.ready != null && !co.ready()) continue;
					co.Step();
					again = true;
				}
			}
			inEndOfFrame = false;
			running.RemoveAll(c => c.done);
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine co in running)
				if (co.owner == owner && !co.done && which(co)) co.Halt();
		}
		void Halt()
		{
			done = true;
			if (child != null) child.Halt();
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// A plain operation is finished from the start with progress 1; only
		/// HostLoop.LoadSceneAsync makes one that starts unfinished at 0.
		/// </summary>
		internal float progressValue = 1f;
		internal bool done = true;
		public bool isDone { get { return done; } }
		public float progress { get { return progressValue; } }
		public bool allowSceneActivation { get; set; } = true;
	}

	// Invoke / InvokeRepeating timers, run by HostLoop after Update.
	class Invocation
	{
		static readonly List<Invocation> pending = new List<Invocation>();
		MonoBehaviour target;
		string method;
		Action call;
		double due;
		float repeat;

		internal static void Add(MonoBehaviour target, string method, float time, float repeat)
		{
			pending.Add(new Invocation { target = target, method = method, due = Time.now + time, repeat = repeat });
		}
		internal static void Add(Action call, float time) { pending.Add(new Invocation { call = call, due = Time.now + time, repeat = -1f }); }
		internal static void Cancel(MonoBehaviour target, string method)
		{
			pending.RemoveAll(i => i.target == (object)target && (method == null || i.method == method));
		}
		internal static bool Pending(MonoBehaviour target, string method)
		{
			return pending.Exists(i => i.target == (object)target && (method == null || i.method == method));
		}
		internal static void RunDue()
		{
			foreach (Invocation i in pending.ToArray())
			{
				if (!pending.Contains(i) || Time.now < i.due - 1e-6) continue;
				if (i.call != null) { pending.Remove(i); i.call(); continue; }
				if (i.target.destroyed) { pending.Remove(i); continue; }
				if (i.repeat > 0f) i.due += i.repeat; else pending.Remove(i);
				System.Reflection.MethodInfo m = Lifecycle.FindMethod(i.target.GetType(), i.method, 0);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				else Lifecycle.Send(i.target, m, null);
			}
		}
		internal static void Clear() { pending.Clear(); }
	}
}
