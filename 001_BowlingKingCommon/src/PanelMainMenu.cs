/*
 * Runs the main menu popup panel. On every entry (OnIn) it refreshes the mode badges, the weekly
 * challenge unlock step, the login button, the shop event button and the friend-battle banner. On
 * the first entry only, it also routes every menu button to one click handler. OnUpdate then keeps
 * the login button and the shop event countdown in step with account state and server time, and
 * calls SetCashShopEvent again when the event type changes or the countdown ends. Coroutines poll
 * the online friend count and wait for the next scheduled shop event. OnEnable and OnDisable
 * attach and detach the interstitial ad callbacks as a pair.
 */
using UnityEngine;
using System.Collections;
using System;

public class PanelMainMenu : UIPopupPanel
{

    public Animation AniUnlockChallenge;
    public GameObject goUnlockChallenge;

    public GameObject goFreePack;

    public GameObject btnShopEvent;
    public GameObject m_BGNormal;
    public GameObject m_BGSpecial;

    public UILabel m_LabelShopEventTime;
    public UILabel m_LabelShopEventType;
    public UILabel m_LabelShopEventTitle;
    public UISprite m_UiSpriteShopEvent;

    public GameObject m_EffectFire;
    public GameObject m_EffectLight;
    public GameObject goOneOnOneBlink;
    public GameObject goLoginGift;
    public GameObject goLoginNoReward;
    public UILabel labelRewardChip;
    public UILabel labelNewsfeedCountBadge;

    public GameObject btnOneOnOne;
    public GameObject m_btnTrickShot;

    public GameObject btnTournament;
    public GameObject btnMiniGame;
    public GameObject btnPlayWithFriends;
    public GameObject btnWeeklyChallenge;
    public GameObject btnFacebookLogin;
    public GameObject btnOffLine;
    public GameObject btnNewsfeed;
    public GameObject btnAppStrore;
    public GameObject btnGooglePlay;

    public GameObject btnQuickFire;
    public GameObject btnWebSite;

    public GameObject goVsBadge;
    public GameObject goChallengeBadge;
    public GameObject goTournamentBadge;
    public GameObject goMinigameBadge;
    public GameObject goWithFriendsBadge;
    public GameObject m_TrickShotBadge;

    public UILabel labelVsBadge;
    public UILabel labelChallengeBadge;
    public UILabel labelTournamentBadge;
    public UILabel labelMinigameBadge;
    public UILabel labelWithFriendsBadge;
    public UILabel m_labelTrickShotBadge;

    public UILabel m_labelFriendBattleMsg;
    public GameObject m_FriendWifiImage;
    
    public GameObject m_SlotMachineImg;
    public GameObject m_BgWithFriends;
    public GameObject m_btnWithFriendClose;
    
    public PanelMainMenuTutorial panelMainMenuTutorial;

    System.TimeSpan m_lastSeasonEndRemainTime;
    /// <summary>
    /// Server time at which the NextShopEventTime coroutine asks for new shop event info.
    /// SetCashShopEvent sets it when no event is live but a next one is scheduled.
    /// </summary>
    private DateTime m_NextShopEventTime;
    /// <summary>
    /// True only while the shop event countdown label is live. SetCashShopEvent clears it first and
    /// sets it again for a live event. UpdateEventTime clears it at zero, so the expiry request is
    /// sent once.
    /// </summary>
    private bool m_bIsUpdateEventTime = false;
    /// <summary>
    /// Whether the login button is meant to be shown. While the trick shot flag is on and this is
    /// true, SetCashShopEvent hides the shop event and free pack buttons instead of building them.
    /// </summary>
    private bool m_FacebookView = false;
    private bool m_bIsUpdateEventMapTime = false;

    public delegate void SelectGameMode( CommonDefine.GameMode gameMode );

    /// <summary>
    /// Set only through SelectGameModeDelegate. While it is null, Select does nothing.
    /// </summary>
    private SelectGameMode m_selectGameMode = null;

    private enum WatchVideoType
    {
        Chip,
        Item,
    }

    /// <summary>
    /// Event type that SetCashShopEvent last applied. OnUpdate compares it with ShopUI's current
    /// type to decide between a full rebuild and a countdown tick. It starts as Max, which
    /// SetShopEventButtonVisible treats as no event.
    /// </summary>
    private CommonDefine.ProductType m_CurrShopEventType = CommonDefine.ProductType.Max;

    private static Vector3 vtCharPos = new Vector3( -0.3f, -0.45f, 0.0f );
    private static Vector3 vtCharScale = new Vector3( 0.5f, 0.5f, 0.5f );
    private static Vector3 vtCharEuler = new Vector3( 0.0f, 180.0f, 0.0f );

    /// <summary>
    /// Challenge play count at the moment the last interstitial was requested here. Zero means none
    /// yet, so the spacing rule in IsRequestInterstitialsAd is skipped.
    /// </summary>
    private int m_lastAdPlayCount = 0;
    private bool m_bDestroy3DPlayer = true;
    private bool m_isFirstCall = true;
    /// <summary>
    /// Cache filled lazily by GetPanelRank.
    /// </summary>
    private PanelRank m_panelRank = null;

    void Start()
    {

    }

