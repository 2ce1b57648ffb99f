/*
 * A popup panel with one back button; a click runs the delegate set from outside, and does nothing
 * until one is set.
 */
using UnityEngine;

public class PanelBtn : UIPopupPanel
{
	public delegate void PauseBtnClickDelegate();
	
	public GameObject	btnBack;

	BoxCollider			m_BoxCollider;
	PauseBtnClickDelegate m_pauseBtnDelegate = null;
	// Use this for initialization
	void Awake()
	{
		UIEventListener.Get(btnBack).onClick += OnClickFunction;
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnBack)
		{
			if(m_pauseBtnDelegate != null)
			{
				m_pauseBtnDelegate();
			}
		}
	}

	public void SetPauseBtnClickDelegate(PauseBtnClickDelegate pauseBtnClick)
	{
		// Assignment replaces any earlier delegate rather than adding to it.
		m_pauseBtnDelegate = pauseBtnClick;
	}
}
