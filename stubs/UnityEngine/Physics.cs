// Stand-in for the Unity engine's physics queries and input: Physics (every query hits nothing), Ray, RaycastHit, Input (a key down only in the frame after EngineLoop.SetKeyDown; no touches unless EngineLoop.SetTouches gives them, no tilt unless EngineLoop.SetAcceleration gives it), Touch.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray { }

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Collider collider { get; set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return false; }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) { return new RaycastHit[0]; }
	}

	public enum TouchPhase { Moved = 1 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { Escape = 27, A = 97, S = 115 }

	public static class Input
	{
		internal static readonly List<Touch> s_touches = new List<Touch>();
		internal static Vector3 s_acceleration;
		internal static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
		public static Vector3 acceleration { get { return s_acceleration; } }
		public static int touchCount { get { return s_touches.Count; } }
		public static Touch GetTouch(int index) { return s_touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }
	}
}
