/*
 * An option bar popup that sends each button click to the matching screen or network request, and
 * every frame mirrors the gift count and the collect-ready state into badges. Click handlers are
 * wired on the first OnIn. Each OnIn resets the gift count and asks the server for gift-box info,
 * so OnUpdate can pick up the new count. Back is handled by a delegate set through the Back
 * property. That delegate fires from btnBack and, while btnBack is shown, from the back-button
 * input. PlayBackButton and StopBackButton swap which of btnOption and btnBack is visible.
 */
using UnityEngine;

public class PanelBtnOption : UIPopupPanel
{
	public delegate void BackDelegate();

	public GameObject	goQnACountBadge;
	public UILabel		labelQnACountBadge;

	public GameObject	GiftCountObject;
	public UILabel		labelGiftCount;

	public GameObject	btnOption;
	public GameObject	btnBack;
	public GameObject	btnAchievement;
	public GameObject	btnFreeChips;
	public GameObject	btnInven;
	public GameObject	btnGiftBox;
	public GameObject	btnAppStore;
	public GameObject	btnGooglePlay;
	public GameObject	btnMoreGames;
	public GameObject	btnCollect;
	public GameObject	goCollectCount;

	public GameObject	btnShop;

	public GameObject	goParticleCollect;
	public ParticleSystem particleCollect;

	public GameObject	labelCollectObject;
	public UILabel		labelCollectReward;

	/// <summary>
	/// Last gift count shown. OnIn zeroes it, so any nonzero count from GiftBoxManager redraws the
	/// badge on the next update.
	/// </summary>
	int					m_nGiftCount = 0;
	/// <summary>
	/// Last seen collect state, compared with AccountManager each frame so the collect badge is
	/// toggled only when the state changes.
	/// </summary>
	bool				m_bIsLastCollect;
	int					m_nOldQnACount;

	BackDelegate		m_backDelegate;

	bool				m_isInCollect;

	public PanelPopupWhyWait panelPopupWhyWait
	{
		get { return PrefabManager.Instance.panelPopupWhyWait; }
	}

	protected override void OnIn(bool isFirstCall)
	{
		if( isFirstCall ) {
			// Plain assignment with = replaces any handler these listeners already had, so each
			// button calls only OnClickFunction.
			UIEventListener.Get(btnOption).onClick	= OnClickFunction;
			UIEventListener.Get(btnBack).onClick	= OnClickFunction;
			UIEventListener.Get(btnAchievement).onClick	= OnClickFunction;
			UIEventListener.Get(btnShop).onClick	= OnClickFunction;
			UIEventListener.Get(btnFreeChips).onClick	= OnClickFunction;
			UIEventListener.Get(btnInven).onClick	= OnClickFunction;
			UIEventListener.Get(btnGiftBox).onClick = OnClickFunction;
			UIEventListener.Get(btnAppStore).onClick = OnClickFunction;
			UIEventListener.Get(btnGooglePlay).onClick = OnClickFunction;
			UIEventListener.Get(btnMoreGames).onClick = OnClickFunction;
			UIEventListener.Get(btnCollect).onClick = OnClickFunction;
		}
		m_nGiftCount = 0;
		GiftCountObject.SetActive(false);
		BKNetwork.Instance.GiftBoxInfoReq(false, false);
		m_bIsLastCollect = AccountManager.Instance.IsInCollectTime;
		goCollectCount.SetActive(m_bIsLastCollect);

		goQnACountBadge.SetActive(false);
	}

	protected override void OnUpdate()
	{
		// The back input counts only while btnBack is visible, which is after PlayBackButton and
		// before StopBackButton.
		if(btnBack.activeSelf)
		{
		if(!UIPopupPanelManager.IsActiveInputDefence  && InputHelper.IsPressedBackButton && IsFocus)
		{
			if( m_backDelegate != null ) {
				m_backDelegate();
			}
		}
		}

		// 선물 개수
		if(m_nGiftCount != GiftBoxManager.Instance.GiftCount)
		{
			m_nGiftCount = GiftBoxManager.Instance.GiftCount;
			// A count of 0 hides the badge, but the label text is still updated.
			GiftCountObject.SetActive(m_nGiftCount > 0);
			labelGiftCount.text = GiftBoxManager.Instance.GiftCount.ToString();
		}

		if(m_bIsLastCollect != AccountManager.Instance.IsInCollectTime)
		{
			m_bIsLastCollect = AccountManager.Instance.IsInCollectTime;
			goCollectCount.SetActive(m_bIsLastCollect);
		}
		
	}

	void OnEnable()
	{
		
				 
	}

	public void PlayBackButton()
	{
		btnOption.SetActive(false);
		btnBack.SetActive(true);
	}

	public void StopBackButton()
	{
		btnOption.SetActive(true);
		btnBack.SetActive(false);
	}

	void OnClickFunction(GameObject go)
	{
		if( go == btnBack)
		{
			if( m_backDelegate != null ) {
				m_backDelegate();
			}
		}
		else if( go == btnOption)
		{
			OptionManager.Instance.OpenUI();
		}
		else if( go == btnAchievement)
		{
			AchievementUI.Instance.OepnAchievementListUI();
		}
		else if( go == btnShop)
		{
			ShopUI.Instance.OpenShop();
		}
		else if( go == btnFreeChips)
		{
			PopupUI.Instance.OpenRewardCenter();
		}
		else if( go == btnInven )
		{
			ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball);
		}
		else if( go == btnGiftBox)
		{
			BKNetwork.Instance.GiftBoxInfoReq(true, true);
		}
		else if( go == btnCollect)
		{
			// Collecting is requested only while the collect time is open; otherwise a popup
			// explaining the wait is shown.
			if( AccountManager.Instance.IsInCollectTime ) {
				BKNetwork.Instance.CollectChipReq(CommonDefine.CollectType.After_CoolTime);
			}
			else {
				UIPopupPanelManager.PlayPopup(panelPopupWhyWait);
			}
		}
		else if( go == btnAppStore || go == btnGooglePlay)
		{
			Application.OpenURL(CommonDefine.store_url);
		}
		else if( go == btnMoreGames)
		{
			PopupUI.Instance.OpenWebViewMoreGames();
		}
	}

	void OnDisable()
	{
		
	}

	public BackDelegate Back
	{
		set
		{
			m_backDelegate = value;
		}
	}
}
