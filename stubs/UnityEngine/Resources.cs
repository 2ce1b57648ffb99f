// Stand-in for the Unity engine's Resources: a TextAsset from a file under <app>/Resources, and for a prefab path listed in Resources/placeholders.tsv
// a blank placeholder GameObject carrying the named component(s), its UnityEngine.Object fields filled by blank placeholders of their types; a third column's
// "field=Component" pairs put that component on the blank GameObject of a template field (one the code clones and asks for the component) of any
// component in the placeholder, or, when no field has that name, on a child object of that name (one the code finds by name); "field=Component*N" gives
// an array field of that name N elements, child objects carrying the component (a prefab's serialized list of slots); "field^" puts the object of
// that field in a group object of its own (one the code shows and hides through the field's parent); a fourth column
// "inactive" saves the placeholder inactive, as a panel prefab is saved, so its copies stay hidden until the code shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static Dictionary<string, string[]> s_placeholders;
		const int MaxFillDepth = 4;

		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path)) return null;
			if (!s_cache.TryGetValue(path, out Object obj) || !Object.IsAlive(obj))
			{
				obj = MakePlaceholder(path) ?? LoadFile(path, systemTypeInstance);
				if (obj == null) return null;
				s_cache[path] = obj;
			}
			return systemTypeInstance.IsInstanceOfType(obj) ? obj : null;
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.s_objects.ToArray())
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				found.AddRange(go.m_components.Where(type.IsInstanceOfType));
			}
			Object[] result = (Object[])Array.CreateInstance(typeof(Object).IsAssignableFrom(type) ? type : typeof(Object), found.Count);
			for (int i = 0; i < found.Count; i++) result[i] = found[i];
			return result;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { m_done = true }; }

		static Object LoadFile(string path, Type type)
		{
			string full = Path.Combine(Root, path.Replace('\\', '/'));
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			string file = File.Exists(full) ? full
				: Directory.GetFiles(dir, Path.GetFileName(full) + ".*").FirstOrDefault(f => !f.EndsWith(".meta"))
				?? Directory.GetFiles(dir, Path.GetFileNameWithoutExtension(full) + ".*").FirstOrDefault(f => !f.EndsWith(".meta"));
			if (file == null) return null;
			string name = Path.GetFileNameWithoutExtension(path);
			if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D(2, 2) { name = name };
			if (typeof(AudioClip).IsAssignableFrom(type)) return new AudioClip { name = name };
			return new TextAsset { name = name, m_bytes = File.ReadAllBytes(file) };
		}

		static GameObject MakePlaceholder(string path)
		{
			if (s_placeholders == null)
			{
				s_placeholders = new Dictionary<string, string[]>();
				string tsv = Path.Combine(Root, "placeholders.tsv");
				if (File.Exists(tsv))
					foreach (string line in File.ReadAllLines(tsv))
					{
						string[] parts = line.Split('\t');
						if (parts.Length >= 2 && !line.StartsWith("#")) s_placeholders[parts[0].Trim()] = parts;
					}
			}
			if (!s_placeholders.TryGetValue(path, out string[] columns)) return null;
			bool building = Engine.s_buildingAsset;
			Engine.s_buildingAsset = true;
			try
			{
				GameObject go = new GameObject(Path.GetFileName(path));
				foreach (string typeName in columns[1].Split(','))
				{
					Type type = FindType(typeName.Trim());
					if (type == null) { Debug.LogWarning("Resources.Load: no component type " + typeName + " for " + path); continue; }
					Fill(go.GetComponent(type) ?? go.AddComponent(type), 0, new HashSet<Type> { type });
				}
				foreach (string[] pair in (columns.Length > 2 ? columns[2].Split(',', StringSplitOptions.RemoveEmptyEntries) : new string[0]).Select(p => p.Split('=')))
				{
					if (pair[0].EndsWith("^"))
					{
						GroupFields(go, pair[0].TrimEnd('^').Trim());
						continue;
					}
					string[] typeAndCount = pair[1].Split('*');
					Type type = FindType(typeAndCount[0].Trim());
					if (typeAndCount.Length > 1)
					{
						FillArrays(go, pair[0].Trim(), type, int.Parse(typeAndCount[1]));
						continue;
					}
					List<GameObject> templates = go.GetComponentsInChildren<Component>(true).Select(c => c.GetType().GetField(pair[0].Trim(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(c) as GameObject).Where(t => t != null).ToList();
					if (templates.Count == 0) { templates.Add(new GameObject(pair[0].Trim())); templates[0].transform.SetParent(go.transform, false); }
					foreach (GameObject template in templates)
						Fill(template.GetComponent(type) ?? template.AddComponent(type), 1, new HashSet<Type> { type });
				}
				go.m_activeSelf = columns.Length < 4 || columns[3].Trim() != "inactive";
				return go;
			}
			finally { Engine.s_buildingAsset = building; }
		}

		static bool IsPlainSerializable(Type t) { return t.IsClass && t != typeof(string) && !t.IsArray && !t.IsGenericType && t.GetConstructor(Type.EmptyTypes) != null; }

		// A [Serializable] class field of a saved prefab is never null, nor are its arrays and lists: a new instance, its own such fields filled alike.
		static object NewSerialized(Type t, int depth)
		{
			object value = Activator.CreateInstance(t);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(value) != null) continue;
				if (f.FieldType.IsArray) f.SetValue(value, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(value, Activator.CreateInstance(f.FieldType));
				else if (depth < MaxFillDepth && f.FieldType.IsSerializable && !typeof(Object).IsAssignableFrom(f.FieldType) && IsPlainSerializable(f.FieldType)) f.SetValue(value, NewSerialized(f.FieldType, depth + 1));
			}
			return value;
		}

		// An array field of that name on any component in the placeholder gets count elements: child objects carrying the component, each filled.
		static void FillArrays(GameObject go, string fieldName, Type type, int count)
		{
			foreach (Component owner in go.GetComponentsInChildren<Component>(true))
			{
				FieldInfo f = owner.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f == null || !f.FieldType.IsArray) continue;
				Array items = Array.CreateInstance(f.FieldType.GetElementType(), count);
				for (int i = 0; i < count; i++)
				{
					GameObject child = new GameObject(fieldName + i);
					child.transform.SetParent(owner.transform, false);
					Component item = child.AddComponent(type);
					Fill(item, 1, new HashSet<Type> { type });
					items.SetValue(item, i);
				}
				f.SetValue(owner, items);
			}
		}

		// The object of a field of that name on any component in the placeholder is put in a group object of its own, as a prefab nests a label
		// that the code shows and hides through its parent.
		static void GroupFields(GameObject go, string fieldName)
		{
			foreach (Component owner in go.GetComponentsInChildren<Component>(true))
			{
				object value = owner.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(owner);
				GameObject target = value is Component c ? c.gameObject : value as GameObject;
				if (target == null) continue;
				GameObject group = new GameObject(fieldName + "Group");
				group.transform.SetParent(target.transform.parent, false);
				target.transform.SetParent(group.transform, false);
			}
		}

		static Type FindType(string name)
		{
			try { Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
			IEnumerable<Assembly> assemblies = AppDomain.CurrentDomain.GetAssemblies().OrderBy(a => a.GetName().Name == "Assembly-CSharp" ? 0 : 1);
			foreach (Assembly a in assemblies)
			{
				Type t = a.GetType(name, false);
				if (t == null)
				{
					try { t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x)); }
					catch (ReflectionTypeLoadException) { }
				}
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}

		// Gives each empty UnityEngine.Object field a blank placeholder: a Component on a child GameObject, a GameObject child, a blank asset; arrays and lists empty;
		// a [Serializable] class field a new instance.
		static void Fill(Component comp, int depth, HashSet<Type> path)
		{
			foreach (FieldInfo f in Cloner.SerializedFields(comp.GetType()))
			{
				Type ft = f.FieldType;
				if (ft.IsArray)
				{
					if (f.GetValue(comp) == null) f.SetValue(comp, Array.CreateInstance(ft.GetElementType(), 0));
					continue;
				}
				if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
				{
					if (f.GetValue(comp) == null) f.SetValue(comp, Activator.CreateInstance(ft));
					continue;
				}
				if (!typeof(Object).IsAssignableFrom(ft) && f.GetValue(comp) == null && IsPlainSerializable(ft))
				{
					f.SetValue(comp, NewSerialized(ft, depth));
					continue;
				}
				if (!typeof(Object).IsAssignableFrom(ft) || ft.IsAbstract || f.GetValue(comp) is Object) continue;
				Object value = null;
				if (ft == typeof(GameObject) || ft == typeof(Transform) || typeof(Component).IsAssignableFrom(ft))
				{
					if (typeof(Component).IsAssignableFrom(ft) && ft != typeof(Transform) && (depth >= MaxFillDepth || path.Contains(ft))) continue;
					GameObject child = new GameObject(f.Name);
					child.transform.SetParent(comp.transform, false);
					if (ft == typeof(GameObject)) value = child;
					else if (ft == typeof(Transform)) value = child.transform;
					else
					{
						Component c = child.AddComponent(ft);
						path.Add(ft);
						Fill(c, depth + 1, path);
						path.Remove(ft);
						value = c;
					}
				}
				else
				{
					try { value = (Object)Activator.CreateInstance(ft, true); value.m_name = f.Name; }
					catch (MissingMethodException) { }
				}
				if (value != null) f.SetValue(comp, value);
			}
		}
	}
}
