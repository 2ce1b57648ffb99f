using UnityEngine;

/// <summary>
/// MonoBehaviour with cached shortcuts to its own GameObject, Transform and the components the
/// scripts reach most often. The caches fill on first use, so they work before Awake as well.
/// </summary>
public class MonoBehaviourObject : MonoBehaviour
{
	private GameObject	m_gameObject;
	private Transform	m_transform;
	private Animation	m_animation;
	private Rigidbody	m_rigidbody;

	public GameObject _gameObject
	{
		get
		{
			if (m_gameObject == null)
				m_gameObject = gameObject;
			return m_gameObject;
		}
	}

	public Transform _transform
	{
		get
		{
			if (m_transform == null)
				m_transform = transform;
			return m_transform;
		}
	}

	/// <summary>
	/// The Animation on this GameObject, or null when it has none.
	/// </summary>
	public Animation _animation
	{
		get
		{
			if (m_animation == null)
				m_animation = GetComponent<Animation>();
			return m_animation;
		}
	}

	/// <summary>
	/// The Rigidbody on this GameObject, or null when it has none.
	/// </summary>
	public Rigidbody _rigidbody
	{
		get
		{
			if (m_rigidbody == null)
				m_rigidbody = GetComponent<Rigidbody>();
			return m_rigidbody;
		}
	}

	// World position
	public Vector3 _position
	{
		get { return _transform.position; }
		set { _transform.position = value; }
	}

	// Local position
	public Vector3 _localPosition
	{
		get { return _transform.localPosition; }
		set { _transform.localPosition = value; }
	}

	public Quaternion _rotation
	{
		get { return _transform.rotation; }
		set { _transform.rotation = value; }
	}

	public bool _activeSelf
	{
		get { return _gameObject.activeSelf; }
	}

	public void SetActive(bool active)
	{
		_gameObject.SetActive(active);
	}
}
