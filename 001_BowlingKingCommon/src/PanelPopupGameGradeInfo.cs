/*
 * Popup whose single OK button closes it when clicked.
 */
using UnityEngine;

public class PanelPopupGameGradeInfo : UIPopupPanel 
{
	public GameObject m_btnOk;
	
	void Awake()
	{
		UIEventListener.Get(m_btnOk).onClick = OnClickFunction;
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == m_btnOk)
		{
			OutNow();
		}
	}
}
