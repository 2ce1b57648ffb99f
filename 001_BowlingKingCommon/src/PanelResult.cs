/*
 * Runs the result popup shown after a two-player bowling match. OnIn hides every share and ad
 * button, starts the win-chip count, shows the next-game entry-chip multiplier, gives each player
 * to its result sub-panel and schedules the experience label. Once the entry animation has
 * finished, OnUpdate does one pass of setup (back button, chat buttons, ad button, then the
 * Facebook and Twitter share buttons) and on each call checks for players who left or asked for a
 * rematch. Ad and share clicks go through GDPRManager, the Fyber wrapper, Facebook and Twitter,
 * and their callbacks ask BKNetwork for rewards. Event subscriptions are paired: Fyber in
 * OnEnable/OnDisable, Twitter failure events in OnIn/OnOut.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;


public class PanelResult : UIPopupPanel
{
	/// <summary>
	/// 다음게임 에너지에 대한 라벨
	/// </summary>
	public UILabel labelNextEntryChipRate;
	/// <summary>
	/// 다음게임 에너지에 대한 배율이 있는 오브젝트
	/// </summary>
	public GameObject goNextEntryChipRate;
	/// <summary>
	/// 리워드 오브젝트
	/// </summary>
	public GameObject btnAds;
	/// <summary>
	/// 리워드에 대한 메세지 라벨
	/// </summary>
	public UILabel labelWatchVideo;
	/// <summary>
	/// 리워드에 대한 스프라이트
	/// </summary>
	public UISprite spritrWatchVideo;

	public UnityEngine.GameObject btnRematch;
    public GameObject btnFindRegame;
    public GameObject btnLeave;

	/// <summary>
	/// 경험치 획득하는 오브젝트
	/// </summary>
	public GameObject ObjExp;
	/// <summary>
	/// 경험치에 대한 라벨
	/// </summary>
	public UILabel labelExp;

	public UILabel labelWinChip;
	public UILabel labelRematchChip;

	public PanelResultPlayer panelResultPlayerMy;
	public PanelResultPlayer panelResultPlayerRival;
	public PanelResultChip panelResultChip;

	/// <summary>
	/// 페이스북의 인터스티셜을 표시 한 후 리워드 베이스의 리워드 오브젝트
	/// </summary>
	public UnityEngine.GameObject btnFBShareAds;
	/// <summary>
	/// 리워드 중 액수에 있는 칩의 스프라이트
	/// </summary>
	public UnityEngine.GameObject spriteFBShareChipAds;
	/// <summary>
	/// 리워드가 기재되어 라벨
	/// </summary>
	public UILabel labelFBShareRewardAds;
	/// <summary>
	/// 리워드 베이스의 리워드 오브젝트
	/// </summary>
	public UnityEngine.GameObject goFBReward;
	/// <summary>
	/// 트위터의 인터스티셜을 표시 한 후 리워드 베이스의 리워드 오브젝트
	/// </summary>
	public UnityEngine.GameObject btnTWShareAds;
	/// <summary>
	/// 리워드의 액수에 있는 칩의 스프라이트
	/// </summary>
	public UnityEngine.GameObject spriteTWShareChipAds;
	/// <summary>
	/// 리워드가 기재되어 라벨
	/// </summary>
	public UILabel labelTWShareRewardAds;
	/// <summary>
	/// 리워드 베이스의 리워드 오브젝트
	/// </summary>
	public UnityEngine.GameObject goTWReward;


	public UnityEngine.GameObject btnFBShare;
	public UnityEngine.GameObject spriteFBShareCash;
	public UnityEngine.GameObject spriteFBShareChip;
	public UnityEngine.GameObject spriteFBShareTicket;
	public UILabel labelFBShareReward;

	public Animation animFBShare;

	public UnityEngine.GameObject btnTWShare;
	public UnityEngine.GameObject spriteTWShareCash;
	public UnityEngine.GameObject spriteTWShareChip;
	public UnityEngine.GameObject spriteTWShareTicket;
	public UILabel labelTWShareReward;

	public Animation animTWShare;

	/// <summary>
	/// 친구신청 버튼
	/// </summary>
	public UnityEngine.GameObject btnAddFriend;


	/// <summary>
	/// 승리시 승리팝업의 연출
	/// The couplet at Whether the performance on a win
	/// </summary>
	public UnityEngine.AudioClip[] WinAudioclip;

	public Vector3 posVideoShareWin = Vector3.zero;

	public Vector3 posVideoShareLose = Vector3.zero;

	/// <summary>
	/// PIDs of players already handled as out, so OutPlayer runs at most once per player each time
	/// the panel opens; cleared in OnIn.
	/// </summary>
	List<int> m_listOutPlayers = new List<int>();

	/// <summary>
	/// PIDs of players already handled as rematching, so ReMatchPlayer runs at most once per player
	/// each time the panel opens; cleared in OnIn.
	/// </summary>
	List<int> m_listRematchPlayer = new List<int>();

	/// <summary>
	/// Start and end times passed to UIUtility.ChipLabelAnim when the win-chip label is animated in
	/// OnIn.
	/// </summary>
	private const float chipAnimStartTime = 1.42f;
	private const float chipAnimEndTime   = 2.1f;

    /// <summary>
    /// Set in OnIn and cleared by OnUpdate after its one-time setup, so that setup runs once per
    /// opening, and only after the in/out animation stops.
    /// </summary>
    private bool m_bIsInAni;
    /// <summary>
    /// State of the inAnimationName clip, cached in Awake only when that clip exists; UpdateEffect
    /// compares its time against 80% of its length.
    /// </summary>
    private AnimationState m_AnimState;
    /// <summary>
    /// While true and the in/out animation is still playing, OnUpdate calls UpdateEffect; OnIn sets
    /// it only when ABTestManager.IsNewPinLane is on.
    /// </summary>
    private bool m_IsEquipEffect = false;

    /// <summary>
    /// The non-local player found in OnIn, used as the target of the friend invite; if several
    /// players are not mine, the last one in AllPlayers is kept.
    /// </summary>
    private BowlingPlayer m_rivalPlayer;

	/// <summary>
	/// Set in OnIn from the install and play-count rules and reset to false by the first OnUpdate
	/// after the animation.
	/// </summary>
	private	bool m_isShowBanner;
	private bool m_bGoliathShare;
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

	public PanelResult()
		: base()
	{
	}

	/// <summary>
	/// Shared back button from PrefabManager; OnIn hides it and OnUpdate shows it again once the
	/// entry animation ends.
	/// </summary>
	public PanelBtnBack panelBtnBack
	{
		get { return PrefabManager.Instance.panelBtnBack; }
	}

	/// <summary>
	/// 이벤트 설정
	/// Event setting
	/// </summary>
	private void Awake()
	{
		// Every button routes to OnClickFunction, which branches on the sender. These three are
		// registered without a null check, so they must be assigned; the ad buttons below are
		// optional.
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
		UIEventListener.Get(btnAddFriend).onClick = OnClickFunction;

		if(null != btnAds)
		{
			UIEventListener.Get(btnAds).onClick = OnClickFunction;
		}

		if(null != btnFBShareAds)
		{
			UIEventListener.Get(btnFBShareAds).onClick = OnClickFunction;
		}

		if(null != btnTWShareAds)
		{
			UIEventListener.Get(btnTWShareAds).onClick = OnClickFunction;
		}

        // If the object or clip is missing, m_AnimState stays null and UpdateEffect just clears
        // m_IsEquipEffect.
        if (animationObject != null && animationObject.GetClip(inAnimationName) != null)
        {
            m_AnimState = animationObject[inAnimationName];
        }
	}

	private void OnEnable()
	{
		// Removing a newly built delegate in OnDisable still detaches this handler because
		// delegates compare by target and method; the reward center flag is on only while the
		// panel is enabled.
		AdManager.Instance.Fyber.eventBrandEngageResult += new System.Action<string, bool>(OnImpactVideoCompleted);
		AdManager.Instance.Fyber.RewardCenterAvailable = true;
	}

	private void OnDisable()
	{
		AdManager.Instance.Fyber.eventBrandEngageResult -= new System.Action<string, bool>(OnImpactVideoCompleted);
		AdManager.Instance.Fyber.RewardCenterAvailable = false;
		// Also stops the win-chip label coroutine started in OnIn.
		StopAllCoroutines();
	}

	/// <summary>
	/// Fyber result for a rewarded video. A skipped video earns nothing. Otherwise input is blocked
	/// for 7 seconds and the reward is requested: as the next progressive periodic reward when
	/// continuous rewards are on (its callback NotifyPayPeriodicReward closes the block), else as a
	/// plain ad reward.
	/// </summary>
	private void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
	{
		{
			if(!skipped)
			{
				UIPopupPanelManager.Instance.OpenTouchDefence(7f);
				if(RewardCenterManager.Instance.ContinuouslyRewardOn)
				{
					BKNetwork.Instance.PeriodicRewardReq(global::CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, "Game_Result", NotifyPayPeriodicReward);
				}
				else
				{
					BKNetwork.Instance.NotifyADReward(11, "Game_Result");
				}
			}
		}
	}

	protected override void OnIn(bool isFirstCall)
	{
		// All share and ad buttons start hidden; OnUpdate decides which ones to show after the
		// entry animation.
		if(null != btnAds)
		{
			btnAds.SetActive(false);
		}
		btnFBShare.SetActive(false);
		btnTWShare.SetActive(false);

		if(null != btnFBShareAds)
		{
			btnFBShareAds.SetActive(false);
		}
		if(null != btnTWShareAds)
		{
			btnTWShareAds.SetActive(false);
		}
		
		if(null != goFBReward)
		{
			goFBReward.SetActive(false);
		}
		if(null != goTWReward)
		{
			goTWReward.SetActive(false);
		}

		// Lets the reward center start a progressive video from this panel through
		// WatchVideoProgressive.
		RewardCenterManager.Instance.CallbackFunction = WatchVideoProgressive;

		// Removed again in OnOut; OnIn and OnOut must stay paired, or handlers pile up across
		// openings.
		TwitterManager.loginFailedEvent += OnTwitterLoginFailed;
		TwitterManager.requestDidFailEvent += OnTwitterRequestFailed;


		// 승리 챙 라벨 초기화
		// 
		// Initial win chip labels
		StartCoroutine(UIUtility.ChipLabelAnim(labelWinChip, chipAnimStartTime, chipAnimEndTime, 
		                                       BowlingGameSystem.Instance.CurrentGameWinChip, 0L, true));
		
		// The rematch label shows the full next entry chip; the multiplier below is shown only
		// when it is above 1.
		labelRematchChip.text = Localization.Get("Number", BowlingGameSystem.Instance.NextGameEntryChip);

		if (null != goNextEntryChipRate)
		{
			if (0 < BowlingGameSystem.Instance.CurrentGameEntryChip)
			{
				// Integer division: next 2000 over current 1000 gives 2 and shows the multiplier;
				// 1500 over 1000 gives 1 and hides it. The outer check keeps the divisor above
				// zero.
				long nextGameMultipleRate = BowlingGameSystem.Instance.NextGameEntryChip / BowlingGameSystem.Instance.CurrentGameEntryChip;

				if (ABTestManager.Instance.GetSafeCodeRematch9001) 
				{
					// Under this A/B flag, when the player has no chips left or the last game was
					// all-in, GameManager's rate replaces the computed one and the all-in flag is
					// cleared so it applies only once.
					if (0 >= AccountManager.Instance.Chip || GameManager.Instance.IsAllInGame) 
					{
						nextGameMultipleRate = GameManager.Instance.GetEntryChipRate ();
						GameManager.Instance.IsAllInGame = false;
					}
				}

				if (1 < nextGameMultipleRate)
				{
					goNextEntryChipRate.SetActive(true);
					
					labelNextEntryChipRate.text = Localization.Get("PanelResult_NextEntryChip", nextGameMultipleRate);
				}
				else
				{
					goNextEntryChipRate.SetActive(false);
				}
			}
			else
			{
				goNextEntryChipRate.SetActive(false);
			}
		}

		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
		foreach (BowlingPlayer player in players)
		{
			if (player.IsMine)
			{
				panelResultPlayerMy.Play(player);
			}
			else
			{
				panelResultPlayerRival.Play(player);
				m_rivalPlayer = player;
			}
		}

		panelResultChip.Play();

		// Clearing both lists lets UpdatePlayer report outs and rematches afresh for this opening.
		m_listOutPlayers.Clear();

		m_listRematchPlayer.Clear ();

		// Existing players always get the banner flag. New installers get it, under the new
		// tutorial, only after more than one connect and at least one win; otherwise only after
		// three or more games.
		if (AccountManager.Instance.IsNewInstaller)
		{
			if (ABTestManager.Instance.GetTutorialNewVersion)
			{
				if (AccountManager.Instance.ConnectCount > 1 && AccountStatisticsManager.Instance.TotalWinCount >= 1)
				{
					m_isShowBanner = true;
				}
			}
			else
			{
				if (AccountManager.Instance.AllGamePlayCount >= 3)
				{
					m_isShowBanner = true;
				}
			}
		}
		else
		{
			m_isShowBanner = true;
		}

		btnAddFriend.SetActive (false);

		// Cancelling a pending call first keeps a quick reopen from showing the experience label
		// twice; it appears 2.5 seconds after entry.
		if (IsInvoking ("OnPlayResultLevel"))
		{
			CancelInvoke ("OnPlayResultLevel");
		}
		Invoke ("OnPlayResultLevel", 2.5f);

		panelBtnBack.btnBack.gameObject.SetActive (false);

        m_bIsInAni = true;

        if (ABTestManager.Instance.IsNewPinLane)
        {
            m_IsEquipEffect = true;
        }
	}

	private void OnPlayResultLevel()
	{
		ObjExp.SetActive (true);
		// Shows the experience gained, read from ChangedAccountManager.ChangeExp.
		labelExp.text = Localization.Get ("Result_AddExp", ChangedAccountManager.Instance.ChangeExp);
	}

	protected override void OnOut()
	{
		// Only the Twitter failure handlers are removed here; the login-success and request-finish
		// handlers remove themselves in their own callbacks.
		ObjExp.SetActive (false);

		TwitterManager.loginFailedEvent -= OnTwitterLoginFailed;
		TwitterManager.requestDidFailEvent -= OnTwitterRequestFailed;
	}

	protected override void OnUpdate()
	{
		// After the in/out animation, each call hides equip effects and polls players, and the
		// first such call also does the one-time setup below. While the animation plays, only
		// UpdateEffect runs.
		if (false == IsInOrOutAnimationPlaying)
		{
            HideEffect();
			UpdatePlayer();
			if (m_isShowBanner)
			{
				m_isShowBanner = false;
			}

			if(m_bIsInAni)
			{
				if(null != panelBtnBack.btnBack)
				{
					panelBtnBack.btnBack.gameObject.SetActive(true);
				}

				if(null != btnRematch)
				{
					UpdateChat(btnRematch.activeSelf);
				}

				// UpdateAds must run before the share updates, because they pick the ad or plain
				// share variant from btnAds.activeSelf.
				if(ABTestManager.Instance.GetOneOnOneResultAds)
				{
					UpdateAds();
				}
				else
				{
					btnAds.gameObject.SetActive(false);
				}

				UpdateFacebookShare();

				UpdateTwitterShare();

				m_bIsInAni = false;
			}
		}
        else
        {
            if (m_IsEquipEffect == true)
            {
                UpdateEffect();
            }
        }
	}

	private void OnClickFunction(GameObject go)
	{
		if(go == btnAddFriend)
		{
			// Sends the invite and gives PopupUI OnAddFriendRequest to call when the request goes
			// through.
			BKNetwork.Instance.InviteInGameFriendReq(m_rivalPlayer.PID);
			PopupUI.Instance.SetAddFriendRequestDelegate(OnAddFriendRequest);
		}
		else if (go == btnFBShare || go == btnFBShareAds)
		{
			if (AccountManager.Instance.IsFacebookLogin)
			{
				string linkName = string.Empty;
				string description = string.Empty;
				string pictureUrl = string.Empty;

				// A streak above 1 picks the streak text with stage name, last score and streak
				// count; a streak of 0 or 1 uses the normal text without the count.
				int winStreak = AccountStatisticsManager.Instance.CurrentWinStreak;
				if (winStreak > 1)
				{
					linkName = Localization.Get("SNSFeed_LinkName_GameResultWinningStreak");
					description = Localization.Get("SNSFeed_Description_GameResultWinningStreak", StageManager.Instance.CurrentStageInfo.name, BowlingGameSystem.Instance.LastMyScore, winStreak); 
					pictureUrl = Localization.Get("SNSFeed_PictureUrl");
				}
				else
				{
					linkName = Localization.Get("SNSFeed_LinkName_GameResultNormal");
					description = Localization.Get("SNSFeed_Description_GameResultNormal", StageManager.Instance.CurrentStageInfo.name, BowlingGameSystem.Instance.LastMyScore); 
					pictureUrl = Localization.Get("SNSFeed_PictureUrl");
				}

				FacebookManager.Instance.Feed(
					Localization.Get("SNSFeed_LinkURL"),
					linkName,
					description,
					pictureUrl,
					AccountManager.Instance.FacebookID,
					OnFacebookFeedComplete
				);
			}
			else
			{
				// When not logged in, only the login starts and nothing is posted; the player must
				// tap share again.
				FacebookManager.Instance.Login(null, true);
			}
		}
		else if(go == btnTWShare || go == btnTWShareAds)
		{
			if (TwitterAndroid.isLoggedIn())
			{
				// Remove before add, so repeated taps keep exactly one subscription; the handler
				// removes itself when it runs.
				TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
				string text = string.Empty;
				
				int winStreak = AccountStatisticsManager.Instance.CurrentWinStreak;
				if (winStreak > 1)
				{
					text = Localization.Get("SNSFeed_Description_GameResultWinningStreak", StageManager.Instance.CurrentStageInfo.name, BowlingGameSystem.Instance.LastMyScore, winStreak) + Localization.Get("TwitterPost_Suffix");
				}
				else
				{
					text = Localization.Get("SNSFeed_Description_GameResultNormal", StageManager.Instance.CurrentStageInfo.name, BowlingGameSystem.Instance.LastMyScore) + Localization.Get("TwitterPost_Suffix");
				}
				
				TwitterAndroid.postStatusUpdate(text);
			}
			else
			{
				// Removed again on login success or failure; a successful login does not post, so
				// the player taps again.
				TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				TwitterAndroid.showLoginDialog(false);
			}
		}
		else if(go == btnAds)
		{
			// With progressive rewards on, the click opens the reward list if ContinuouslyPanelOn,
			// else starts a video unless the progressive rewards are used up; with them off, it
			// asks for the plain ad reward. Each path passes a callback to GDPRManager.ClickGetAd.
			if(RewardCenterManager.Instance.ContinuouslyRewardOn)
			{
				if(RewardCenterManager.Instance.ContinuouslyPanelOn)
				{ 
					PopupUI.Instance.OpenRewardCenterList(UpdateAdsReward);
				}
				else
				{ 
					if(!RewardCenterManager.Instance.IsEndPeriodicRewardInfo())
					{
						GDPRManager.Instance.ClickGetAd(callbackWatchVideoProgressive, "video_ad", false);
					}
				}
			}
			else
			{
				GDPRManager.Instance.ClickGetAd(callNotifyAdReward, "video_ad", false);
			}
		}
	}

	/// <summary>
	/// Callback given to RewardCenterManager; it ignores its argument and starts the progressive
	/// video flow.
	/// </summary>
	private void WatchVideoProgressive(bool is_val)
	{
		GDPRManager.Instance.ClickGetAd(callbackWatchVideoProgressive, "video_ad", false);
	}

	/// <summary>
	/// Passed to the reward center list popup so the ad button is refreshed when that popup reports
	/// back.
	/// </summary>
	private void UpdateAdsReward()
	{
		UpdateWatchVideoBtn();
	}

	/// <summary>
	/// Runs after GDPRManager.ClickGetAd; nothing happens when is_val is false. The cost is read
	/// from the progressive reward at the current count, or stays 0 if there is none. Input is
	/// blocked behind a black back and the video result arrives in OnImpactVideoCompleted.
	/// </summary>
	private void callbackWatchVideoProgressive(bool is_val)
	{
		if(is_val)
		{
			int count = AccountRewardManager.Instance.GetPeriodicRewardCount(global::CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);
			int cost  = 0;
			
			AccountPeriodicRewardInfo progressiveInfo = AccountRewardManager.Instance.GetPeriodicReward(global::CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, count);
			if(null != progressiveInfo)
			{
				cost = progressiveInfo.rewardCost;
			}
			
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10);
			AdManager.Instance.Fyber.RewardCenterAvailable = true;
			AdManager.Instance.Fyber.RequestRewardVideo("Game_Result", cost, PanelPopupRewardCenter.WatchVideoType.Progressive.ToString(), string.Empty);
		}
	}

	/// <summary>
	/// Response to the progressive reward request made in OnImpactVideoCompleted; it closes the
	/// touch block opened there and refreshes the ad button for the next reward step.
	/// </summary>
	private void NotifyPayPeriodicReward(CommonDefine.PeriodicRewardType rewardType)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();
		UpdateWatchVideoBtn();
	}

	/// <summary>
	/// Acts only when progressive rewards are on. The button is shown under the same gates as
	/// UpdateAds, and its label and sprite show the current reward; with no reward info left, the
	/// button is hidden.
	/// </summary>
	private void UpdateWatchVideoBtn()
	{
		if(RewardCenterManager.Instance.ContinuouslyRewardOn)
		{
			AccountPeriodicRewardInfo info = RewardCenterManager.Instance.GetPeriodicRewardInfo();
			if(null != info)
			{				
				if(ABTestManager.Instance.GetOneOnOneResultAds)
				{
					if(!AccountManager.Instance.IsNewInstaller || 3 <= AccountManager.Instance.AllGamePlayCount)
					{
						if (PhaseManager.Instance.CurrentPhase == global::CommonDefine.Phase.GameResult && false == AccountManager.Instance.IsADFree)
						{
							btnAds.gameObject.SetActive(ShardConfigInfo.Instance.CanRecvAdReward);
						}
					}
				}
				
				if(null != labelWatchVideo)
				{
					labelWatchVideo.text = Localization.Get("PanelPopupWatchVideo_Count", info.rewardCost);
				}
				
				if(null != spritrWatchVideo)
				{
					string imgName = RewardCenterManager.Instance.GetItemTypeToName(info.rewardCostType);
					
					spritrWatchVideo.spriteName = imgName;
				}
			}
			else
			{
				btnAds.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Plain ad reward path: cost and type come from the Advertisement reward info, or stay 0 and
	/// empty when there is none.
	/// </summary>
	private void callNotifyAdReward(bool is_val)
	{
		if(is_val)
		{
			int cost = 0;
			string type = string.Empty;
			
			AccountRewardInfo accountAdvertisementRewardInfo = AccountRewardManager.Instance.GetRewardInfo(global::CommonDefine.RewardType.Advertisement);
			if(null != accountAdvertisementRewardInfo)
			{
				cost = accountAdvertisementRewardInfo.rewardCost;
				type = accountAdvertisementRewardInfo.rewardCostType.ToString();
			}
			
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10);
			AdManager.Instance.Fyber.RewardCenterAvailable = true;
			AdManager.Instance.Fyber.RequestRewardVideo("Game_Result", cost, type, string.Empty);
		}
	}

	/// <summary>
	/// A feed earns a reward only if the visible share variant shows one: goFBReward when the ad
	/// button is up, else the plain reward label. This follows the layout chosen in
	/// UpdateFacebookShare.
	/// </summary>
	private bool canFacebookFeedReward()
	{
		bool isFBReward = false;
			
		if(null != btnAds && btnAds.activeSelf)
		{
			if(null != goFBReward)
			{
				isFBReward = goFBReward.activeSelf;
			}
		}
		else
		{
			if(null != labelFBShareReward)
			{
				isFBReward = labelFBShareReward.gameObject.activeSelf;
			}
		}
		
		return isFBReward;
	}

	/// <summary>
	/// Only a successful feed counts. It asks for the Facebook periodic reward if one was shown,
	/// then hides every Facebook share variant so the same result can't be shared twice in this
	/// opening.
	/// </summary>
	private void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			if(canFacebookFeedReward())
			{
				BKNetwork.Instance.PeriodicRewardReq(global::CommonDefine.PeriodicRewardType.FacebookFeed, string.Empty, null);
			}

			if(null != goFBReward)
			{
				goFBReward.SetActive(false);
			}
			if(null != btnFBShareAds)
			{
				btnFBShareAds.SetActive(false);
			}
			btnFBShare.SetActive(false);

			m_bGoliathShare = true;
            GameGoliath.Instance.EventShare(true, "facebook", "1on1Result");
		}
	}

	/// <summary>
	/// Runs once per login attempt; it notifies the server of the Twitter login only while that
	/// reward can still be earned.
	/// </summary>
	private void OnTwitterLoginSucceeded(string username)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;

		if (AccountRewardManager.Instance.IsRewardPossible (global::CommonDefine.RewardType.TwitterLogin)) 
		{
			BKNetwork.Instance.NotifyTwitterLogin ();
		}
	}

	private void OnTwitterLoginFailed(string error)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
	}

	/// <summary>
	/// Twitter counterpart of canFacebookFeedReward, matching the layout chosen in
	/// UpdateTwitterShare.
	/// </summary>
	private bool canTwitterFeedReward()
	{
		bool isTWReward = false;
			
		if(null != btnAds && btnAds.activeSelf)
		{
			if(null != goTWReward)
			{
				isTWReward = goTWReward.activeSelf;
			}
		}
		else
		{
			if(null != labelTWShareReward)
			{
				isTWReward = labelTWShareReward.gameObject.activeSelf;
			}
		}
		
		return isTWReward;
	}

	/// <summary>
	/// Runs once per post; it asks for the Twitter reward if one was shown, then hides every
	/// Twitter share variant.
	/// </summary>
	private void OnTwitterRequestSucceeded(object results)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;

		if(canTwitterFeedReward())
		{
			BKNetwork.Instance.PeriodicRewardReq(global::CommonDefine.PeriodicRewardType.TwitterFeed, string.Empty, null);
		}

		if(null != goTWReward)
		{
			goTWReward.SetActive(false);
		}
		if(null != btnTWShareAds)
		{
			btnTWShareAds.SetActive(false);
		}
		btnTWShare.SetActive(false);
	}

	private void OnTwitterRequestFailed(string error)
	{
		if(labelTWShareReward.gameObject.activeSelf)
		{
			BKNetwork.Instance.PeriodicRewardReq(global::CommonDefine.PeriodicRewardType.TwitterFeed, string.Empty, null);
		}
		
		if(null != goTWReward)
		{
			goTWReward.SetActive(false);
		}
		
		if(null != btnTWShareAds)
		{
			btnTWShareAds.SetActive(false);
		}
		btnTWShare.SetActive(false);

		// Drops the pending success handler so it does not stay attached after this failed post.
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}

	/// <summary>
	/// Marks the rival as invited locally, so IsAddFriendPossible returns false from now on, and
	/// hides the button.
	/// </summary>
	private void OnAddFriendRequest()
	{
		FriendManager.Instance.InvitedFriend(m_rivalPlayer.PID);
		btnAddFriend.SetActive (false);
	}

	/// <summary>
	/// Polls the player states on each update; the two lists make sure each player's out or rematch
	/// is handled once per opening.
	/// </summary>
	private void UpdatePlayer()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;

		foreach (BowlingPlayer player in players)
		{
			if (player.IsOut && !m_listOutPlayers.Contains (player.PID)) 
			{
				m_listOutPlayers.Add( player.PID );
				OutPlayer( player );
			}

			if (player.IsRematch && !m_listRematchPlayer.Contains(player.PID))
			{
				m_listRematchPlayer.Add (player.PID);
				ReMatchPlayer (player);
			}
		}
	}

	private void ReMatchPlayer(BowlingPlayer player)
	{
		if (null != player)
		{
			if (player.IsMine) 
			{
				panelResultPlayerMy.ReMatch(player.IsAllin);

				// Under this A/B flag, my own rematch request hides the ad button.
				if (ABTestManager.Instance.GetSafeCodeRematch) 
				{
					if (btnAds.activeSelf) 
					{
						btnAds.SetActive (false);
					}
				}
			}
			else
			{
				panelResultPlayerRival.ReMatch(player.IsAllin);
			}
		}
	}


	/// <summary>
	/// 아웃된 선수 파악
	/// Out Player identification
	/// </summary>
	/// <param name="player">Player.</param>
	private void OutPlayer(BowlingPlayer player)
	{
		if (null != player)
		{
			if (player.IsMine)
			{
				panelResultPlayerMy.OutPlayer();
			}
			else
			{
				panelResultPlayerRival.OutPlayer();

				// When the rival leaves, the add-friend button is shown only if
				// IsAddFriendPossible allows it.
				btnAddFriend.SetActive (IsAddFriendPossible ());
			}
		}
	}

	/// <summary>
	/// True when both players chatted at least once, or the last game was a rematch, and the rival
	/// is not an auto player, not already a friend and not already invited. Example: my ChatCount
	/// 2, rival's 0, no rematch gives false.
	/// </summary>
	private bool IsAddFriendPossible()
	{
		BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;

		BowlingPlayer playerMe = null;
		BowlingPlayer playerRival = null;

		foreach (BowlingPlayer player in players)
		{
			if (player.IsMine)
			{
				playerMe = player;
			}
			else
			{
				playerRival = player;
			}
		}

		return ( ( playerMe.ChatCount > 0 && playerRival.ChatCount > 0 ) || BowlingGameSystem.Instance.IsLastGameRematch ) &&
			!playerRival.IsAutoPlayer && !FriendManager.Instance.IsFriend (playerRival.PID) && !FriendManager.Instance.IsInvited (playerRival.PID);
	}

	/// <summary>
	/// Gates: an existing player, or a new installer with three or more games, in the GameResult
	/// phase and not ad-free; otherwise the button stays as OnIn left it. Inside, CanRecvAdReward
	/// decides visibility, and progressive mode hides it again once its rewards run out.
	/// Progressive icons are sized 63x60 and plain ones 52x50.
	/// </summary>
	private void UpdateAds()
	{
		if(!AccountManager.Instance.IsNewInstaller || 3 <= AccountManager.Instance.AllGamePlayCount)
		{
			if (PhaseManager.Instance.CurrentPhase == global::CommonDefine.Phase.GameResult && false == AccountManager.Instance.IsADFree)
			{
				bool isActive = ShardConfigInfo.Instance.CanRecvAdReward;
				btnAds.gameObject.SetActive(isActive);

				if(isActive)
				{
					if(RewardCenterManager.Instance.ContinuouslyRewardOn)
					{
						if(!RewardCenterManager.Instance.IsEndPeriodicRewardInfo())
						{
							btnAds.gameObject.SetActive(true);
							
							AccountPeriodicRewardInfo rewardInfo = RewardCenterManager.Instance.GetPeriodicRewardInfo();
							if(null != rewardInfo)
							{
								labelWatchVideo.text = Localization.Get("PanelPopupWatchVideo_Count", rewardInfo.rewardCost);
								
								string imgName = RewardCenterManager.Instance.GetItemTypeToName(rewardInfo.rewardCostType);
								if(null != spritrWatchVideo)
								{
									spritrWatchVideo.spriteName = imgName;
								}

								if(null != spritrWatchVideo)
								{
									spritrWatchVideo.width = 63;
									spritrWatchVideo.height = 60;
								}
							}
						}
						else
						{
							btnAds.gameObject.SetActive(false);
						}
					}
					else
					{
						AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(global::CommonDefine.RewardType.Advertisement);
						if(null != rewardInfo)
						{
							labelWatchVideo.text = Localization.Get("PanelPopupWatchVideo_Count", rewardInfo.rewardCost);
							
							UIUtility.SetRewardImage(rewardInfo.rewardCostType, rewardInfo.rewardItemId, spritrWatchVideo);

							if(null != spritrWatchVideo)
							{
								spritrWatchVideo.width = 52;
								spritrWatchVideo.height = 50;
							}
						}
					}
				}


			}
		}
	}

	/// <summary>
	/// Only a win shows Facebook sharing. fbInfo is the periodic reward for the current count, and
	/// null when the shard disallows feed rewards. With the ad button up, the ad variant shows,
	/// with a chip icon only for Chip rewards. Otherwise the plain button shows, with a flipping
	/// animation and one icon matching Gold, Chip or Ticket.
	/// </summary>
	private void UpdateFacebookShare()
	{
		bool result = BowlingGameSystem.Instance.IsLastWin;
		if (false == result)
		{
			goFBReward.SetActive(false);
			btnFBShareAds.SetActive(false);
			btnFBShare.SetActive(false);
			return;
		}

		int count = AccountRewardManager.Instance.GetPeriodicRewardCount(global::CommonDefine.PeriodicRewardType.FacebookFeed);
		AccountPeriodicRewardInfo fbInfo = ShardConfigInfo.Instance.CanRecvFacebookFeedReward ? AccountRewardManager.Instance.GetPeriodicReward(global::CommonDefine.PeriodicRewardType.FacebookFeed, count) : null;

		if(btnAds.activeSelf)
		{
			btnFBShare.SetActive(false);
			btnFBShareAds.SetActive(true);
			if (null == fbInfo)
			{
				goFBReward.SetActive(false);
			}
			else
			{
				goFBReward.SetActive(true);
				spriteFBShareChipAds.SetActive(fbInfo.rewardCostType == global::CommonDefine.RewardCostType.Chip);
				labelFBShareRewardAds.text = Localization.Get("Number", fbInfo.rewardCost);
			}
		}
		else
		{
			btnFBShareAds.SetActive(false);
			goFBReward.SetActive(false);
			btnFBShare.SetActive(true);
			if (null == fbInfo)
			{
				labelFBShareReward.gameObject.SetActive(false);
				animFBShare.Play("ShareFlippingStop");
			}
			else
			{
				labelFBShareReward.gameObject.SetActive(true);
				animFBShare.PlayQueued("ShareFlipping");
				spriteFBShareCash.SetActive(fbInfo.rewardCostType == global::CommonDefine.RewardCostType.Gold);
				spriteFBShareChip.SetActive(fbInfo.rewardCostType == global::CommonDefine.RewardCostType.Chip);
				spriteFBShareTicket.SetActive(fbInfo.rewardCostType == global::CommonDefine.RewardCostType.Ticket);
				labelFBShareReward.text = Localization.Get("Number", fbInfo.rewardCost);
			}
		}
	}

	
	/// <summary>
	/// Mirrors UpdateFacebookShare for Twitter, but the reward is gated by
	/// ShardConfigInfo.CanRecvReward instead of the Facebook feed flag.
	/// </summary>
	private void UpdateTwitterShare()
	{
		bool result = BowlingGameSystem.Instance.IsLastWin;
		if (false == result)
		{
			goTWReward.SetActive(false);
			btnTWShareAds.SetActive(false);
			btnTWShare.SetActive(false);
			return;
		}

		int count = AccountRewardManager.Instance.GetPeriodicRewardCount(global::CommonDefine.PeriodicRewardType.TwitterFeed);
		AccountPeriodicRewardInfo twInfo = ShardConfigInfo.Instance.CanRecvReward ? AccountRewardManager.Instance.GetPeriodicReward(global::CommonDefine.PeriodicRewardType.TwitterFeed, count) : null;

		if(btnAds.activeSelf)
		{
			btnTWShare.SetActive(false);
			btnTWShareAds.SetActive(true);
			if (null == twInfo)
			{
				goTWReward.SetActive(false);
			}
			else
			{
				goTWReward.SetActive(true);
				spriteTWShareChipAds.SetActive(twInfo.rewardCostType == global::CommonDefine.RewardCostType.Chip);
				labelTWShareRewardAds.text = Localization.Get("Number", twInfo.rewardCost);
			}
		}
		else
		{
			btnTWShareAds.SetActive(false);
			goTWReward.SetActive(false);
			btnTWShare.SetActive(true);
			if (null == twInfo)
			{
				labelTWShareReward.gameObject.SetActive(false);
				animTWShare.Play("ShareFlippingStop");
			}
			else
			{
				labelTWShareReward.gameObject.SetActive(true);
				animTWShare.PlayQueued("ShareFlipping");
				spriteTWShareCash.SetActive(twInfo.rewardCostType == global::CommonDefine.RewardCostType.Gold);
				spriteTWShareChip.SetActive(twInfo.rewardCostType == global::CommonDefine.RewardCostType.Chip);
				spriteTWShareTicket.SetActive(twInfo.rewardCostType == global::CommonDefine.RewardCostType.Ticket);
				labelTWShareReward.text = Localization.Get("Number", twInfo.rewardCost);
			}
		}
	}

	//채팅버튼을 업데이트 한다.
    //Update the chat button
	public void UpdateChat(bool active)
	{
		// Called once after the entry animation, with btnRematch's own active state.
		panelResultPlayerMy.SetActiveChat(active);
		panelResultPlayerRival.SetActiveChat(active);
	}

    /// <summary>
    /// Runs while the in/out animation plays; once the clip reaches 80% of its length (1.6s of a 2s
    /// clip), the effects are hidden. With no cached state, only the flag is cleared.
    /// </summary>
    public void UpdateEffect()
    {
        if (m_AnimState != null)
        {
            if (m_AnimState.time >= m_AnimState.length * 0.8f)
            {
                HideEffect();
            }
        }
        else
        {
            m_IsEquipEffect = false;
        }
    }

    /// <summary>
    /// Also called on every update after the animation, so effects never outlast it.
    /// </summary>
    private void HideEffect()
    {
        panelResultPlayerMy.HideEffect();
        panelResultPlayerRival.HideEffect();
        m_IsEquipEffect = false;
    }
}
