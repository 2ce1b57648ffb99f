// Stand-in for the Unity engine's coroutine types: Coroutine, WaitForSeconds, WaitForEndOfFrame, AsyncOperation.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_root;
		internal string m_methodName;
		internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal object m_wait;
		internal int m_waitFrame;
		internal double m_until;
		internal bool m_done;
	}

	public sealed class WaitForSeconds
	{
		internal float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame { }

	/// <summary>
	/// Unlike Unity's AsyncOperation, this one has no progress, priority or completed event.
	/// </summary>
	public class AsyncOperation
	{
		internal bool m_done;

		public bool isDone { get { return m_done; } }
		public bool allowSceneActivation { get; set; } = true;
	}
}
