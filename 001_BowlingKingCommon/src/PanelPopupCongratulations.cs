/*
 * Shows a message with one OK button; the optional callback runs in OnOut, so it fires whenever
 * the panel goes out, not only on OK.
 */
using UnityEngine;

public class PanelPopupCongratulations : UIPopupPanel {
	public UILabel m_LabelDesc;
	public GameObject btnOkCenter;
	//콜백
	public delegate void VoidDelegate();
	private VoidDelegate m_ok;
	void Awake()
	{
		UIEventListener.Get (btnOkCenter).onClick = OnClickFunction;
	}
	public void Congratulations(string strMsg,VoidDelegate OkDelegate = null){

		m_ok = OkDelegate;

		m_LabelDesc.text = strMsg;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnOkCenter)
		{

			OutNow();
		}

	}
	protected override void OnOut()
	{		
		if (m_ok != null)
		{
			m_ok.Invoke();
		}
	}
}
