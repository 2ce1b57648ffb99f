// Stand-in for the Unity engine's Instantiate: copies a GameObject with its components and children, the serialized fields copied and references into the copied hierarchy pointed at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly Assembly s_engine = typeof(Object).Assembly;

		internal static Object Clone(Object original, Transform parent)
		{
			if (!Object.IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// A memberwise copy, so non-serialized fields and shared references carry over
				// too; Unity copies such an object through serialization.
				Object copy = original.MemberwiseCopy();
				copy.m_name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool building = Engine.s_buildingAsset;
			Engine.s_buildingAsset = false;
			GameObject root;
			try { root = CopyTree(source, map); }
			finally { Engine.s_buildingAsset = building; }
			root.m_name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map.ToArray())
				if (kv.Key is Component c) CopyFields(c, (Component)kv.Value, map);
			if (parent != null) root.transform.SetParent(parent, false);
			foreach (GameObject g in root.SelfAndDescendants(false).ToArray())
				foreach (Component c in g.m_components.ToArray())
					if (Object.IsAlive(c) && g.activeInHierarchy) Engine.Attached(c);
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.m_activeSelf = src.m_activeSelf;
			dst.layer = src.layer;
			dst.tag = src.tag;
			map[src] = dst;
			map[src.transform] = dst.transform;
			foreach (Component c in src.m_components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.m_gameObject = dst;
				if (c is Behaviour b) ((Behaviour)copy).m_enabled = b.m_enabled;
				dst.m_components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.m_children)
			{
				GameObject cc = CopyTree(child.m_gameObject, map);
				cc.transform.m_parent = dst.transform;
				dst.transform.m_children.Add(cc.transform);
			}
			return dst;
		}

		static bool IsEngineBase(Type t) { return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour); }

		/// <summary>The fields Unity would serialize on a script (public or [SerializeField], not readonly/static/[NonSerialized]); on engine types every field not [NonSerialized].</summary>
		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && !IsEngineBase(t) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized) continue;
					if (t.Assembly == s_engine) { yield return f; continue; }
					if (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
					if (IsSerializable(f.FieldType)) yield return f;
				}
		}

		static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
			if (t.Assembly == s_engine) return t.IsValueType;
			if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
			return t.IsSerializable && !t.IsAbstract && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t);
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(src.GetType()))
				f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
		}

		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			Type t = value.GetType();
			// Past depth 7 the value is shared with the original, not copied; Unity's serializer
			// instead stops nesting at a depth of 10.
			if (t.IsPrimitive || t.IsEnum || value is string || depth > 7) return value;
			if (value is Array arr)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) list.Add(CopyValue(item, map, depth + 1));
				return list;
			}
			if (t.Assembly == s_engine || !IsSerializable(t)) return value;
			object obj = t.IsValueType ? value : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsNotSerialized) f.SetValue(obj, CopyValue(f.GetValue(value), map, depth + 1));
			return obj;
		}
	}
}
