/*
 * Shows the remaining collect time as hours, minutes and seconds, rebuilding the label only when
 * the whole-second value changes.
 */
using UnityEngine;

public class PanelBtnOptionBtnCollectIn : MonoBehaviour {

	public UILabel		labelTime;
	int					m_lastTime;
	
	void Update()
	{
		int sec = (int)AccountManager.Instance.RemainCollectTime;
		if(m_lastTime != sec)
		{
			int hour = sec / 60 / 60;
			int min = sec % 3600 / 60;
			int s = sec % 60;
			labelTime.text = Localization.Get("BtnOption_CollectIn_RemainTime", hour, min, s);
			m_lastTime = sec;
		}
	}
}
