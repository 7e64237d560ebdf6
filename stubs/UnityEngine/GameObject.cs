// Stand-in of Unity's GameObject (UnityEngine): active state, components, Find by name or path, tags,
// SendMessage/BroadcastMessage (by reflection, private methods too).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keepOnLoad, destroying;
		internal readonly bool isAsset; // part of a loaded prefab or asset bundle, not of the scene
		readonly Transform transformValue;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			isAsset = Cloner.buildingAssets > 0;
			transformValue = (Transform)AddComponent(typeof(Transform));
			if (!isAsset) HostLoop.sceneObjects.Add(this);
		}

		public Transform transform { get { return transformValue; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is kept as a tag here, while Unity rejects a tag that is not defined in the
		/// project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		/// <summary>
		/// Any int is kept here, while Unity only allows layers 0 to 31.
		/// </summary>
		public int layer { get; set; }

		public bool activeSelf { get { return activeSelfValue; } }
		// Active itself and all its parents (for a prefab asset: within the prefab).
		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelfValue && (transformValue.parent == null || transformValue.parent.gameObject.activeInHierarchy); }
		}
		// A scene object whose behaviours run.
		internal bool live { get { return !isAsset && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (value == activeSelfValue || destroyed) return;
			bool before = live;
			activeSelfValue = value;
			if (before != live) Lifecycle.ActivationChanged(this, live);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1 })
					if (t != null && !t.IsAbstract && GetComponent(t) == null) AddComponent(t);
			Component c = Component.Create(type, this);
			components.Add(c);
			Serialization.ApplyDefaults(c);
			if (c is MonoBehaviour mb && !isAsset)
			{
				HostLoop.behaviours.Add(mb);
				if (live && !HostLoop.buildingScene) Lifecycle.Activate(mb);
			}
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
		public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

		// Depth first over this object and its children; only active objects unless includeInactive.
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			var found = new List<Component>();
			CollectInChildren(this, type, includeInactive, found);
			return found.ToArray();
		}
		static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			found.AddRange(go.GetComponents(type));
			foreach (Transform child in go.transform.children.ToArray()) CollectInChildren(child.gameObject, type, includeInactive, found);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
		public Component GetComponentInChildren(Type type, bool includeInactive = false)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}
		public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
		{
			var found = new List<Component>();
			for (Transform t = transform; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy) found.AddRange(t.gameObject.GetComponents(type));
			return found.ToArray();
		}
		public Component GetComponentInParent(Type type)
		{
			Component[] all = GetComponentsInParent(type);
			return all.Length > 0 ? all[0] : null;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

		// Messages go to every MonoBehaviour of an active object that has a method of that name.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Message(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Transform t in GetComponentsInChildren<Transform>()) received |= t.gameObject.Message(methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		bool Message(string methodName, object value)
		{
			if (!activeInHierarchy) return false;
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				MethodInfo m = Lifecycle.FindMethod(mb.GetType(), methodName, value != null ? 1 : 0);
				if (m == null) continue;
				received = true;
				Lifecycle.Call(mb, m, value);
			}
			return received;
		}

		// A name, or a path of names separated by '/' (a leading '/' starts at a root); active objects only.
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject go in HostLoop.sceneObjects.ToArray())
			{
				if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
				if (name.StartsWith("/") && go.transform.parent != null) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform.Find(parts[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An unknown tag simply matches nothing here, while Unity throws for a tag that is not
			// defined in the project.
			return HostLoop.sceneObjects.FindAll(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
		}

		// Children go first, then the components (OnDisable, OnDestroy), then the object leaves its parent.
		internal override void DestroyNow()
		{
			if (destroyed || destroying) return;
			destroying = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
			if (live) Lifecycle.ActivationChanged(this, false);
			for (int i = components.Count - 1; i >= 0; i--) components[i].DestroyNow();
			transform.SetParentRaw(null);
			destroyed = true;
			HostLoop.sceneObjects.Remove(this);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
