// Stand-in of Unity's Component and Behaviour (UnityEngine): a part of a GameObject; shortcuts to its object's
// components and messages; Behaviour.enabled (OnEnable/OnDisable of MonoBehaviours).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		static GameObject constructing;
		readonly GameObject owner;

		/// <summary>
		/// A component gets its object only when it is built through Create; one made with new has
		/// none, and no warning is logged, unlike Unity, which warns when a MonoBehaviour is
		/// created with new.
		/// </summary>
		public Component() { owner = constructing; }

		internal static Component Create(Type type, GameObject go)
		{
			GameObject outer = constructing;
			constructing = go;
			try { return (Component)Activator.CreateInstance(type, true); }
			catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			finally { constructing = outer; }
		}

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner != null ? owner.transform : null; } }
		public override string name { get { return owner != null ? owner.name : base.name; } set { if (owner != null) owner.name = value; else base.name = value; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return owner.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { owner.BroadcastMessage(methodName, parameter, options); }

		// Removing one component; the Transform goes only with its object.
		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (this is Transform && owner != null && !owner.destroying)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
				return;
			}
			if (this is MonoBehaviour mb) Lifecycle.Destroyed(mb);
			destroyed = true;
			if (owner != null) owner.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (value == enabledValue) return;
				enabledValue = value;
				if (this is MonoBehaviour mb) Lifecycle.EnabledChanged(mb);
			}
		}
	}
}
