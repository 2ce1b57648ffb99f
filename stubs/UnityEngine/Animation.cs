// Stand-in for the Unity engine's legacy Animation, AnimationState and AnimationClip: a Play ends at once (isPlaying stays false); states and clips appear when named.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animation : Behaviour, IEnumerable
	{
		[NonSerialized] readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public bool isPlaying { get { return false; } }

		public AnimationState this[string name]
		{
			get
			{
				if (!m_states.TryGetValue(name, out AnimationState s))
					m_states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
				return s;
			}
		}
		public AnimationClip GetClip(string name) { return name == null ? null : this[name].clip; }
		public void AddClip(AnimationClip clip, string newName) { m_states[newName] = new AnimationState { name = newName, clip = clip }; }
		public void RemoveClip(string clipName) { m_states.Remove(clipName); }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return true; }
		public bool Play(string animation) { if (string.IsNullOrEmpty(animation)) return false; this[animation].time = 0f; return true; }
		public void Stop() { }
		public void Rewind() { foreach (AnimationState s in m_states.Values) s.time = 0f; }
		public void Stop(string name) { }
		public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers) { return Play(animation) ? this[animation] : null; }
		public IEnumerator GetEnumerator() { return new List<AnimationState>(m_states.Values).GetEnumerator(); }
	}

	public sealed class AnimationState
	{
		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float length { get { return clip != null ? clip.length : 0f; } }
		public WrapMode wrapMode { get; set; }
	}

	public sealed class AnimationClip : Object
	{
		/// <summary>
		/// Always 0 here, so AnimationState.length is 0 as well; in Unity it is the clip's duration
		/// in seconds.
		/// </summary>
		public float length { get { return 0f; } }
		public void SampleAnimation(GameObject go, float time) { }
	}

	public enum WrapMode { Default = 0, Loop = 2 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
}
