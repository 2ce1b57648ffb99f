// Stand-in for the Unity engine's built-in components: ParticleSystem, Camera, Collider, BoxCollider, MeshCollider, Rigidbody, Renderer, TrailRenderer, AudioSource (plain, nothing drawn or heard).
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public bool playOnAwake { get; set; } = true;
		public void Play() { }
		public void Clear() { }
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
	}

	public sealed class MeshCollider : Collider
	{
		public bool convex { get; set; }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
		// nothing is drawn here, so no renderer is ever seen by a camera
		public bool isVisible { get { return false; } }
	}

	public sealed class TrailRenderer : Renderer { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool isPlaying { get { return false; } }
		public void Play() { }
		public void Stop() { }
		public void Pause() { }
		public void UnPause() { }
	}
}