    /// <summary>
    /// Called on every entry to the panel. isFirstCall gates the one-time setup. Everything else
    /// re-derives the visible state from the managers each time.
    /// </summary>
    protected override void OnIn(bool isFirstCall)
    {
        m_bDestroy3DPlayer = true;
		m_isFirstCall = isFirstCall;
        SetMenuBadge();

        // Button routing and newsfeed setup happen once. Each onClick assignment replaces the
        // previous handler rather than adding to it.
        if (isFirstCall == true)
        {
            GameNewsfeed.Instance.Init();
            UIEventListener.Get(btnOneOnOne).onClick = OnClickFunction;
            UIEventListener.Get(btnTournament).onClick = OnClickFunction;
            UIEventListener.Get(btnMiniGame).onClick = OnClickFunction;
            UIEventListener.Get(btnPlayWithFriends).onClick = OnClickFunction;
            UIEventListener.Get(btnWeeklyChallenge).onClick = OnClickFunction;
            UIEventListener.Get(btnFacebookLogin).onClick = OnClickFunction;
            UIEventListener.Get(btnOffLine).onClick = OnClickFunction;
            UIEventListener.Get(btnNewsfeed).onClick = OnClickFunction;
            UIEventListener.Get(btnShopEvent).onClick = OnClickFunction;
            UIEventListener.Get(btnAppStrore).onClick = OnClickFunction;
            UIEventListener.Get(btnGooglePlay).onClick = OnClickFunction;

            // The trick shot and friend-close buttons are optional in the layout, so they are
            // null-checked, unlike the buttons above.
            if( null != m_btnTrickShot )
            {
                UIEventListener.Get(m_btnTrickShot).onClick = OnClickFunction;
            }

            if( null != m_btnWithFriendClose )
            {
                UIEventListener.Get(m_btnWithFriendClose).onClick = OnClickFunction;
            }

            // Starts ad caching only if it is neither running nor finished.
            if( false == GlobalManager.IsCashingStart && false == GlobalManager.IsCashed )
            {
				AdManager.Instance.OnCashStart();
            }

            btnNewsfeed.SetActive(false);
        }

        // This runs after the first-call hide above. The newsfeed button therefore ends up shown
        // only when there are news items, and the count badge only when there are unread ones.
        UpdateNewsfeedCountBage();

        // Resets to the default state (challenge button shown, unlock overlay hidden) before the
        // tutorial branch below may swap them.
        btnWeeklyChallenge.SetActive(true);
		if(null != goUnlockChallenge)
		{
			goUnlockChallenge.SetActive(false);
		}
        // Old tutorial: the one-on-one button blinks while ConnectCount is at most 3, so a third
        // connection blinks and a fourth does not. New tutorial: for new installers, a locked
        // challenge shows the overlay in place of the button, and the tutorial flag plays the
        // unlock animation first.
        if (!ABTestManager.Instance.GetTutorialNewVersion)
        {
            goOneOnOneBlink.SetActive((AccountManager.Instance.ConnectCount <= 3));
        }
        else
        {
            goOneOnOneBlink.SetActive(false);
            
            if(AccountManager.Instance.IsNewInstaller)
            {
                if(WeeklyChallengeUI._LockChallenge)
    			{
    				if(null != goUnlockChallenge)
    				{
    					goUnlockChallenge.SetActive(true);
    				}
    				btnWeeklyChallenge.SetActive(false);
    			}
    			else if(WeeklyChallengeUI._OpenTutorialChallenge)
    			{
    				if(null != goUnlockChallenge)
    				{
    					goUnlockChallenge.SetActive(true);
    				}
    				btnWeeklyChallenge.SetActive(false);
    
    				AniUnlockChallenge.Play();
    				// The clip length sets both the Invoke delay and the touch block. Input comes
    				// back at the moment InvokeUnlockChallenge restores the button.
    				float aniTime = AniUnlockChallenge.clip.length;
    				Invoke("InvokeUnlockChallenge",aniTime);
    				
    				UIPopupPanelManager.Instance.OpenTouchDefence(aniTime);
    			}
            }
        }

        panelMainMenuTutorial.Play();

        PlayWithFriend();

        // A logged-in account never sees the login button. Otherwise the quick fire and website
        // buttons are hidden and m_FacebookView is chosen. SetCashShopEvent may still force it to
        // true later.
        if (AccountManager.Instance.IsFacebookLogin)
        {
            m_FacebookView = false;
            btnFacebookLogin.SetActive(m_FacebookView);
        }
        else
        {
            if( null != btnQuickFire )
            {
                btnQuickFire.SetActive(false);
            }

            if( null != btnWebSite )
            {
                btnWebSite.SetActive(false);
            }

            if( ABTestManager.Instance.GetTrickshotEnable )
            {
                // Random.Range(0, 100) returns 0 to 99, so values 0 to 29 (30 of the 100) show the
                // button, roughly a 30% chance per entry.
                m_FacebookView = UnityEngine.Random.Range(0, 100) < 30;
            }
            else
            {
                m_FacebookView = true;
            }

            btnFacebookLogin.SetActive(m_FacebookView);

            // The gift and no-reward images are mutually exclusive. If no reward info is found,
            // the label shows 0 chips.
            bool bReward = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
            goLoginGift.SetActive(bReward);
            goLoginNoReward.SetActive(!bReward);

            if (bReward == true)
            {
                AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
				int rewardCost = (info != null) ? info.rewardCost : 0;

                labelRewardChip.text = Localization.Get("FacebookLoginAd_Chip", rewardCost);
            }
        }

        // The ack stores the bowling rush counters into PanelMiniGamesMenu's statics and refreshes
        // the minigame badge.
        if( ABTestManager.Instance.GetBowlingRushEnable )
        {
            BKNetwork.Instance.RequestBowlingRushInfoAck = RequestBowlingRushGameInfoAck;
            BKNetwork.Instance.RequestBowlingRushGameInfoReq();
        }

        // This must run after m_FacebookView is decided, because SetCashShopEvent reads it to
        // choose between the login and shop buttons.
        SetCashShopEvent();

        // Delayed by one second. PlayNewsfeed returns early if the panel has become inactive by
        // then.
        Invoke("PlayNewsfeed", 1.0f);

        StopCoroutine(FriendCheckCouroutine());
        StartCoroutine(FriendCheckCouroutine());
    }

