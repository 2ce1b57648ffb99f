/*
 * Account part of settings: a login button, login status text, a login-reward notice, and buttons
 * that open web pages. Awake sends all four button clicks to one handler. OnEnable refreshes the
 * display, and Update refreshes it again only when the Facebook login state differs from the
 * cached one.
 */
using UnityEngine;

using mCommonDefine = CommonDefine;

public class PanelSettingsAccount : MonoBehaviour
{
	public UILabel		labelMoregame;
	public GameObject	goLoginGift;
	public UILabel		labelRewardChip;
	public UILabel		labelLogin;

	public GameObject	btnLogin;
	public GameObject	btnMoregame;
	public GameObject	btnMoreInfo;
	public GameObject	btnTermsAndConditions;

	public WebViewObject	webView;
	public GameObject	labelAccountObject;
	public GameObject	labelInfoObject;

	/// <summary>
	/// Cached login state that Update compares against each frame.
	/// </summary>
	private bool		m_isFacebookLogin;

	private void Awake()
	{	
		UIEventListener.Get(btnLogin).onClick		= OnClickFunction;
		UIEventListener.Get(btnMoregame).onClick	= OnClickFunction;
		UIEventListener.Get(btnMoreInfo).onClick	= OnClickFunction;
		UIEventListener.Get(btnTermsAndConditions).onClick	= OnClickFunction;

		btnMoregame.SetActive(true);
		btnMoreInfo.SetActive(true);
		if (null != btnTermsAndConditions)
		{
			btnTermsAndConditions.SetActive(true);
		}
	}

	private void OnEnable()
	{	
		UpdateAccount();
	}

	private void Update()
	{
		if (m_isFacebookLogin != AccountManager.Instance.IsFacebookLogin)
		{
			UpdateAccount();
		}
	}

	private void UpdateAccount()
	{
		m_isFacebookLogin			= AccountManager.Instance.IsFacebookLogin;

		// The login button is shown only while the player is not logged in.
		btnLogin.SetActive(false == m_isFacebookLogin);
		
		string		content			= string.Empty;
		if (true == m_isFacebookLogin)
		{
			content					= Localization.Get("Settings_Login");
		}
		else
		{
			content					= Localization.Get("Settings_NoLogin");
		}
		labelLogin.text				= content;
		
		// Hidden first, and shown again only when the player is not logged in and the shard config
		// allows the reward.
		goLoginGift.gameObject.SetActive(false);
		if (false == m_isFacebookLogin)
		{
			bool		canRecvFacebookLoginReward
						= ShardConfigInfo.Instance.CanRecvFacebookLoginReward;

			goLoginGift.SetActive(canRecvFacebookLoginReward);
			if (canRecvFacebookLoginReward)
			{
				AccountRewardInfo	accountRewardInfo
									= AccountRewardManager.Instance.GetRewardInfo(mCommonDefine.RewardType.FacebookLogin);
				// With no reward info for this type the label shows 0 chips.
				int					getChip			= (accountRewardInfo != null ? accountRewardInfo.rewardCost : 0);
				labelRewardChip.text			= Localization.Get("FacebookLoginAd_Chip", getChip);
			}
		}
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnLogin)
		{
			FacebookManager.Instance.Login(null, true);
		}
		else if (go == btnMoregame)
		{
			PopupUI.Instance.OpenWebViewMoreGames();
		}
		else if (go == btnMoreInfo)
		{
			PopupUI.Instance.OpenWebViewMoreInfo();
		}
		else if (go == btnTermsAndConditions)
		{
			PopupUI.Instance.OpenWebViewTermsAndConditions();
		}
	}
}
