/*
 * Holds a time label and a last value, but its Update does nothing.
 */
using UnityEngine;

public class PanelBtnOptionWebCollectIn : MonoBehaviour {

	public UILabel		labelTime;
	int					m_lastTime;

	void Update()
	{
		
	}
}
