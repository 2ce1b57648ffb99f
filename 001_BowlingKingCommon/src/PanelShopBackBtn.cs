/*
 * Calls a multicast back delegate when the back button is clicked, or when the hardware back key
 * is pressed while the panel has focus and input defence is off. OnOut drops every subscriber.
 */
using UnityEngine;

public class PanelShopBackBtn : UIPopupPanel 
{
    public delegate void	BackBtnClickDelegate();

	public GameObject		btnBack;

    BackBtnClickDelegate    m_backBtnDelegate;

    void Awake()
    {
        UIEventListener.Get(btnBack).onClick += OnClickFunction;
    }

    protected override void OnOut()
    {
        m_backBtnDelegate = null;
    }

	protected override void OnUpdate ()
    {
        if( false == UIPopupPanelManager.IsActiveInputDefence &&
            true == InputHelper.IsPressedBackButton &&
            true == IsFocus )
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

    void OnClickFunction( GameObject go )
    {
        if( go == btnBack )
        {
            Back();
        }
    }

    public void AddBackBtnClickDelegate( BackBtnClickDelegate clickDelegate )
    {
        m_backBtnDelegate += clickDelegate;
    }

    /// <summary>
    /// Nothing is removed while no delegate is set.
    /// </summary>
    public void DeleteBackBtnClickDelegate( BackBtnClickDelegate clickDelegate )
    {
		if(m_backBtnDelegate != null)
		{
        	m_backBtnDelegate -= clickDelegate;
		}
    }
}
