// Stand-in for NGUI's input parts (UIEventListener, UICamera, UIToggle, EventDelegate, UIInput, the buttons): a tap is the OnClick/OnPress/OnDrag message sent to the object; a touch hits only the collider of the object named as touched.
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	/// <summary>The one listener of go, added on first use.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UICamera : MonoBehaviour
{
	public static RaycastHit lastHit;

	/// <summary>
	/// The object the finger is on. Nothing is rendered here to hit-test, so whoever puts the finger down (a drag by the host) names it;
	/// null: a screen point hits no UI.
	/// </summary>
	public static GameObject touchedObject;

	/// <summary>Hits the collider of touchedObject, if it has one.</summary>
	public static bool Raycast(Vector3 inPos)
	{
		lastHit = new RaycastHit { point = inPos, collider = touchedObject == null ? null : touchedObject.GetComponent<Collider>() };
		return lastHit.collider != null;
	}
}

public class EventDelegate
{
	public delegate void Callback();

	Callback m_callback;

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		if (list != null && callback != null) list.Add(new EventDelegate { m_callback = callback });
	}

	internal static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) d.m_callback();
	}
}

public class UIToggle : MonoBehaviour
{
	/// <summary>The toggle whose onChange is running.</summary>
	public static UIToggle current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool m_value;
	bool m_set;

	/// <summary>The first assignment and every change run onChange with current set to this toggle.</summary>
	public bool value
	{
		get { return m_value; }
		set
		{
			if (m_set && m_value == value) return;
			m_set = true;
			m_value = value;
			UIToggle prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	public bool isChecked { get { return value; } set { this.value = value; } }	// NGUI 2.x name of value

	void OnClick() { if (enabled) value = !value; }
}

public class UIInput : MonoBehaviour
{
	public string value = "";
	public bool isSelected;
}

public class UIButton : MonoBehaviour { }

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIButtonScale : MonoBehaviour { }