    /// <summary>
    /// Polls the online friend count once per second for as long as it runs. The label changes only
    /// when the count differs from the last poll, choosing the default, singular or plural text.
    /// The wifi image changes only on a switch between zero and nonzero friends.
    /// </summary>
    System.Collections.IEnumerator FriendCheckCouroutine()
    {
        if (m_labelFriendBattleMsg == null)
        {
            yield break;
        }

        // prev_FriendCount starts at 0 to match the default text set below, so a first poll of 0
        // friends changes nothing.
        int friend_count = 0;
        int prev_FriendCount = 0;

        bool prev_wifiActive = false;
        bool wifiActive = false;

        m_labelFriendBattleMsg.text = Localization.Get("MainMenu_Challenge your Friends");
        if (m_FriendWifiImage != null) m_FriendWifiImage.SetActive(false);

        while (true)
        {
            friend_count = FriendManager.Instance.GetOnlineFriendCount();

            if (friend_count != prev_FriendCount)
            {
                if (friend_count == 0)
                {
                    m_labelFriendBattleMsg.text = Localization.Get("MainMenu_Challenge your Friends");
                }
                else if (friend_count == 1)
                {
                    m_labelFriendBattleMsg.text = Localization.Get("FriendBattle_OnlineCountMsg_1", friend_count);
                }
                else
                {
                    m_labelFriendBattleMsg.text = Localization.Get("FriendBattle_OnlineCountMsg", friend_count);
                }

                wifiActive = friend_count > 0;

                if (m_FriendWifiImage != null && prev_wifiActive != wifiActive)
                {
                    prev_wifiActive = wifiActive;

                    m_FriendWifiImage.SetActive(prev_wifiActive);
                }

                prev_FriendCount = friend_count;
            }

            yield return new WaitForSeconds(1.0f);
        }
    }

	/// <summary>
	/// Fires once the unlock animation ends. Clearing the tutorial flag stops the next OnIn from
	/// replaying the animation.
	/// </summary>
	void InvokeUnlockChallenge()
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();
		WeeklyChallengeUI._OpenTutorialChallenge = false;

		if(null != goUnlockChallenge)
		{
			goUnlockChallenge.SetActive(false);
		}
		btnWeeklyChallenge.SetActive(true);

