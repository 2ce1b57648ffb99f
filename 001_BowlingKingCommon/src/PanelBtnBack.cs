/*
 * A popup back button that runs a multicast delegate on click, or on the back-button input while
 * the panel has focus and input defence is off. Leaving the panel hides the blink object and drops
 * every subscriber.
 */
using UnityEngine;

public class PanelBtnBack : UIPopupPanel
{
	public delegate void BackBtnClickDelegate();
	public GameObject goBlink;

	
	public GameObject	btnBack;
	private BackBtnClickDelegate m_backBtnDelegate = null;

	void Awake()
	{
		UIEventListener.Get(btnBack).onClick += OnClickFunction;
	}

	protected override void OnOut()
	{
		goBlink.SetActive(false);
		m_backBtnDelegate = null;
	}

	protected override void OnUpdate()
	{
		if(!UIPopupPanelManager.IsActiveInputDefence  && InputHelper.IsPressedBackButton && IsFocus)
		{
			Back();
		}
	}

	void Back()
	{
		if(m_backBtnDelegate != null)
		{
			m_backBtnDelegate();
		}
	}
	
	void OnClickFunction(GameObject go)
	{
		

		if( btnBack == go ) {
			Back();
		}
	}

	public void SetBlink(bool bSW)
	{
		goBlink.SetActive(bSW);
	}

	public void AddBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
	{
		// Subscribers accumulate, so the same delegate added twice runs twice.
		m_backBtnDelegate += clickDelegate;
	}

	public void DeleteBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
	{
		m_backBtnDelegate -= clickDelegate;
	}
}
