/*
 * Yes/no popup: SetMsg and SetCallback store the text and optional handlers, OnIn copies the text
 * into the labels, and each button or the back key runs its handler and then closes the panel at
 * once.
 */
using UnityEngine;

public class PanelPopupConfirmation : UIPopupPanel
{
	public UILabel labelMsg;
	public UILabel labelTitle;
	public GameObject btnYes;
	public GameObject btnNo;
	
	public delegate void OKCallbackDelegate();
	private OKCallbackDelegate m_YesCallback;
	private OKCallbackDelegate m_NoCallback;
	
	private string m_strMsg;
	private string m_strTitle;
 

	void Awake()
	{
		UIEventListener.Get (btnYes).onClick = OnClickFunction;
		UIEventListener.Get (btnNo).onClick = OnClickFunction;
	}

	void Start()
	{
	}
	
	public void SetCallback(OKCallbackDelegate pYesCallback,OKCallbackDelegate pNoCallback)
	{
		m_YesCallback = pYesCallback;
		m_NoCallback = pNoCallback;
	}

	/// <summary>
	/// Only stored here, because the labels are filled in OnIn; call this before the panel comes
	/// in.
	/// </summary>
	public void SetMsg(string strTitle, string strMsg)
	{
		m_strMsg = strMsg;
		m_strTitle = strTitle;
	}

	protected override void OnIn(bool isFirstCall)
	{
		labelMsg.text = m_strMsg;
		labelTitle.text = m_strTitle;
	}
	
	
	protected override void OnUpdate()
	{
		if (UIPopupPanelManager.IsActiveInputDefence == false)
		{
			// The back key acts like No, but only when input defence is off and this popup has
			// focus.
			if (InputHelper.IsPressedBackButton && IsFocus == true)
			{
				if(m_NoCallback != null)
				{
					m_NoCallback.Invoke();
				}
				
				OutNow();
			}
		}
	}

	
	void OnClickFunction(GameObject go)
	{
		if (go == btnYes)
		{
			if(m_YesCallback != null)
			{
				m_YesCallback.Invoke();
			}
			
			OutNow();
		}
		else if (go == btnNo)
		{
			if(m_NoCallback != null)
			{
				m_NoCallback.Invoke();
			}
			
			OutNow();
		}
	}
}
