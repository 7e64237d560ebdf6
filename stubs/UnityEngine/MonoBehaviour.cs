// Stand-in of Unity's MonoBehaviour (UnityEngine): the base of the game's scripts; coroutines and Invoke by
// method name. The life cycle (Awake, OnEnable, Start, Update...) is run by Lifecycle and HostLoop.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, enableCalled;

		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			System.Reflection.MethodInfo m = Lifecycle.FindMethod(GetType(), methodName, value != null ? 1 : 0);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			var routine = Lifecycle.Call(this, m, value) as IEnumerator;
			return routine != null ? Coroutine.Start(this, routine, methodName) : null;
		}

		// By name: only the coroutines started by that name (as in Unity).
		public void StopCoroutine(string methodName) { Coroutine.Stop(this, c => c.methodName == methodName); }
		public void StopAllCoroutines() { Coroutine.Stop(this, c => true); }

		// Invoke calls by name after the delay in game time; repeating ones again every repeatRate seconds.
		public void Invoke(string methodName, float time) { Invocation.Add(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Invocation.Add(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Invocation.Cancel(this, null); }
		public void CancelInvoke(string methodName) { Invocation.Cancel(this, methodName); }
		public bool IsInvoking(string methodName) { return Invocation.Pending(this, methodName); }
	}
}
