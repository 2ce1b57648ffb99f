// Stand-in for the Unity engine's GameObject: a named, tagged holder of components in a hierarchy, with SetActive, component lookups and messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> m_components = new List<Component>();
		[NonSerialized] internal bool m_activeSelf = true;
		[NonSerialized] internal bool m_isAsset;
		[NonSerialized] internal bool m_dontDestroy;
		[NonSerialized] internal Transform m_transform;
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			m_name = name;
			m_isAsset = Engine.s_buildingAsset;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			if (!m_isAsset) Engine.s_objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_transform; } }
		public int layer { get; set; }
		/// <summary>
		/// Any tag string is accepted and CompareTag only compares strings, whereas Unity throws
		/// when setting a tag that is not defined and logs an error when comparing against one.
		/// </summary>
		public string tag { get { return m_tag; } set { m_tag = value; } }
		public bool CompareTag(string tag) { return m_tag == tag; }

		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy
		{
			get { return m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			bool before = activeInHierarchy;
			m_activeSelf = value;
			if (before != activeInHierarchy) Engine.HierarchyActiveChanged(this, !before);
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_gameObject = this;
			m_components.Add(c);
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
			Engine.Attached(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => type.IsInstanceOfType(c) && IsAlive(c)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() { return m_components.OfType<T>().ToArray(); }

		internal IEnumerable<GameObject> SelfAndDescendants(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform child in m_transform.m_children.ToArray())
				foreach (GameObject g in child.m_gameObject.SelfAndDescendants(includeInactive)) yield return g;
		}

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return SelfAndDescendants(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray(); }
		public T GetComponentInParent<T>()
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				T c = t.m_gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			foreach (Component c in m_components.ToArray())
				if (c is MonoBehaviour && IsAlive(c)) { Engine.CallMethod(c, methodName, value, out bool found); any |= found; }
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			// The options argument is ignored and no receiver is required; Unity logs an error
			// under RequireReceiver when nothing in the hierarchy handles the message.
			foreach (GameObject g in SelfAndDescendants(false).ToArray()) g.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
		}
	}
}
