// Stand-in for NGUI's scrolling parts (UIScrollView/UIDraggablePanel, UIScrollBar, UISlider, UIDragScrollView, UICenterOnChild, SpringPanel): they move transforms; no touch dragging or clipping.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public OnDragNotification onDragStarted;

	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	public void MoveRelative(Vector3 relative) { transform.localPosition += relative; }

	// No content bounds here, so nothing is ever out of bounds.
	public bool RestrictWithinBounds(bool instant) { return false; }

	public void ResetPosition() { }
}

// NGUI 2.x name of UIScrollView.
public class UIDraggablePanel : UIScrollView { }

public class UIScrollBar : MonoBehaviour
{
	public float scrollValue;	// NGUI 2.x name of value

	public void ForceUpdate() { }
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;	// NGUI 2.x name of value
}

public class UIDragScrollView : MonoBehaviour
{
	UIScrollView m_scrollView;

	/// <summary>The scroll view this object drags; found in the parents when not set.</summary>
	public UIScrollView scrollView
	{
		get { if (m_scrollView == null) m_scrollView = NGUITools.FindInParents<UIScrollView>(gameObject); return m_scrollView; }
		set { m_scrollView = value; }
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public OnFinished onFinished;
	Vector3 m_target;

	/// <summary>Moves go to the local position pos on the next frame, then calls onFinished.</summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.m_target = pos;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		transform.localPosition = m_target;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;
	public SpringPanel.OnFinished onFinished;
	public SpringPanel.OnFinished onStarted;
	GameObject m_centeredObject;

	public GameObject centeredObject { get { return m_centeredObject; } }

	void Start() { Recenter(); }

	/// <summary>Springs the scroll view above so that the active child nearest its origin sits on it.</summary>
	public void Recenter()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv == null) return;
		Transform parent = sv.transform.parent;

		Transform closest = null;
		Vector3 offset = Vector3.zero;
		float min = float.MaxValue;
		foreach (Transform t in NGUITools.ActiveChildren(transform, false))
		{
			Vector3 p = parent != null ? parent.InverseTransformPoint(t.position) : t.position;
			p.z = 0f;
			if (p.sqrMagnitude < min) { min = p.sqrMagnitude; closest = t; offset = p; }
		}
		if (closest == null) return;

		m_centeredObject = closest.gameObject;
		if (onStarted != null) onStarted();
		SpringPanel.Begin(sv.gameObject, sv.transform.localPosition - offset, 8f).onFinished = onFinished;
		if (onCenter != null) onCenter(m_centeredObject);
	}
}
