// Stand-in of Unity's serialization (UnityEngine, internal): which fields of a script are serialized (public or
// [SerializeField], public auto-properties, and every field of a serializable type in the plug-in stand-ins, which
// keep their inspector state that way), the values Unity gives the game's scripts on creation (empty strings,
// arrays and lists), and Instantiate's deep copy that points the clone's references at the clone's own objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	static class Serialization
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();
		static readonly HashSet<string> standIns = new HashSet<string> { "UnityEngine", "NGUI", "GAF", "Spine", "Soomla", "Facebook", "LitJson", "MiniJSON" };

		internal static bool IsEngine(Type t) { return t.Assembly == typeof(Object).Assembly; }
		internal static bool IsStandIn(Type t) { return standIns.Contains(t.Assembly.GetName().Name); }

		// Serialized fields of a script or [Serializable] class; for the engine's own components, all their fields.
		internal static FieldInfo[] Fields(Type type)
		{
			FieldInfo[] found;
			if (fields.TryGetValue(type, out found)) return found;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Declared))
					if (IsEngine(t) ? t != typeof(Transform) : IsSerialized(f, IsStandIn(t))) list.Add(f);
			return fields[type] = list.ToArray();
		}

		// A plug-in stand-in keeps its inspector state in fields of any visibility: all of serializable types count.
		static bool IsSerialized(FieldInfo f, bool standIn)
		{
			if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false) || !IsSerializable(f.FieldType)) return false;
			if (standIn || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) return true;
			if (!f.Name.EndsWith(">k__BackingField") || !f.IsDefined(typeof(CompilerGeneratedAttribute), false)) return false;
			PropertyInfo p = f.DeclaringType.GetProperty(f.Name.Substring(1, f.Name.IndexOf('>') - 1), Declared);
			return p != null && p.GetMethod != null && p.GetMethod.IsPublic;
		}

		static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
			if (t.IsValueType) return true;
			return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
		}

		// Unity gives a new script empty strings, arrays and lists, and new [Serializable] objects, not nulls.
		internal static void ApplyDefaults(Component c)
		{
			if (c is MonoBehaviour && !IsStandIn(c.GetType())) ApplyDefaults(c, 0);
		}
		static void ApplyDefaults(object target, int depth)
		{
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				if (f.Name[0] == '<' || f.GetValue(target) != null || typeof(Object).IsAssignableFrom(f.FieldType)) continue;
				Type t = f.FieldType;
				object v = null;
				if (t == typeof(string)) v = "";
				else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(t);
				else if (t.IsClass && depth < 7 && t.GetConstructor(Type.EmptyTypes) != null)
				{
					v = Activator.CreateInstance(t);
					ApplyDefaults(v, depth + 1);
				}
				if (v != null) f.SetValue(target, v);
			}
		}

		// Copies the serialized state of one component to another; references to objects in map go to their copies.
		internal static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabledValue = b.enabledValue;
			foreach (FieldInfo f in Fields(from.GetType())) f.SetValue(to, Copy(f.GetValue(from), map, 0));
		}

		static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = v.GetType();
			if (t.IsValueType || v is string) return v;
			if (v is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Copy(a.GetValue(i), map, depth), i);
				return copy;
			}
			if (v is IList list && t.IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object item in list) copy.Add(Copy(item, map, depth));
				return copy;
			}
			if (depth >= 7) return null;
			object result = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
			foreach (FieldInfo f in Fields(t)) f.SetValue(result, Copy(f.GetValue(v), map, depth + 1));
			return result;
		}
	}

	// Instantiate: copies a GameObject's whole hierarchy (or an asset), then wakes the copy if it is active.
	static class Cloner
	{
		internal static int buildingAssets; // > 0 while Resources builds a prefab: new objects are assets

		internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original.CopyAsset();

			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = Copy(source, map, pairs);
			copy.name = source.name + "(Clone)";
			Transform ct = copy.transform, st = source.transform;
			if (parent != null) ct.SetParentRaw(parent);
			else if (st.parent != null)
			{
				ct.localPosition = st.position;
				ct.localScale = st.lossyScale;
			}
			if (position.HasValue) ct.position = position.Value;
			if (rotation.HasValue) ct.rotation = rotation.Value;
			foreach (var p in pairs) Serialization.CopyFields(p.Key, p.Value, map);
			if (copy.live) Lifecycle.ActivationChanged(copy, true);
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			go.activeSelfValue = source.activeSelfValue;
			map[source] = go;
			Transform st = source.transform, t = go.transform;
			map[st] = t;
			t.localPosition = st.localPosition;
			t.rotation = st.rotation;
			t.localScale = st.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = Component.Create(c.GetType(), go);
				go.components.Add(cc);
				if (cc is MonoBehaviour mb && !go.isAsset) HostLoop.behaviours.Add(mb);
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			foreach (Transform child in st.children)
				if (!child.destroyed) Copy(child.gameObject, map, pairs).transform.SetParentRaw(t);
			return go;
		}
	}
}
