// Stand-in for the Unity engine's Resources: a TextAsset from a file under <app>/Resources, and for a prefab path listed in Resources/placeholders.tsv
// a blank placeholder GameObject carrying the named component(s), its UnityEngine.Object fields filled by blank placeholders of their types; a third column's
// "field=Component" pairs put that component on the blank GameObject of a template field (one the code clones and asks for the component) of any
// component in the placeholder, or, when no field has that name, on a child object of that name (one the code finds by name); the same column's
// "field=N" gives an array field N blank elements (blank assets for an array of assets: a prefab's list of clips the code indexes), "field=value" sets a number, enum or string field, "field[i].member=value" (or "field[i].a.b=value") a member of an
// element (the prefab's serialized data), "field=a|b|c" gives a string[] field those names (inspector data such as animation clip names), "tag=NAME" tags the placeholder ("field.tag=NAME" the object of a template field), "field>holder" puts
// the blank GameObject of a field under a child object of that name (an object the code reaches through its parent, as a button in its slot),
// "Component.field=Component" names the template field of that component only (tabs whose templates share a field name), "NAME=Method()" adds a child button
// of that name (or makes the object of a field of that name the button) whose click sends the placeholder that message (a popup's close, "btnClose=Out()", that its prefab wired and its code names not); a fourth column
// "inactive" saves the placeholder inactive, as a panel prefab is saved, so its copies stay hidden until the code shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>A placeholder's button as its prefab wired it in the inspector: a click sends the placeholder (its copy) the message.</summary>
	internal sealed class ClickMessage : MonoBehaviour
	{
		public GameObject target;
		public string message;

		internal static void Add(GameObject placeholder, string name, string message)
		{
			// The button of a field of that name (one the code shows and wires not, as a gift box's btnOk), else a new child.
			GameObject button = Resources.FieldObjects(placeholder, name).FirstOrDefault();
			if (button == null) { button = new GameObject(name); button.transform.SetParent(placeholder.transform, false); }
			ClickMessage click = button.AddComponent<ClickMessage>();
			click.target = placeholder;
			click.message = message;
		}

		void OnClick() { target.SendMessage(message, SendMessageOptions.RequireReceiver); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static Dictionary<string, string[]> s_placeholders;
		const int MaxFillDepth = 4;

		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		/// <summary>The objects that the placeholder's components hold in a public field of that name (a GameObject, or a component's object).</summary>
		internal static IEnumerable<GameObject> FieldObjects(GameObject placeholder, string field)
		{
			return placeholder.GetComponents<Component>().Select(c => c.GetType().GetField(field)?.GetValue(c)).Select(v => v as GameObject ?? (v as Component)?.gameObject).Where(o => o != null);
		}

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
				foreach (string[] nest in (columns.Length > 2 ? columns[2].Split(',', StringSplitOptions.RemoveEmptyEntries) : new string[0]).Where(p => p.Contains('>')).Select(p => p.Split('>')))
					foreach (GameObject nested in FieldObjects(go, nest[0].Trim()))
					{
						GameObject holder = new GameObject(nest[1].Trim());
						holder.transform.SetParent(nested.transform.parent, false);
						nested.transform.SetParent(holder.transform, false);
					}
				foreach (string[] pair in (columns.Length > 2 ? columns[2].Split(',', StringSplitOptions.RemoveEmptyEntries) : new string[0]).Where(p => !p.Contains('>')).Select(p => p.Split('=')))
				{
					if (pair[0].Trim() == "tag") { go.tag = pair[1].Trim(); continue; }
					// "field.tag=NAME": the tag of a template field's object (the ball a question box knows by its tag).
					if (pair[0].Trim().EndsWith(".tag")) { FieldObjects(go, pair[0].Trim().Split('.')[0]).First().tag = pair[1].Trim(); continue; }
					if (pair[1].Trim().EndsWith("()")) { ClickMessage.Add(go, pair[0].Trim(), pair[1].Trim().TrimEnd('(', ')')); continue; }
					FieldInfo names = go.GetComponents<Component>().Select(c => c.GetType().GetField(pair[0].Trim())).FirstOrDefault(f => f != null && (f.FieldType == typeof(string[]) || f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()) && !pair[1].Trim().All(char.IsDigit)));
					if (names != null)
					{
						// "field=a|b": a string[] field those names; an asset array field the resources of those names (a prefab's list of text assets).
						string[] list = pair[1].Split('|');
						Array value = names.FieldType == typeof(string[]) ? list : Array.CreateInstance(names.FieldType.GetElementType(), list.Length);
						if (value != list) for (int i = 0; i < list.Length; i++) value.SetValue(Load(list[i].Trim(), names.FieldType.GetElementType()), i);
						names.SetValue(go.GetComponent(names.DeclaringType), value);
						continue;
					}
					if (SetValue(go, pair[0].Trim(), pair[1].Trim())) continue;
					Type type = FindType(pair[1].Trim());
					string[] owner = pair[0].Trim().Split('.');	// "Component.field=...": only that component's field, where several components have one of that name; of an array field, each element's object
					List<GameObject> templates = go.GetComponentsInChildren<Component>(true).Where(c => owner.Length == 1 || c.GetType().Name == owner[0]).Select(c => c.GetType().GetField(owner[owner.Length - 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(c)).SelectMany(v => v as Object[] ?? new object[] { v }).Select(v => v as GameObject ?? (v as Component)?.gameObject).Where(t => t != null).ToList();
					if (templates.Count == 0) { templates.Add(new GameObject(pair[0].Trim())); templates[0].transform.SetParent(go.transform, false); }
					foreach (GameObject template in templates)
					{
						Fill(template.GetComponent(type) ?? template.AddComponent(type), 1, new HashSet<Type> { type });
						// "field=Component=asset": the field holds a prefab asset, not an object of the scene; "=inactive": the object is saved inactive (a slot template).
						if (pair.Length > 2 && (pair[2].Trim() == "asset" || pair[2].Trim() == "inactive")) template.m_activeSelf = false;
					}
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

		/// <summary>
		/// A third-column pair that gives a value rather than a template's component: "field=N" for an array field (N elements: blank
		/// children for objects and components, new filled instances for serializable classes), "field=value" for a number, enum or
		/// string field, "field[i].member=value" for a member of an array's element; on every component of the placeholder with that field.
		/// </summary>
		static bool SetValue(GameObject go, string name, string value)
		{
			int bracket = name.IndexOf('['), dot = name.IndexOf('.');
			string fieldName = bracket >= 0 ? name.Substring(0, bracket) : dot >= 0 ? name.Substring(0, dot) : name;
			bool any = false;
			foreach (Component c in go.GetComponentsInChildren<Component>(true))
			{
				FieldInfo f = c.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f == null) continue;
				Type ft = f.FieldType;
				if (bracket >= 0 || dot >= 0)
				{
					// "field[i].member=value" (or "field[i].a.b=value") a member of an array's element, "field.member=value" a member of the object the field holds (one of several tabs).
					object element = bracket >= 0 ? ((Array)f.GetValue(c)).GetValue(int.Parse(name.Substring(bracket + 1, name.IndexOf(']') - bracket - 1))) : f.GetValue(c);
					string[] path = name.Substring(bracket >= 0 ? name.IndexOf("].") + 2 : name.IndexOf('.') + 1).Split('.');
					for (int step = 0; step < path.Length - 1; step++) element = element.GetType().GetField(path[step]).GetValue(element);
					FieldInfo member = element?.GetType().GetField(path[path.Length - 1]);
					if (member == null) continue;
					member.SetValue(element, Parse(member.FieldType, value));
				}
				else if (ft.IsArray)
				{
					Array array = Array.CreateInstance(ft.GetElementType(), int.Parse(value));
					for (int i = 0; i < array.Length; i++) array.SetValue(NewElement(ft.GetElementType(), c.transform, fieldName + i), i);
					f.SetValue(c, array);
				}
				else if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string)) f.SetValue(c, Parse(ft, value));
				else continue;
				any = true;
			}
			return any;
		}

		static object Parse(Type type, string value)
		{
			return type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		static object NewElement(Type type, Transform parent, string name)
		{
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject child = new GameObject(name);
				child.transform.SetParent(parent, false);
				if (type == typeof(GameObject)) return child;
				if (type == typeof(Transform)) return child.transform;
				Component c = child.AddComponent(type);
				Fill(c, 1, new HashSet<Type> { type });
				return c;
			}
			if (type.IsValueType) return Activator.CreateInstance(type);
			if (type == typeof(string)) return null;
			if (typeof(Object).IsAssignableFrom(type)) return type.IsAbstract ? null : Activator.CreateInstance(type, true);
			object element = Activator.CreateInstance(type);
			Fill(element, parent, 1, new HashSet<Type>());
			return element;
		}

		static void Fill(Component comp, int depth, HashSet<Type> path)
		{
			Fill(comp, comp.transform, depth, path);
		}

		// Gives each empty UnityEngine.Object field of a component (or of a serializable class in one) a blank placeholder: a Component on a child
		// GameObject, a GameObject child, a blank asset; strings, arrays and lists empty, as Unity deserializes them.
		static void Fill(object comp, Transform parent, int depth, HashSet<Type> path)
		{
			foreach (FieldInfo f in Cloner.SerializedFields(comp.GetType()))
			{
				Type ft = f.FieldType;
				if (ft.IsArray)
				{
					// An array a field starts with (new T[n] in the script) has its empty entries filled as the prefab holds them, under one
					// child named after the field (code that hides an element's parent hides that group, not the panel).
					Array array = (Array)f.GetValue(comp);
					Transform holder = null;
					if (array == null) f.SetValue(comp, Array.CreateInstance(ft.GetElementType(), 0));
					else if (depth < MaxFillDepth)
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) == null)
							{
								if (holder == null) { holder = new GameObject(f.Name).transform; holder.SetParent(parent, false); }
								array.SetValue(NewElement(ft.GetElementType(), holder, f.Name + i), i);
							}
					continue;
				}
				if (ft == typeof(string))
				{
					if (f.GetValue(comp) == null) f.SetValue(comp, string.Empty);
					continue;
				}
				if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
				{
					if (f.GetValue(comp) == null) f.SetValue(comp, Activator.CreateInstance(ft));
					continue;
				}
				if (ft.IsClass && !typeof(Object).IsAssignableFrom(ft) && !ft.IsAbstract && f.GetValue(comp) == null && depth < MaxFillDepth && ft.GetConstructor(Type.EmptyTypes) != null)
				{
					// A serialized plain class comes as an instance with its defaults, never null.
					object plain = Activator.CreateInstance(ft);
					Fill(plain, parent, depth + 1, path);
					f.SetValue(comp, plain);
					continue;
				}
				if (!typeof(Object).IsAssignableFrom(ft) || ft.IsAbstract || f.GetValue(comp) is Object) continue;
				// A settings row's Transform points into the prefab at an object the stand-in cannot know: it stays empty.
				if (ft == typeof(Transform) && !(comp is Component)) continue;
				Object value = null;
				if (ft == typeof(GameObject) || ft == typeof(Transform) || typeof(Component).IsAssignableFrom(ft))
				{
					if (typeof(Component).IsAssignableFrom(ft) && ft != typeof(Transform) && (depth >= MaxFillDepth || path.Contains(ft))) continue;
					GameObject child = new GameObject(f.Name);
					child.transform.SetParent(parent, false);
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