		PopupUI.Instance.OpenUnlockCongratulations(CommonDefine.UnLockTypes.Challenge);
	}

	/// <summary>
	/// Runs one second after OnIn. The unread count is requested only while the weekly challenge UI
	/// is closed.
	/// </summary>
	private void PlayNewsfeed()
	{
		if(!_activeSelf) return;
        
		bool bPlayUrgentBoard = false;

		if(WeeklyChallengeUI.Instance.IsOpen == false)
		{
            GameNewsfeed.Instance.GetUnreadMessagesCount();
		}
		
		if(bPlayUrgentBoard)
		{
            GameNewsfeed.Instance.ShowUrgentBoard();
			AdManager.Instance.AdViewOverFirtstLoginChartboost = false;
		}
		else if(IsRequestInterstitialsAd())
		{
			// The play count is saved before the ad count is incremented. IsRequestInterstitialsAd
			// uses it to space out later requests.
			m_lastAdPlayCount = AccountManager.Instance.ChallengeModePlayCount;
			AccountManager.Instance.AddChallengeModeInterstitialsAd();
			AdManager.Instance.mopubRequestInterstitialAd();
		}
	}

	/// <summary>
	/// A chain of gates, each returning false as soon as it fails: option on, enough connections,
	/// not ad-free, under the per-login cap, enough plays, spacing since the last ad, challenge UI
	/// closed, and coming back from a result phase.
	/// </summary>
	bool IsRequestInterstitialsAd()
	{
        if (!OptionManager.Instance.IsViewInterstitialAD)
            return false;

        if (AccountManager.Instance.ConnectCount < AdManager.Instance.AdViewOverFirstLoginCnt_WC)
            return false;
        
		if(AccountManager.Instance.IsADFree)
		{
			return false;
		}
		
		if(AccountManager.Instance.ChallengeModeInterstitialsAdCount >= AdManager.Instance.MaxAdViewCntForOnceLogin_WC)
		{
			return false;
		}

		if(AccountManager.Instance.ChallengeModePlayCount < AdManager.Instance.AdViewOverPlayCntForOnceLogin_WC)
		{
			return false;
		}

		// Spacing rule. If AdViewOverPlayCntAfterLastAdView_WC is 3 and the last ad was requested
		// at play count 5, the next request needs a play count of at least 8.
		if(m_lastAdPlayCount > 0)
		{
			if(AccountManager.Instance.ChallengeModePlayCount < (m_lastAdPlayCount + AdManager.Instance.AdViewOverPlayCntAfterLastAdView_WC))
			{
				return false;
			}
		}

		if(WeeklyChallengeUI.Instance.IsOpen)
		{
			return false;
		}

        // Don't request interstitial when result screen dismiss not finished
        if (PhaseManager.Instance.LastPhase != CommonDefine.Phase.SingleGameResult &&
            PhaseManager.Instance.LastPhase != CommonDefine.Phase.SagaResult)
        {
            return false;
        }

        return true;
	}

	private void ReceivedAd(string msg)
	{
		if(_activeSelf == false)
		{
			return;
		}
	}

	private void ReceivedAdFailed(string msg, string msg2)
	{
	}
	
	/// <summary>
	/// Restarts ad caching after an interstitial is dismissed, so the next one can load.
	/// </summary>
	private void CloseAdAck(string msg)
	{
		AdManager.Instance.OnCashStart ();
	}

	private void ShownAdAck(string msg)
	{
	}
	
	/// <summary>
	/// Reports the click as a "clicked" interstitial event through GameGoliath.
	/// </summary>
	private void ClickedAdAck(string msg)
	{
		GameGoliath.Instance.EventInterstitial ("clicked", string.Empty);
	}

	/// <summary>
	/// Checks every 30 seconds until server time reaches m_NextShopEventTime. It then blocks
	/// touches for up to 10 seconds and requests event info. CashShopEventInfoAck lifts the block
	/// and rebuilds the button.
	/// </summary>
	IEnumerator NextShopEventTime()
	{
		while ((BKNetwork.Instance.ServerTime - m_NextShopEventTime).TotalSeconds < 0)
		{
			yield return new WaitForSeconds (30.0f);
		}

        UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
        BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);
	}

	/// <summary>
	/// Subscriptions here are removed one for one in OnDisable, so the handlers are not doubled
	/// across enable cycles.
	/// </summary>
	void OnEnable()
	{
        // This assignment replaces any delegate already set. OnDisable sets it back to null.
        AdManager.OnUpdateNewsfeedCountBageDelegate = UpdateNewsfeedCountBage;     
        MoPubManager.OnInterstitialLoadedEvent += ReceivedAd;
        MoPubManager.OnInterstitialFailedEvent += ReceivedAdFailed;
        MoPubManager.OnInterstitialShownEvent += ShownAdAck;
        MoPubManager.OnInterstitialDismissedEvent += CloseAdAck;
        MoPubManager.OnInterstitialClickedEvent += ClickedAdAck;
	}

	void OnDisable()
	{
        AdManager.OnUpdateNewsfeedCountBageDelegate = null;        
        MoPubManager.OnInterstitialLoadedEvent -= ReceivedAd;
        MoPubManager.OnInterstitialFailedEvent -= ReceivedAdFailed;
        MoPubManager.OnInterstitialShownEvent -= ShownAdAck;
        MoPubManager.OnInterstitialDismissedEvent -= CloseAdAck;
        MoPubManager.OnInterstitialClickedEvent -= ClickedAdAck;

		// Cancelling the unlock leaves _OpenTutorialChallenge set, so the next OnIn for a new
		// installer plays the unlock animation again.
		if(IsInvoking("InvokeUnlockChallenge"))
		{
			CancelInvoke("InvokeUnlockChallenge");
		}

        if (null != panelMainMenuTutorial)
        {
            panelMainMenuTutorial.Stop();
        }
	}

	/// <summary>
	/// Shared completion for the event info requests from NextShopEventTime and UpdateEventTime. It
	/// lifts the touch block, then rebuilds the shop event UI from the fresh data.
	/// </summary>
	void CashShopEventInfoAck()
	{
        PopupUI.Instance.CloseTouchDefence();
        

		SetCashShopEvent ();
	}
    /// <summary>
    /// Each menu badge state is an int. 0 hides the badge, 2 labels it HOT, and any other nonzero
    /// value labels it NEW.
    /// </summary>
    void SetMenuBadge()
    {
        string badgeStateHOT = "HOT";
        string badgeStateNEW = "NEW";
        int vsBadgeState = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.Match);
        int tnBadgeState = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.Tournament);
        int mgBadgeState = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.MiniGame);
        int fpBadgeState = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.FriendBattle);
        int tsBadgeState = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.TrickShotGame);

        // The minigame state is clamped to 0 or 1. It therefore never reaches 2, and its label can
        // only read NEW.
        if (ABTestManager.Instance.GetBowlingRushEnable && mgBadgeState > 0)
        {
            mgBadgeState = 1;
        }
        else
        {
            mgBadgeState = 0;
        }

        goVsBadge.SetActive((vsBadgeState != 0) ? true : false);
        goTournamentBadge.SetActive((tnBadgeState != 0) ? true : false);
        goMinigameBadge.SetActive((mgBadgeState != 0) ? true : false);
        goWithFriendsBadge.SetActive((fpBadgeState != 0) ? true : false);

        int chBadgeState = 0;
        // Without the challenge reward flag, chBadgeState stays 0, so the challenge badge is
        // hidden and its label reads NEW.
        if (ABTestManager.Instance.GetChallengeNewRewardEnable)
        {
            chBadgeState = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.WeeklyChallenge);
            if (null != goChallengeBadge)
            {
                goChallengeBadge.SetActive((chBadgeState != 0) ? true : false);
            }
        }
        else
        {
            if(null != goChallengeBadge)
            {
                goChallengeBadge.SetActive(false);
            }
        }
        
        if( null != m_TrickShotBadge )
        {
            m_TrickShotBadge.SetActive((tsBadgeState != 0 && ABTestManager.Instance.GetTrickshotEnable) ? true : false);
        }

        labelVsBadge.text = (vsBadgeState == 2) ? badgeStateHOT : badgeStateNEW;
        labelChallengeBadge.text = (chBadgeState == 2) ? badgeStateHOT : badgeStateNEW;
        labelTournamentBadge.text = (tnBadgeState == 2) ? badgeStateHOT : badgeStateNEW;
        labelMinigameBadge.text = (mgBadgeState == 2) ? badgeStateHOT : badgeStateNEW;
        labelWithFriendsBadge.text = (fpBadgeState == 2) ? badgeStateHOT : badgeStateNEW;

        if(null != m_labelTrickShotBadge)
        {
            m_labelTrickShotBadge.text = (tsBadgeState == 2) ? badgeStateHOT : badgeStateNEW;
        }
    }

	/// <summary>
	/// Rebuilds the shop event button, countdown, title and icon, then settles the priority between
	/// the login, shop event and free pack buttons. The early return skips everything below it,
	/// including the m_CurrShopEventType update.
	/// </summary>
	public void SetCashShopEvent()
	{
		m_bIsUpdateEventTime = false ;
        bool tricleShotEnable = ABTestManager.Instance.GetTrickshotEnable;

        if(tricleShotEnable && m_FacebookView)
        {
            btnShopEvent.SetActive(!m_FacebookView);
            if(null != goFreePack)
            {
                goFreePack.SetActive(!m_FacebookView);
            }
            return;
        }
		else if (ShopUI.Instance.IsCashShopEventData())
        {
			if(ShopUI.Instance.bIsEvent)
			{
                SetShopEventButtonVisible();

				// If a day or more remains, the label shows days and hours: 1 day 5 hours gives
				// (1, 5). Otherwise it shows whole total hours, minutes and seconds: 5h30m10s
				// gives (5, 30, 10).
				TimeSpan timeSpan = ShopUI.Instance.EndShopEventTime - BKNetwork.Instance.ServerTime;
    			if(timeSpan.TotalDays >= 1)
    			{
    				m_LabelShopEventTime.text = Localization.Get("PanelMainMenu_Time1", timeSpan.Days, timeSpan.Hours);
    			}
    			else
    			{
    				m_LabelShopEventTime.text = Localization.Get("PanelShop2X_RemainTime", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
    			}
				// Random.Range with int bounds excludes the maximum, so the key suffix is 0, 1 or
				// 2.
				m_LabelShopEventTitle.text = Localization.Get("PanelMainMenu_ShopEvent_Title" + UnityEngine.Random.Range(0, 3));

				m_bIsUpdateEventTime = true;

				string eventName = string.Empty;
				string eventType = string.Empty;

				// Picks the localized name and sprite for the event type. Types not listed keep
				// empty strings.
				switch (ShopUI.Instance.CurEventType)
				{
				case CommonDefine.ProductType.Chip:
					eventName = Localization.Get ("PanelShop2X_Chip");
					eventType = "Chip";
					break;
				case CommonDefine.ProductType.Cash:
					eventName = Localization.Get("PanelShop2X_Cash");
					eventType = "CashBig";
					break;
				case CommonDefine.ProductType.Ticket:
					eventName = Localization.Get ("PanelShop2X_Ticket");
					eventType = "Ticket";
					break;
				case CommonDefine.ProductType.Diamond:
					eventName = Localization.Get ("PanelShop2X_Diamond");
					eventType = "DiamondIcon";
					break;
				case CommonDefine.ProductType.Stamina:
					eventName = Localization.Get ("PanelShop2X_Stamina");
					eventType = "HeartIcon";
					break;
				case CommonDefine.ProductType.InGameItem:
					eventName = Localization.Get("PanelShop2X_Item");
					eventType = "IconPowers";
					break;
				case CommonDefine.ProductType.Special:
				case CommonDefine.ProductType.DailyNonPUItem:
					eventName = Localization.Get("PanelShop_SpecialPack");
					eventType = "BoxReward";
					break;
				}
				m_LabelShopEventType.text = eventName;
				
				if(tricleShotEnable)
                {
                    if (m_UiSpriteShopEvent != null) m_UiSpriteShopEvent.spriteName = eventType;
                }
                else
                {
                    if (ShopUI.Instance.CurEventType != CommonDefine.ProductType.Special &&
                                ShopUI.Instance.CurEventType != CommonDefine.ProductType.DailyNonPUItem)
                    {
                        // 일반 상품 진행 중
                        if (m_UiSpriteShopEvent != null) m_UiSpriteShopEvent.spriteName = eventType;
                        if (m_BGNormal != null) m_BGNormal.SetActive(true);
                        if (m_BGSpecial != null) m_BGSpecial.SetActive(false);
                    }
                    else
                    {
                        // 스페셜 상품 진행 중
                        if (m_BGNormal != null) m_BGNormal.SetActive(false);
                        if (m_BGSpecial != null) m_BGSpecial.SetActive(true);
                    }
                }
			}
			else
			{
				btnShopEvent.SetActive(false);
				
				// DateTime.MaxValue means no next event is scheduled. The wait coroutine starts
				// only when the object is active, because Unity cannot start a coroutine on an
				// inactive GameObject.
				if(DateTime.MaxValue != ShopUI.Instance.NextShopEventTime)
				{
					m_NextShopEventTime = ShopUI.Instance.NextShopEventTime;
					
					if(gameObject.activeSelf)
					{
						StopCoroutine (NextShopEventTime());
						StartCoroutine (NextShopEventTime());
					}
				}
			}
		}
		else
		{
			btnShopEvent.SetActive(false);
		}

        // When the trick shot flag is on and no shop event ended up visible, a logged-out player
        // gets the login button in that slot.
        if(tricleShotEnable && !btnShopEvent.activeSelf && !AccountManager.Instance.IsFacebookLogin)
        {
            m_FacebookView = true;
            btnFacebookLogin.SetActive(true);
        }

		m_CurrShopEventType = ShopUI.Instance.CurEventType;

        // Final priority. Accounts with ConnectCount up to LoginBtnCount see only the login
        // button. Otherwise an available free pack replaces the shop event button. In every other
        // case the free pack is hidden.
        if(!AccountManager.Instance.IsFacebookLogin && 
            AccountManager.Instance.ConnectCount <= ShardConfigInfo.Instance.LoginBtnCount)
        {
            m_FacebookView = true;
            btnFacebookLogin.SetActive(m_FacebookView);
            btnShopEvent.SetActive(false);
            if(null != goFreePack)
            {
                goFreePack.SetActive(false);
            }
        }
        else if (AccountManager.Instance.CanRecvFreePackReward())
        {
            if(null != goFreePack)
            {
                goFreePack.SetActive(true);
            }
            btnShopEvent.SetActive(false);
        }
        else
        {
            if(null != goFreePack)
            {
                goFreePack.SetActive(false);
            }
        }
	}
    
    /// <summary>
    /// Matches the with-friends background to whether a friend game is pending, and passes the same
    /// refresh to the rank panel when one is found.
    /// </summary>
    public void PlayWithFriend()
    {
        if( null != m_BgWithFriends )
        {
            if( GameManager.Instance.IsWithFriendGame() )
            {
                m_BgWithFriends.SetActive( true );
            }
            else
            {
                m_BgWithFriends.SetActive( false );
            }
        }
        
        PanelRank rankPanel = GetPanelRank();
        if( null != rankPanel )
        {
            rankPanel.PlayWithFriend();
        }
    }

	/// <summary>
	/// Runs each frame. On the first frame after login with the button showing, it clears
	/// m_FacebookView. Under the trick shot flag, it also rebuilds the shop event so the event can
	/// take the freed slot.
	/// </summary>
	protected override void OnUpdate()
	{
		if(AccountManager.Instance.IsFacebookLogin)
		{
            if( m_FacebookView )
            {
                m_FacebookView = false;

                if( ABTestManager.Instance.GetTrickshotEnable )
                {
                    SetCashShopEvent();
                }
            }

            btnFacebookLogin.SetActive(m_FacebookView);
		}

        // While the shop button is visible, a changed event type triggers a full rebuild.
        // Otherwise only the countdown text is refreshed.
        if( null != btnShopEvent && btnShopEvent.activeSelf )
        {
            if( m_CurrShopEventType != ShopUI.Instance.CurEventType )
            {
                SetCashShopEvent();
            }
            else
            {
                UpdateEventTime();
            }
        }
	}

	/// <summary>
	/// Same day-or-less formatting as SetCashShopEvent. At zero, it shows 0:0:0 and sends one info
	/// request. The ack calls SetCashShopEvent again, which turns the countdown back on if an event
	/// is still live.
	/// </summary>
	private void UpdateEventTime()
	{
        if (m_bIsUpdateEventTime)
        {
            TimeSpan timeSpan = ShopUI.Instance.EndShopEventTime - BKNetwork.Instance.ServerTime;
            if(timeSpan.TotalSeconds > 0)
            {
                if (timeSpan.TotalDays >= 1)
                {
                    m_LabelShopEventTime.text = Localization.Get("PanelMainMenu_Time1", timeSpan.Days, timeSpan.Hours);
                }
                else
                {
                    m_LabelShopEventTime.text = Localization.Get("PanelShop2X_RemainTime", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
                }
            }
            else
            {
                m_LabelShopEventTime.text = Localization.Get("PanelShop2X_RemainTime", 0, 0, 0);

                // 이벤트 확장 요청
                UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
                BKNetwork.Instance.CashShopEventInfoReq(CashShopEventInfoAck);

                m_bIsUpdateEventTime = false ;
            }
        }
	}

    /// <summary>
    /// Decides only whether the shop event button shows. For IsDeliberate accounts it walks
    /// ShopUI's events for one worth showing.
    /// </summary>
    private void SetShopEventButtonVisible()
    {
        if (btnShopEvent == null)
            return;

        bool eventAlive = true;
        
        if(AccountManager.Instance.IsDeliberate)
        {
            CommonDefine.ProductType nextEventType = ShopUI.Instance.CurEventType;
            CommonDefine.ProductType refEvent = nextEventType;

            int escape = 0;
            int packageID = 0;
            do 
            {
                eventAlive = true;

                // Chip and ticket events are rejected. Special and daily packages are rejected if
                // sold out (and then deleted from ShopUI's events) or if every package item is a
                // chip or ticket. Missing package info or an empty item list leaves the event
                // accepted.
                if (nextEventType == CommonDefine.ProductType.Chip || nextEventType == CommonDefine.ProductType.Ticket)
                {
                    // 칩이나 티켓은 짝퉁을 보여주지 않음
                    eventAlive = false;
                }
                else if (nextEventType == CommonDefine.ProductType.Special ||
                    nextEventType == CommonDefine.ProductType.DailyNonPUItem)
                {
                    packageID = ShopUI.Instance.CurProductID;
                    if(ShopManager.Instance.IsSoldOut(packageID))
                    {
                        // 다 판 물건
                        eventAlive = false;

                        ShopUI.Instance.DeleteEvent(packageID);
                    }
                    else
                    {
                        CashShopInfo cashShopItem = ShopInfoManager.Instance.GetCashShopInfo(packageID);

                        if(cashShopItem != null)
                        {
                            PackageItemInfo[] items = ShopInfoManager.Instance.GetPackageItemInfos(cashShopItem.packageItemID);

                            if (items != null && items.Length > 0)
                            {
                                eventAlive = false;

                                for (int i = 0; i < items.Length; i++)
                                {
                                    if (items[i].packageItemType != CommonDefine.PackageItemType.Chip &&
                                        items[i].packageItemType != CommonDefine.PackageItemType.Ticket)
                                    {
                                        eventAlive = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (!eventAlive)
                {
                    // Search next event
                    nextEventType = ShopUI.Instance.NextEventType();
                }

                escape++;

            } while (!eventAlive && nextEventType != CommonDefine.ProductType.Max && refEvent != nextEventType && escape < 14);
        }

        // Max means there is no current event, so the button is hidden whatever the loop above
        // found.
        if (ShopUI.Instance.CurEventType == CommonDefine.ProductType.Max)
            eventAlive = false;

        btnShopEvent.SetActive(eventAlive);
    }

	private void Select( CommonDefine.GameMode mode )
	{
        if( null != m_selectGameMode  )
		{
			m_selectGameMode( mode );
		}
	}
	
	/// <summary>
	/// Called from OnIn and, while the panel is enabled, through AdManager's delegate. The badge
	/// container is the label's parent, hidden at zero unread.
	/// </summary>
	private void UpdateNewsfeedCountBage()
	{
		uint unreadCount= AdManager.Instance.NewsfeedCountBage;
		
		labelNewsfeedCountBadge.transform.parent.gameObject.SetActive(unreadCount != 0);
        btnNewsfeed.SetActive(GameNewsfeed.Instance.TotalNews > 0);

		labelNewsfeedCountBadge.text = unreadCount.ToString();
	}

	/// <summary>
	/// If the age check passes right away, the panel switches to minigame mode at once. OkCheckAge,
	/// handed to the check as its callback, performs the same two steps.
	/// </summary>
	void ShowMinigamePhase()
	{
        if( PhaseManager.Instance._CheckAge.CheckAdultUser(OkCheckAge) == true )
        {
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
		    PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
        }
	}

    /// <summary>
    /// Only a successful ack updates the bowling rush statics and refreshes the badge component on
    /// the minigame badge's parent. A failure leaves the previous values in place.
    /// </summary>
    void RequestBowlingRushGameInfoAck( bool bResult, DateTime dtRefreshPlayTime, short i16RemainPlayCnt, short i16RemainViewADCnt )
    {
        if (bResult)
        {
            PanelMiniGamesMenu._BowlingRushRefreshPlayTime = dtRefreshPlayTime;
            PanelMiniGamesMenu._BowlingRushRemainPlayCnt = i16RemainPlayCnt;
            PanelMiniGamesMenu._BowlingRushRemainViewADCnt = i16RemainViewADCnt;

            PanelMinigameBadge minigameBadge = goMinigameBadge.transform.parent.GetComponent<PanelMinigameBadge>();
            minigameBadge.UpdateData();

        }
    }

    void OkCheckAge()
    {
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
        PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
    }
    /// <summary>
    /// Shared handler for every menu button. The clicked object is compared with each field in
    /// turn, and the first match acts.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        if (go == btnOneOnOne)
        {
            // A pending friend game turns the one-on-one entry into PlayWithFriends mode. The
            // stage select state is the same either way.
            if (GameManager.Instance.IsWithFriendGame())
            {
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
            }
            else
            {
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
            }
            PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
        }
        else if( go == m_btnTrickShot )
        {
            // Trick shot needs the "Hurdle" asset downloaded and the trick shot A/B flag on. The
            // info load comes before the phase change into stage select.
            if( false == DownloadAssetManager.Instance.IsAsset("Hurdle") )
            {
                PopupUI.Instance.OpenNotice( Localization.Get("PanelJackpotKing_StageDownload_Title"), Localization.Get("PanelJackpotKing_StageDownload_Msg") );
            }
            else
            {
                if( false == ABTestManager.Instance.GetTrickshotEnable )
                {
                    PopupUI.Instance.OpenNotice( Localization.Get("PopupFail_OffLine_Title"), Localization.Get("PopupFail_Tournament_Desc") );
                    return;
                }

                if( GameManager.Instance.IsWithFriendGame() )
                {
                    GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.TrickShotPlayWithFriends);
                }
                else
                {
                    GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.TrickShot);
                }

                TrickShotInfoManager.Instance.Load();

                PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect_TrickShot);
            }
        }
        else if( go == m_btnWithFriendClose )
        {
            // Cancels the pending friend battle, resets the game mode to Invalid and refreshes the
            // rank panel to match.
            if( null != m_BgWithFriends )
            {
                m_BgWithFriends.SetActive( false );
            }

            PlayWithFriendManager.Instance.CancelFriendBattle();

            GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.Invalid );

            PanelRank rankPanel = GetPanelRank();
            if( null != rankPanel )
            {
                rankPanel.PlayWithFriend();
            }
        }
        else if (go == btnMiniGame)
        {
            
            ShowMinigamePhase();
            
        }
        else if (go == btnPlayWithFriends)
        {
            PlayWithFriendsUI.Instance.OpenPlayWithFriends();
        }
        else if (go == btnTournament)
        {
            // The tournament A/B flag chooses between going straight to stage select and opening
            // the tournament popup.
            if (ABTestManager.Instance.GetIsTournament == true)
            {
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Tournament);
                PhaseMainmenu.SetState(PhaseMainmenu.State.TournamentStageSelect);
            }
            else
            {
                PopupUI.Instance.OpenMenuTournament();
            }
        }
        else if (go == btnWeeklyChallenge)
        {
            WeeklyChallengeUI.Instance.ClickOpenWeeklyChallenge();
        }
        else if (go == btnFacebookLogin)
        {
            FacebookManager.Instance.Login(null, true);
        }
        else if (go == btnOffLine)
        {
            PopupUI.Instance.OpenMenuOffLine();
        }
        else if (go == btnNewsfeed)
        {
            GameNewsfeed.Instance.ShowBoard();
        }
        else if (go == btnShopEvent)
        {
            // Opens the shop matching the current event type, mirroring the mapping in
            // SetCashShopEvent. Types not listed do nothing.
            switch (ShopUI.Instance.CurEventType)
            {
            case CommonDefine.ProductType.Chip:
                ShopUI.Instance.OpenChipShop();
                break;
            case CommonDefine.ProductType.Cash:
                ShopUI.Instance.OpenCashShop();
                break;
            case CommonDefine.ProductType.Ticket:
                ShopUI.Instance.OpenTicketShop();
                break;
            case CommonDefine.ProductType.Diamond:
                ShopUI.Instance.OpenDiamondShop();
                break;
            case CommonDefine.ProductType.Stamina:
                ShopUI.Instance.OpenStaminaShop();
                break;
            case CommonDefine.ProductType.InGameItem:
                ShopUI.Instance.OpenPowerShop();
                break;
            case CommonDefine.ProductType.Special:
            case CommonDefine.ProductType.DailyNonPUItem:
                PopupUI.Instance.OpenPopupEvent();
                break;
            }
        }
        else if (go == btnAppStrore || go == btnGooglePlay)
        {
            Application.OpenURL(CommonDefine.store_url);
        }
    }

	/// <summary>
	/// Fills the cache on the first successful lookup. While the prefab or its PanelRank component
	/// is missing, it returns null and tries again on the next call.
	/// </summary>
	public PanelRank GetPanelRank()
	{
		if(null == m_panelRank)
		{
			UIPopupPanel panelMyRank = PrefabManager.Instance.panelMyRank;
			if(null != panelMyRank)
			{
				PanelRank rankObject = panelMyRank.GetComponent<PanelRank>();
				if(null != rankObject)
				{
					m_panelRank = rankObject;
				}
			}
		}

		return m_panelRank;
	}
    
    /// <summary>
    /// Write-only. Select is the only reader of the stored delegate.
    /// </summary>
    public SelectGameMode SelectGameModeDelegate{ set{ m_selectGameMode = value; } }
}
