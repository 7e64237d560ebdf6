// Stand-in of Unity's Resources (UnityEngine): Load(path) reads under HostLoop.ResourcesPath (Unity's
// Assets/Resources). .txt/.json/.xml/.bytes files give a TextAsset; textures and audio (no art exists) give a blank
// placeholder; any other path gives a prefab: a GameObject named after the path's last part carrying the script of
// that name, described further by an optional <path>.prefab.json, its scripts' unset object fields filled with
// blank children named after the fields. Paths ignore case, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	public sealed class Resources
	{
		static readonly string[] textExtensions = { ".txt", ".json", ".xml", ".bytes", ".csv" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static Dictionary<string, Type> componentTypes;
		static int assemblyCount;

		internal static string DefaultPath()
		{
			for (string dir = Directory.GetCurrentDirectory(); dir != null; dir = Path.GetDirectoryName(dir))
			{
				string candidate = Path.Combine(dir, "src", "Resources");
				if (Directory.Exists(candidate)) return candidate;
			}
			return Path.Combine(Directory.GetCurrentDirectory(), "src", "Resources");
		}
		internal static void Clear() { loaded.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		// The same path and type give the same asset each time, as in Unity.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path.ToLowerInvariant() + "|" + systemTypeInstance.FullName;
			Object asset;
			if (loaded.TryGetValue(key, out asset) && asset) return asset;
			asset = LoadNew(path, systemTypeInstance);
			if (asset != null) loaded[key] = asset;
			return asset;
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		static Object LoadNew(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			string text = textExtensions.Select(e => FindFile(path + e)).FirstOrDefault(f => f != null);
			if (type == typeof(TextAsset) || (text != null && type == typeof(Object)))
				return text != null ? new TextAsset(File.ReadAllBytes(text)) { name = name } : null;
			if (type == typeof(Object)) type = GuessType(path);
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = Prefab(path, name);
				if (type == typeof(GameObject)) return prefab;
				Cloner.buildingAssets++;
				try { return prefab.GetComponent(type) ?? prefab.AddComponent(type); }
				finally { Cloner.buildingAssets--; }
			}
			return Blank(type, name);
		}

		// An untyped Load: a folder named for textures or sounds gives a blank of that kind, anything else a prefab.
		static Type GuessType(string path)
		{
			foreach (string folder in path.Split('/').Reverse().Skip(1))
			{
				string f = folder.ToLowerInvariant();
				if (f.StartsWith("texture") || f.StartsWith("image") || f == "cg") return typeof(Texture2D);
				if (f.StartsWith("sound") || f.StartsWith("audio") || f.StartsWith("music")) return typeof(AudioClip);
			}
			return typeof(GameObject);
		}

		// A placeholder asset of that type (missing art), or null for a type that cannot be made.
		internal static Object Blank(Type type, string name)
		{
			Object asset;
			if (type.IsAssignableFrom(typeof(Texture2D))) asset = new Texture2D(4, 4);
			else if (type == typeof(TextAsset)) asset = new TextAsset(new byte[0]);
			else if (!type.IsAbstract && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				asset = (Object)Activator.CreateInstance(type, true);
			else return null;
			asset.name = name;
			return asset;
		}

		static GameObject Prefab(string path, string name)
		{
			Cloner.buildingAssets++;
			try
			{
				var root = new GameObject(name);
				Type own = FindComponentType(name);
				if (own != null) root.AddComponent(own);
				string description = FindFile(path + ".prefab.json");
				if (description != null)
				{
					var sets = new List<Action>();
					using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(description)))
					{
						Describe(root, doc.RootElement, root, sets);
						foreach (Action set in sets) set();
					}
				}
				foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true)) FillBlanks(mb, 0);
				return root;
			}
			finally
			{
				Cloner.buildingAssets--;
				// A prefab loaded by a res: reference of another is built inside it: the outer one keeps its nulls.
				if (Cloner.buildingAssets == 0) setToNull.Clear();
			}
		}

		// The file at that path under the resources folder, each part matched without regard to case; null if none.
		static string FindFile(string path)
		{
			string found = HostLoop.ResourcesPath;
			foreach (string part in path.Split('/'))
			{
				string exact = Path.Combine(found, part);
				if (File.Exists(exact) || Directory.Exists(exact)) { found = exact; continue; }
				if (!Directory.Exists(found)) return null;
				found = Directory.EnumerateFileSystemEntries(found).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase));
				if (found == null) return null;
			}
			return File.Exists(found) ? found : null;
		}

		// {"active": bool, "components": [{"type": "Name", "enabled": bool, "fields": {"member": value}}],
		//  "children": [{"name": "Child", ...}]}; an object reference is a path from the prefab's root ("" for the
		//  root itself), with ":Type" after it for one of several scripts there, or "res:<path>" for a loaded asset;
		//  a list or array of references is an array of those; an object of another class is {"field": value} by
		//  its fields' names (as an NGUI button's onClick: [{"mTarget": "path:Type", "mMethodName": "Name"}]); null
		//  leaves a member unset, and no blank fills it. Values are set once the whole hierarchy exists.
		static void Describe(GameObject go, JsonElement e, GameObject root, List<Action> sets)
		{
			JsonElement v;
			if (e.TryGetProperty("active", out v)) go.activeSelfValue = v.GetBoolean();
			if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
			if (e.TryGetProperty("components", out v))
				foreach (JsonElement ce in v.EnumerateArray())
				{
					string typeName = ce.GetProperty("type").GetString();
					Type type = FindComponentType(typeName);
					if (type == null) { Debug.LogError("Prefab description: no component type " + typeName); continue; }
					Component c = go.components.FirstOrDefault(x => x.GetType() == type) ?? go.AddComponent(type);
					if (ce.TryGetProperty("enabled", out JsonElement en) && c is Behaviour b) b.enabledValue = en.GetBoolean();
					if (ce.TryGetProperty("fields", out JsonElement fe))
						foreach (JsonProperty p in fe.EnumerateObject())
						{
							JsonElement value = p.Value.Clone();
							string member = p.Name;
							sets.Add(() => SetMember(c, member, value, root));
						}
				}
			if (e.TryGetProperty("children", out v))
				foreach (JsonElement ch in v.EnumerateArray())
				{
					var child = new GameObject(ch.GetProperty("name").GetString());
					child.transform.SetParentRaw(go.transform);
					Describe(child, ch, root, sets);
				}
		}

		static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

		static readonly HashSet<KeyValuePair<Component, string>> setToNull = new HashSet<KeyValuePair<Component, string>>();

		static void SetMember(object target, string member, JsonElement value, GameObject root)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo f = null;
			PropertyInfo p = null;
			for (Type t = target.GetType(); t != null && f == null && p == null; t = t.BaseType)
			{
				f = t.GetField(member, flags | BindingFlags.DeclaredOnly);
				p = f == null ? t.GetProperty(member, flags | BindingFlags.DeclaredOnly) : null;
			}
			Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
			if (type == null) { Debug.LogError("Prefab description: " + target.GetType().Name + " has no member " + member); return; }
			object v = Value(type, value, root);
			if (v == null && target is Component c) setToNull.Add(new KeyValuePair<Component, string>(c, member));
			if (f != null) f.SetValue(target, v); else p.SetValue(target, v);
		}

		static object Value(Type type, JsonElement value, GameObject root)
		{
			if (value.ValueKind == JsonValueKind.Null) return null;
			if (typeof(Object).IsAssignableFrom(type)) return Reference(value.GetString(), type, root);
			Type item = type.IsArray ? type.GetElementType()
				: type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
			if (item != null && value.ValueKind == JsonValueKind.Array)
			{
				List<object> items = value.EnumerateArray().Select(e => Value(item, e, root)).ToList();
				IList list = type.IsArray ? (IList)Array.CreateInstance(item, items.Count) : (IList)Activator.CreateInstance(type);
				for (int i = 0; i < items.Count; i++)
					if (type.IsArray) list[i] = items[i]; else list.Add(items[i]);
				return list;
			}
			if (type == typeof(object))
				return value.ValueKind == JsonValueKind.String ? value.GetString()
					: value.ValueKind == JsonValueKind.Number ? (value.TryGetInt32(out int n) ? n : (object)value.GetSingle())
					: (object)(value.ValueKind == JsonValueKind.True);
			if (value.ValueKind == JsonValueKind.Object && type.IsClass && type != typeof(string) && !typeof(IDictionary).IsAssignableFrom(type))
			{
				object o = Activator.CreateInstance(type, true);
				foreach (JsonProperty p in value.EnumerateObject()) SetMember(o, p.Name, p.Value, root);
				return o;
			}
			return JsonSerializer.Deserialize(value.GetRawText(), type, json);
		}

		static Object Reference(string path, Type type, GameObject root)
		{
			if (path == null) return null;
			if (path.StartsWith("res:")) return Load(path.Substring(4), type);
			int colon = path.LastIndexOf(':');
			if (colon >= 0)
			{
				type = FindComponentType(path.Substring(colon + 1));
				path = path.Substring(0, colon);
			}
			Transform t = root.transform.Find(path);
			if (t == null || type == null) return null;
			return type == typeof(GameObject) || type == typeof(Object) ? (Object)t.gameObject : t.GetComponent(type);
		}

		// The prefab rule: a script's serialized object fields that nothing set get a blank child named after the
		// field carrying that type (or a blank asset); the game's own scripts on those children are filled too.
		static void FillBlanks(MonoBehaviour mb, int depth)
		{
			if (Serialization.IsStandIn(mb.GetType())) return;
			foreach (FieldInfo f in Serialization.Fields(mb.GetType()))
			{
				Type type = f.FieldType;
				if (f.Name[0] == '<' || !typeof(Object).IsAssignableFrom(type) || (Object)f.GetValue(mb) != null
					|| setToNull.Contains(new KeyValuePair<Component, string>(mb, f.Name))) continue;
				Object v = null;
				if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				{
					if (type.IsAbstract || type == mb.GetType() || depth >= 2) continue;
					var child = new GameObject(f.Name);
					child.transform.SetParentRaw(mb.transform);
					if (type == typeof(GameObject)) v = child;
					else
					{
						Component c = child.GetComponent(type) ?? child.AddComponent(type);
						v = c;
						if (c is MonoBehaviour cm) FillBlanks(cm, depth + 1);
					}
				}
				else v = Blank(type, f.Name);
				if (v != null) f.SetValue(mb, v);
			}
		}

		// A component type by its simple name among the loaded assemblies (the game's own preferred).
		internal static Type FindComponentType(string name)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			if (componentTypes == null || assemblies.Length != assemblyCount)
			{
				assemblyCount = assemblies.Length;
				componentTypes = new Dictionary<string, Type>();
				foreach (Assembly a in assemblies)
				{
					Type[] types;
					try { types = a.GetTypes(); }
					catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
					foreach (Type t in types)
						if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition
							&& (!componentTypes.ContainsKey(t.Name) || Serialization.IsStandIn(componentTypes[t.Name])))
							componentTypes[t.Name] = t;
				}
			}
			Type found;
			return componentTypes.TryGetValue(name, out found) ? found : null;
		}
	}
}
