using System;
using UnityEngine;

public class CheckAge : MonoBehaviourObject
{
	public delegate void OKCallbackDelegate();
	
	/// <summary>
	/// 19세 인증 여부
	/// </summary>
	/// <returns></returns>
	public bool IsAdultUser()
	{
		// The A/B flag alone counts as adult; otherwise any positive saved CheckAdultUser value
		// does.
		return (ABTestManager.Instance.GetSlotToSpin || PlayerPrefs.GetInt("CheckAdultUser", 0) > 0);
	}
	
	/// <summary>
	/// 19세 성인 인증팝업 보여주기
	/// </summary>
	/// <returns></returns>
	public bool CheckAdultUser(OKCallbackDelegate OkCallback = null)
	{
		if(IsAdultUser())
			return true;
		
		//인증 유효 시간 확인
		string strLastTime = PlayerPrefs.GetString("CheckAgeTime", "0");
		
		//인증시절한 시간이 없을 때
		if( strLastTime.Equals("0") )
		{
			ShowDatePickerDialog(OkCallback);
		}
		else
		{
			DateTime oLastTime = System.Convert.ToDateTime(strLastTime);
			
			TimeSpan oReceiveTime = DateTime.Now - oLastTime;
			
			//현재 시간으로부터 4시간이 지났으면
			if(oReceiveTime.TotalHours >= 4)
			{
				ShowDatePickerDialog(OkCallback);
			}
			else
			{
				//인증시간으로부터 4시간이 아직 지나지 않았으면 얼마나 지났는지 보여주기
				oLastTime = oLastTime.AddHours(4);
				
				// The remaining wait is shown as whole hours plus minutes, e.g. 2h35m left shows 2
				// and 35.
				TimeSpan oNextPlayTime = oLastTime - DateTime.Now;
				
				PopupUI.Instance.OpenCheckAgeMsg(Localization.Get("PanelPopupCheckAge2", (int)oNextPlayTime.TotalHours , oNextPlayTime.Minutes), null);
			}
		}
		
		// Returns false whenever the date popup had to be shown or the wait is still running.
		return false;
	}
	/// <summary>
	/// 날자 선택 팝업창을 띄운다
	/// </summary>
	private void ShowDatePickerDialog(OKCallbackDelegate OkCallback = null)
	{
		PopupUI.Instance.OpenCheckAge(OkCallback);
	}
}
