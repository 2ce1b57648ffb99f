/*
 * An age gate popup. The field starts at 14, plus and minus step it within 0 to 120, and
 * LateUpdate clamps typed values to that range. OK with 18 or more stores an adult flag, runs the
 * callback once and closes the popup. A younger age shows a notice; from the second such attempt
 * on, the time is saved and the popup closes.
 */
using UnityEngine;
using System;

public class PanelCheckAge : UIPopupPanel {

	public GameObject	btnOk;
	public GameObject	btnPlus;
	public GameObject	btnMinus;
	public UIInput		labelAge;
	
	public CheckAge.OKCallbackDelegate m_OkCallback;
	
	/// <summary>
	/// Static, so refusals are counted across every instance and are not reset when the popup
	/// reopens.
	/// </summary>
	static int m_nOpenCount = 0;

	void Awake()
	{
		UIEventListener.Get(btnOk).onClick		= OnClickFunction;
		UIEventListener.Get(btnPlus).onClick	= OnClickFunction;
		UIEventListener.Get(btnMinus).onClick	= OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		labelAge.value = "14";
		strOldAge = labelAge.value;
	}

	string strOldAge;
	void LateUpdate()
	{
		if( !string.IsNullOrEmpty(labelAge.value) )// 숫자값
		{
			if(!labelAge.value.Equals(strOldAge))
			{
				int nAge = Convert.ToInt32(labelAge.value);
				if(nAge < 0)
				{
					labelAge.value = "0";
				}
				else if(nAge> 120)
				{
					labelAge.value = "120";
				}
				// Recording the new value means the clamp runs again only when the text changes.
				strOldAge = labelAge.value;
			}
		}
	}
	
	public void SetOKCallback(CheckAge.OKCallbackDelegate OkCallback)
	{
		m_OkCallback = OkCallback;
	}

	void OnClickFunction(GameObject go)
	{
		if( btnOk == go	)
		{
			OnSelectAge(Convert.ToInt32(labelAge.value));
		}
		else if( btnPlus == go )
		{
			int nAge = Convert.ToInt32(labelAge.value);
			nAge++;
			if(nAge > 120)
			{
				labelAge.value = "120";
			}
			else
			{
				labelAge.value = nAge.ToString();
			}
		}
		else if( btnMinus == go )
		{
			int nAge = Convert.ToInt32(labelAge.value);
			nAge--;
			if(nAge < 0)
			{
				labelAge.value = "0";
			}
			else
			{
				labelAge.value = nAge.ToString();
			}
		}
	}
	
	void OnSelectAge(int nAge)
	{
		if(nAge >= 18)
		{
			PlayerPrefs.SetInt("CheckAdultUser", 1);

			if(m_OkCallback != null)
			{
				m_OkCallback();
				// Cleared after use, so the callback runs only once.
				m_OkCallback = null;
			}
			OutNow();
		}
		else
		{
			OpenNotice();
		}
	}
	
	void OpenNotice()
	{
		m_nOpenCount++;
		if(m_nOpenCount >= 2)
		{
			PlayerPrefs.SetString("CheckAgeTime", DateTime.Now.ToString());
			PopupUI.Instance.OpenCheckAgeMsg(Localization.Get("PanelPopupCheckAge1"), null);
			OutNow();
		}
		else
		{
			PopupUI.Instance.OpenCheckAgeMsg(Localization.Get("PanelPopupCheckAge0"), null);
		}
	}

}
