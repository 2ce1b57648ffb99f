// Stand-in for the Unity engine's coroutine types: Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame, AsyncOperation.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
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

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal bool m_done;
		internal float m_progress;
		bool m_allow = true;
		internal System.Action m_onActivate;

		public bool isDone { get { return m_done; } }
		public float progress { get { return m_progress; } }
		public bool allowSceneActivation
		{
			get { return m_allow; }
			set { m_allow = value; if (value && m_onActivate != null) { System.Action a = m_onActivate; m_onActivate = null; a(); } }
		}
	}
}
