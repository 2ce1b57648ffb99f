// Stand-in for the Unity engine's player core: the live objects, the life-cycle messages found by reflection (behaviours in DefaultExecutionOrder), coroutines, Invoke and Destroy, trigger contacts, driven by EngineLoop.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		internal static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		internal static readonly List<KeyValuePair<Object, double>> s_destroyQueue = new List<KeyValuePair<Object, double>>();
		internal static bool s_buildingAsset;
		static readonly Dictionary<(Type, string), MethodInfo[]> s_methods = new Dictionary<(Type, string), MethodInfo[]>();
		static readonly ConcurrentDictionary<Type, int> s_orders = new ConcurrentDictionary<Type, int>();

		internal class InvokeEntry { public MonoBehaviour owner; public string method; public double time; public float rate; }

		internal static void Reset()
		{
			foreach (GameObject go in s_objects) { go.m_destroyed = true; foreach (Component c in go.m_components) c.m_destroyed = true; }
			s_objects.Clear(); s_coroutines.Clear(); s_invokes.Clear(); s_destroyQueue.Clear(); s_touching.Clear();
		}

		// ---- messages by reflection ----
		static MethodInfo[] Methods(Type type, string name)
		{
			lock (s_methods)
			{
				if (s_methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
				return s_methods[(type, name)] = list.ToArray();
			}
		}

		internal static object CallMethod(object target, string name, object arg, out bool found)
		{
			MethodInfo[] ms = Methods(target.GetType(), name);
			found = ms.Length > 0;
			if (!found) return null;
			MethodInfo m = arg == null ? null : ms.FirstOrDefault(x => x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg));
			m = m ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) { found = false; return null; }
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
		}

		internal static object Message(Behaviour b, string name)
		{
			if (!(b is MonoBehaviour)) return null;
			return CallMethod(b, name, null, out bool found);
		}

		// ---- life cycle ----
		internal static void Attached(Component c)
		{
			if (c.m_gameObject.m_isAsset || !(c is Behaviour b) || !c.m_gameObject.activeInHierarchy) return;
			Awake(b);
		}

		static void Awake(Behaviour b)
		{
			if (b.m_awoken) return;
			b.m_awoken = true;
			Message(b, "Awake");
			if (Object.IsAlive(b) && b.m_enabled && b.m_gameObject.activeInHierarchy && !b.m_enabledCalled) { b.m_enabledCalled = true; Message(b, "OnEnable"); }
		}

		internal static void RefreshEnabled(Behaviour b)
		{
			if (b.m_gameObject == null || b.m_gameObject.m_isAsset || !b.m_awoken || !b.m_gameObject.activeInHierarchy) return;
			if (b.m_enabled && !b.m_enabledCalled) { b.m_enabledCalled = true; Message(b, "OnEnable"); }
			else if (!b.m_enabled && b.m_enabledCalled) { b.m_enabledCalled = false; Message(b, "OnDisable"); }
		}

		static IEnumerable<GameObject> ActiveSubtree(GameObject go)
		{
			yield return go;
			foreach (Transform t in go.transform.m_children.ToArray())
				if (t.m_gameObject.m_activeSelf)
					foreach (GameObject g in ActiveSubtree(t.m_gameObject)) yield return g;
		}

		internal static void HierarchyActiveChanged(GameObject go, bool nowActive)
		{
			if (go.m_isAsset) return;
			foreach (GameObject g in ActiveSubtree(go).ToArray())
				foreach (Behaviour b in g.m_components.OfType<Behaviour>().ToArray())
				{
					if (!Object.IsAlive(b)) continue;
					if (nowActive)
					{
						if (!g.activeInHierarchy) break;
						if (!b.m_awoken) Awake(b);
						else RefreshEnabled(b);
					}
					else
					{
						if (b.m_enabledCalled) { b.m_enabledCalled = false; Message(b, "OnDisable"); }
						if (b is MonoBehaviour mb) StopCoroutines(mb, c => true);
					}
				}
		}

		/// <summary>The live behaviours by their class's DefaultExecutionOrder, ascending; ties in object creation order.</summary>
		internal static IEnumerable<MonoBehaviour> LiveBehaviours()
		{
			GameObject[] objects = s_objects.ToArray();
			foreach (int order in objects.SelectMany(go => go.m_components.OfType<MonoBehaviour>()).Select(Order).Append(0).Distinct().OrderBy(o => o).ToArray())
				foreach (GameObject go in objects)
				{
					if (!Object.IsAlive(go)) continue;
					foreach (Component c in go.m_components.ToArray())
						if (c is MonoBehaviour mb && Order(mb) == order && mb.m_enabled && mb.m_awoken && Object.IsAlive(mb) && go.activeInHierarchy) yield return mb;
				}
		}

		static int Order(MonoBehaviour mb)
		{
			return s_orders.GetOrAdd(mb.GetType(), t => t.GetCustomAttribute<DefaultExecutionOrder>()?.order ?? 0);
		}

		internal static void RunStarts()
		{
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (mb.m_started) continue;
				mb.m_started = true;
				if (Message(mb, "Start") is IEnumerator e) StartCoroutine(mb, e, "Start");
			}
		}

		internal static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (mb.m_started) Message(mb, message);
		}

		internal static void BroadcastAll(string message)
		{
			foreach (GameObject go in s_objects.ToArray())
				foreach (MonoBehaviour mb in go.m_components.OfType<MonoBehaviour>().ToArray())
					if (Object.IsAlive(mb)) Message(mb, message);
		}

		// ---- destroy ----
		internal static void QueueDestroy(Object obj)
		{
			if ((object)obj != null) s_destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.s_time));
		}

		internal static void RunDestroyQueue()
		{
			foreach (KeyValuePair<Object, double> kv in s_destroyQueue.ToArray())
				if (kv.Value <= Time.s_time + 1e-6) { s_destroyQueue.Remove(kv); DestroyNow(kv.Key); }
		}

		internal static void DestroyNow(Object obj)
		{
			if (!Object.IsAlive(obj)) return;
			if (obj is GameObject go)
			{
				List<GameObject> all = go.SelfAndDescendants(true).ToList();
				foreach (GameObject g in all)
					foreach (Behaviour b in g.m_components.OfType<Behaviour>().ToArray())
						if (b.m_enabledCalled) { b.m_enabledCalled = false; Message(b, "OnDisable"); }
				foreach (GameObject g in all)
					foreach (Behaviour b in g.m_components.OfType<Behaviour>().ToArray())
						if (b.m_awoken) Message(b, "OnDestroy");
				go.transform.m_parent?.m_children.Remove(go.transform);
				go.transform.m_parent = null;
				foreach (GameObject g in all)
				{
					foreach (Component c in g.m_components) Forget(c);
					g.m_destroyed = true;
					s_objects.Remove(g);
				}
			}
			else if (obj is Component c)
			{
				// Destroying a Transform is silently ignored here; Unity also refuses it, but logs
				// an error.
				if (c is Transform) return;
				if (c is Behaviour b)
				{
					if (b.m_enabledCalled) { b.m_enabledCalled = false; Message(b, "OnDisable"); }
					if (b.m_awoken) Message(b, "OnDestroy");
				}
				c.m_gameObject?.m_components.Remove(c);
				Forget(c);
			}
			else obj.m_destroyed = true;
		}

		static void Forget(Component c)
		{
			c.m_destroyed = true;
			if (c is MonoBehaviour mb) { StopCoroutines(mb, x => true); s_invokes.RemoveAll(x => ReferenceEquals(x.owner, mb)); }
		}

		internal static void UnloadScene()
		{
			foreach (GameObject go in s_objects.ToArray())
				if (Object.IsAlive(go) && go.transform.m_parent == null && !go.m_dontDestroy) DestroyNow(go);
		}

		// ---- triggers ----
		static HashSet<(Collider, Collider)> s_touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// No collision response: an enabled collider of an active object with a Rigidbody that comes to overlap another enabled collider
		/// (boxes at the transforms' positions, of their scale times a BoxCollider's size) sends OnTriggerEnter to both objects, once a contact.
		/// </summary>
		internal static void RunTriggers()
		{
			List<Collider> colliders = s_objects.Where(go => Object.IsAlive(go) && go.activeInHierarchy).SelectMany(go => go.m_components.OfType<Collider>()).Where(c => c.enabled).ToList();
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			// Unlike Unity, neither collider needs isTrigger set, rotation is ignored, and only
			// OnTriggerEnter is sent, never OnTriggerStay or OnTriggerExit.
			foreach (Collider mover in colliders.Where(c => c.GetComponent<Rigidbody>() != null))
				foreach (Collider other in colliders.Where(c => c.gameObject != mover.gameObject && Overlap(mover, c)))
				{
					touching.Add((mover, other));
					if (s_touching.Contains((mover, other))) continue;
					mover.gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
					other.gameObject.SendMessage("OnTriggerEnter", mover, SendMessageOptions.DontRequireReceiver);
				}
			s_touching = touching;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, ha = HalfSize(a), hb = HalfSize(b);
			return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y && Math.Abs(d.z) < ha.z + hb.z;
		}

		static Vector3 HalfSize(Collider c)
		{
			// Any collider that is not a BoxCollider counts as a unit cube scaled by lossyScale,
			// rather than by its real shape as in Unity.
			return Vector3.Scale(c.transform.lossyScale, c is BoxCollider box ? box.size : Vector3.one) * 0.5f;
		}

		// ---- invoke ----
		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
		{
			s_invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.s_time + delay, rate = rate });
		}

		internal static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (!s_invokes.Contains(e) || e.time > Time.s_time + 1e-6) continue;
				if (!Object.IsAlive(e.owner)) { s_invokes.Remove(e); continue; }
				if (e.rate < 0f) s_invokes.Remove(e); else e.time += Math.Max(e.rate, 0.0001f);
				CallMethod(e.owner, e.method, null, out bool found);
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_owner = owner, m_root = routine, m_methodName = methodName };
			co.m_stack.Push(routine);
			s_coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
				if (ReferenceEquals(co.m_owner, owner) && which(co)) { co.m_done = true; s_coroutines.Remove(co); }
		}

		static void Advance(Coroutine co)
		{
			while (!co.m_done)
			{
				IEnumerator top = co.m_stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); moved = false; co.m_stack.Clear(); }
				if (co.m_done) return;
				if (!moved)
				{
					if (co.m_stack.Count > 0) co.m_stack.Pop();
					if (co.m_stack.Count == 0) { co.m_done = true; s_coroutines.Remove(co); }
					continue;
				}
				object wait = top.Current;
				if (wait is IEnumerator nested) { co.m_stack.Push(nested); continue; }
				co.m_wait = wait;
				co.m_waitFrame = Time.frameCount;
				co.m_until = wait is WaitForSeconds w ? Time.s_time + w.m_seconds : 0.0;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.m_wait;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is WaitForSeconds) return Time.s_time + 1e-6 >= co.m_until;
			if (w is Coroutine other) return other.m_done;
			if (w is AsyncOperation op) return op.isDone;
			if (w is WWW www) return www.isDone;
			// Any other yielded object just waits one frame here, while Unity gives some of its
			// yield instructions other timing, such as WaitForFixedUpdate resuming after the
			// physics step.
			return Time.frameCount > co.m_waitFrame;
		}

		internal static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
				if (!co.m_done && s_coroutines.Contains(co) && Ready(co, endOfFrame)) Advance(co);
		}
	}
}
