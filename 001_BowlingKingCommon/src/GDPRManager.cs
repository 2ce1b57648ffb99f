using UnityEngine;

/// <summary>
/// GDPR (개인정보보호/타겟광고 동의) 상태. 서버 설정은 로그인 응답(g99, h01~h08)에서 오고,
/// 동의한 개인정보보호 팝업 버전과 "다음에" 를 고른 날, 세션 수는 PlayerPrefs 에 남는다.
/// 광고 보기 전 ClickGetAd 가 타겟광고 동의 팝업을 띄울지 정하고, 콜백(true)은 광고 요청으로 넘어가라는 뜻일 뿐이다.
/// </summary>
public class GDPRManager
{
	public delegate void VoidDelegate(bool is_val);

	private const string playerpref_gdprversion		= "GDPR_Version";
	private const string playerpref_notnowday		= "GDPR_NotNowDay";
	private const string playerpref_sessioncount	= "GDPR_SissionCnt";

	static GDPRManager s_instance;
	public static GDPRManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new GDPRManager();
			return s_instance;
		}
	}

	// 서버 설정 (로그인 응답)
	public bool IsShowPrivacyPolicyPopup { get; set; }								// g99
	public bool IsShowConsentTargetedAdPopup { get; set; }							// h01
	public int PrivacyPolicyPopupVersion { get; set; }								// h02
	public int ConsentTargetedVideoAdOfferWallAfterNo { get; set; }					// h03
	public int ConsentTargetedVideoAdOfferWallRemindInterval { get; set; }			// h04
	public int IncentiveTargetedAdAppearanceSession { get; set; }					// h05
	public int IncentiveTargetedAdAppearanceLimit { get; set; }						// h06
	public int IncentiveTargetedAdAppearanceLocation { get; set; }					// h07
	public int ConsentTargetedInterstitialAfterNo { get; set; }						// h08

	public int iIncentiveTargetedAdAppearanceLocation { get { return IncentiveTargetedAdAppearanceLocation; } }

	public int ShowSessionCount { get; set; }

	private string m_context = string.Empty;

	/// <summary>
	/// 개인정보보호 팝업을 보여야 하는 서버인지.
	/// </summary>
	public bool IsGDPROn { get { return IsShowPrivacyPolicyPopup; } }

	/// <summary>
	/// 현재 버전의 개인정보보호 팝업에 답했는지.
	/// </summary>
	public bool GDPRState
	{
		get { return PlayerPrefs.GetInt(playerpref_gdprversion, -1) >= PrivacyPolicyPopupVersion; }
		set { PlayerPrefs.SetInt(playerpref_gdprversion, value ? PrivacyPolicyPopupVersion : -1); }
	}

	public bool IsGDPRTargetedAds { get { return OptionManager.Instance.IsTargetedAD; } }

	/// <summary>
	/// 타겟광고 동의 팝업을 띄울 때인지: 동의하지 않았고, "다음에" 이후 재알림 날수가 지났다.
	/// </summary>
	private bool IsShowConsentPopup()
	{
		if (!IsShowConsentTargetedAdPopup || IsGDPRTargetedAds)
			return false;

		return Utility.DayCount() - PlayerPrefs.GetInt(playerpref_notnowday, 0) >= ConsentTargetedVideoAdOfferWallRemindInterval;
	}

	/// <summary>
	/// 세션 시작 광고 위치에서 동의 팝업을 보일 세션인지.
	/// </summary>
	public bool IsShowSessionTargetedAd()
	{
		return ShowSessionCount >= IncentiveTargetedAdAppearanceSession && IsShowConsentPopup();
	}

	public void SetSessionCount(int count)
	{
		ShowSessionCount = count;
		PlayerPrefs.SetInt(playerpref_sessioncount, count);
	}

	public void ClickGetAd(VoidDelegate callback, string context, bool isInterstitial = false)
	{
		m_context = context;

		if (IsShowConsentPopup())
		{
			ShowPanelTargetedAd(1, callback);
		}
		else if (callback != null)
		{
			callback(true);
		}
	}

	/// <summary>
	/// 동의 팝업에서 "다음에": 그날을 남기고, 동의 없이 일반 광고로 넘어갈지(h03 == 1)를 돌려준다.
	/// </summary>
	public bool ConsentTargetedVideoAdOfferWallNotNow()
	{
		PlayerPrefs.SetInt(playerpref_notnowday, Utility.DayCount());
		return ConsentTargetedVideoAdOfferWallAfterNo == 1;
	}

	public void ShowPanelTargetedAd(int index, VoidDelegate callback)
	{
		PanelPopupTargetedAd panel = PrefabManager.Instance.panelTargetedAds;
		panel.SetContext(m_context);
		panel.SetPanelIndex(index, callback);
		UIPopupPanelManager.PlayPopup(panel);
	}

	/// <summary>
	/// 설정 화면의 타겟광고 변경을 알린다. 이어서 여는 동의 팝업도 이 context 로 기록된다.
	/// </summary>
	public void SendGolaith(string context)
	{
		m_context = context;
		GameGoliath.Instance.EventGDPREvent("click", IsGDPRTargetedAds ? "gave_ad_permission" : "denied_ad_permission", context);
	}
}
