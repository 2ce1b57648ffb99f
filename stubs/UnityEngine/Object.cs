// Stand-in for the Unity engine's Object: name, the null check that treats a destroyed object as null, Instantiate, Destroy, DontDestroyOnLoad, FindObjectOfType.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool m_destroyed;
		[NonSerialized] internal string m_name = "";

		/// <summary>
		/// Stays readable and writable after the object is destroyed in this stub, while Unity
		/// throws on a destroyed object.
		/// </summary>
		public virtual string name { get { return m_name; } set { m_name = value; } }

		internal static bool IsAlive(Object o) { return (object)o != null && !o.m_destroyed; }

		public static implicit operator bool(Object o) { return IsAlive(o); }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = !IsAlive(x), yn = !IsAlive(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return other is Object o ? this == o : (other == null && !IsAlive(this)); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		internal Object MemberwiseCopy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original) { return Cloner.Clone(original, null); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null); }

		public static void Destroy(Object obj) { Engine.QueueDestroy(obj); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// This stub marks the root of a child object, unlike Unity, which only warns and does
			// not keep a non-root object.
			if (go != null) go.transform.root.gameObject.m_dontDestroy = true;
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.s_objects.ToArray())
			{
				if (!IsAlive(go) || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_components) if (type.IsInstanceOfType(c) && IsAlive(c)) found.Add(c);
			}
			Object[] result = (Object[])Array.CreateInstance(type.IsSubclassOf(typeof(Object)) || type == typeof(Object) ? type : typeof(Object), found.Count);
			for (int i = 0; i < found.Count; i++) result[i] = found[i];
			return result;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
	}
}
