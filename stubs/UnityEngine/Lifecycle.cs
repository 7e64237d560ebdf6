// Stand-in of Unity's script life cycle (UnityEngine, internal): Awake, OnEnable, OnDisable, OnDestroy found by
// name with reflection (private ones too) and called as objects are added, activated, enabled or destroyed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Lifecycle
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// The most derived method of that name, preferring argCount parameters (0 or 1), else one with the other count.
		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			MethodInfo other = null;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Flags))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == argCount) { found = m; break; }
					if (n <= 1 && other == null) other = m;
				}
			return methods[key] = found ?? other;
		}

		// Calls and returns the result; an exception is logged, as Unity does, and the game goes on.
		internal static object Call(MonoBehaviour target, MethodInfo m, object arg)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}

		// A message: a method that returns IEnumerator runs as a coroutine.
		internal static void Send(MonoBehaviour target, MethodInfo m, object arg)
		{
			if (Call(target, m, arg) is IEnumerator routine) Coroutine.Start(target, routine, null);
		}
		internal static void Send(MonoBehaviour target, string name)
		{
			MethodInfo m = FindMethod(target.GetType(), name, 0);
			if (m != null) Send(target, m, null);
		}

		// The behaviour's object became active in the scene (or it was added to an active one).
		internal static void Activate(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (mb.enabledValue && !mb.enableCalled && !mb.destroyed && mb.gameObject.live)
			{
				mb.enableCalled = true;
				Send(mb, "OnEnable");
			}
		}

		internal static void Deactivate(MonoBehaviour mb)
		{
			if (mb.enableCalled)
			{
				mb.enableCalled = false;
				Send(mb, "OnDisable");
			}
			mb.StopAllCoroutines();
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (!mb.gameObject.live || !mb.awoken) return;
			if (mb.enabledValue && !mb.enableCalled) { mb.enableCalled = true; Send(mb, "OnEnable"); }
			else if (!mb.enabledValue && mb.enableCalled) { mb.enableCalled = false; Send(mb, "OnDisable"); }
		}

		// go and its self-active descendants changed activity; parents are handled before their children.
		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (nowActive && HostLoop.buildingScene) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && go.live == nowActive)
				{
					if (nowActive) Activate(mb); else Deactivate(mb);
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelfValue && !child.gameObject.destroyed) ActivationChanged(child.gameObject, nowActive);
		}

		internal static void Destroyed(MonoBehaviour mb)
		{
			if (mb.gameObject.live) Deactivate(mb);
			mb.StopAllCoroutines();
			Invocation.Cancel(mb, null);
			if (mb.awoken) Send(mb, "OnDestroy");
			HostLoop.behaviours.Remove(mb);
		}
	}
}
