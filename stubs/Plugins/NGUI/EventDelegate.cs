// Stand-in of NGUI's EventDelegate: a callback or a (target, method name) pair called by reflection, with parameters.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	// A value passed to the target method's parameter of the same position: a fixed value, or the member of that
	// name of an object (of its scripts, for a GameObject), read when the delegate runs.
	[Serializable]
	public class Parameter
	{
		public UnityEngine.Object obj;
		public string field;
		object mValue;

		public Parameter() { }
		public Parameter(object val) { mValue = val; }
		public Parameter(UnityEngine.Object obj, string field) { this.obj = obj; this.field = field; }

		public object value
		{
			get
			{
				if (obj == null || string.IsNullOrEmpty(this.field)) return mValue;
				IEnumerable<object> owners = obj is GameObject go ? go.GetComponents<Component>() : new object[] { obj };
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
				foreach (object owner in owners)
				{
					for (Type t = owner.GetType(); t != null; t = t.BaseType)
					{
						FieldInfo f = t.GetField(this.field, flags | BindingFlags.DeclaredOnly);
						if (f != null) return f.GetValue(owner);
						PropertyInfo p = t.GetProperty(this.field, flags | BindingFlags.DeclaredOnly);
						if (p != null && p.CanRead) return p.GetValue(owner);
					}
				}
				return mValue;
			}
			set { mValue = value; }
		}
	}

	MonoBehaviour mTarget;
	string mMethodName;
	Parameter[] mParameters;
	[NonSerialized] Callback mCallback;
	[NonSerialized] MethodInfo mMethod;

	public bool oneShot = false;

	public EventDelegate() { }
	public EventDelegate(Callback call) { mCallback = call; }
	public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

	public MonoBehaviour target
	{
		get { return mTarget; }
		set { mTarget = value; mCallback = null; mMethod = null; mParameters = null; }
	}

	public string methodName
	{
		get { return mMethodName; }
		set { mMethodName = value; mCallback = null; mMethod = null; mParameters = null; }
	}

	// One entry per parameter of the target method, filled by the caller before Execute.
	public Parameter[] parameters
	{
		get
		{
			if (mParameters == null)
			{
				MethodInfo m = FindMethod();
				int count = m != null ? m.GetParameters().Length : 0;
				mParameters = new Parameter[count];
				for (int i = 0; i < count; ++i) mParameters[i] = new Parameter();
			}
			return mParameters;
		}
	}

	MethodInfo FindMethod()
	{
		if (mMethod != null) return mMethod;
		if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return null;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(flags))
			{
				if (m.Name != mMethodName) continue;
				if (mMethod == null || m.GetParameters().Length == 0) mMethod = m;
			}
		}
		return mMethod;
	}

	// Calls the callback, or the target's method with the parameters' values. Returns false when nothing was called.
	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		MethodInfo m = FindMethod();
		if (m == null || mTarget == null) return false;
		ParameterInfo[] pis = m.GetParameters();
		object[] args = new object[pis.Length];
		for (int i = 0; i < pis.Length; ++i)
		{
			object v = (mParameters != null && i < mParameters.Length && mParameters[i] != null) ? mParameters[i].value : null;
			if (v == null && pis[i].ParameterType.IsValueType) v = Activator.CreateInstance(pis[i].ParameterType);
			args[i] = v;
		}
		try
		{
			m.Invoke(mTarget, args);
		}
		catch (TargetInvocationException ex)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
		}
		return true;
	}

	public override bool Equals(object obj)
	{
		if (obj == null) return mCallback == null && mTarget == null;
		Callback cb = obj as Callback;
		if (cb != null) return mCallback != null && mCallback.Equals(cb);
		EventDelegate del = obj as EventDelegate;
		if (del == null) return false;
		if (mCallback != null || del.mCallback != null) return Equals(mCallback, del.mCallback);
		return ReferenceEquals(mTarget, del.mTarget) && string.Equals(mMethodName, del.mMethodName);
	}

	public override int GetHashCode() { return 0; }

	// Executes each delegate of the list; a one-shot delegate is removed after its call. An exception in one
	// callback is logged and the others still run, as NGUI does.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				try
				{
					del.Execute();
				}
				catch (Exception ex)
				{
					Debug.LogError(ex.ToString());
				}
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot)
				{
					list.RemoveAt(i);
					continue;
				}
			}
			++i;
		}
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		list.Clear();
		list.Add(new EventDelegate(callback));
	}

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		foreach (EventDelegate d in list) if (d != null && d.Equals(callback)) return;
		list.Add(new EventDelegate(callback));
	}

	// Adds a copy of ev, unless the list has an equal one already.
	public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null) return;
		foreach (EventDelegate d in list) if (d != null && d.Equals(ev)) return;
		EventDelegate copy = ev.mCallback != null ? new EventDelegate(ev.mCallback) : new EventDelegate(ev.mTarget, ev.mMethodName);
		copy.mParameters = ev.mParameters;
		copy.oneShot = oneShot;
		list.Add(copy);
	}
}
