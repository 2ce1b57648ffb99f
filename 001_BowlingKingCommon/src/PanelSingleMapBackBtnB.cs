/*
 * A back button panel that forwards both its button click and the device back key to a
 * caller-supplied delegate chain. The back key counts only while no input defence is active and
 * the panel has focus. OnOut clears every registered delegate, so handlers must be added again
 * after the panel goes out.
 */
using UnityEngine;

public class PanelSingleMapBackBtnB : UIPopupPanel
{
	public GameObject btnBack;

	private BackBtnClickDelegate m_backBtnDelegate;
	public delegate void BackBtnClickDelegate();

	private void Awake()
	{
		UIEventListener.Get(btnBack).onClick += OnClickFunction;
	}

    protected override void OnOut()
    {
        m_backBtnDelegate = null;
    }

	protected override void OnUpdate()
	{
		if( UIPopupPanelManager.IsActiveInputDefence == false && InputHelper.IsPressedBackButton && IsFocus )
		{
			Back();
		}
	}

	private void Back()
	{
		if (m_backBtnDelegate != null)
			m_backBtnDelegate();
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnBack)
		{
			Back();
		}
	}

	public void AddBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
	{
		m_backBtnDelegate += clickDelegate;
	}

	public void DeleteBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
	{
		m_backBtnDelegate -= clickDelegate;
	}
}
