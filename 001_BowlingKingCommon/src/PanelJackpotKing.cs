/*
 * Runs the jackpot popup. On opening, it fills the fee, cash and prize labels from cached jackpot
 * state. A coroutine then asks for the top ranking every 10 seconds, waits for JackpotKingUI to
 * flag the reply, and redraws the prize, the user's own slot and up to ten rank slots. Each frame,
 * OnUpdate recomputes two countdowns from server time: the season end and the next free play. The
 * free-play countdown decides which play-button state (replay, AD or next chance) is visible, and
 * a click dispatches on that state to a chip entry, a reward video or a cash entry. Ad result
 * events are subscribed in OnIn and removed in OnOut, so the two must stay paired.
 */
using System.Collections;
using UnityEngine;
using BKNetworkFrameworkCS;
using BowlingKingCommon;

public class PanelJackpotKing : UIPopupPanel
{
	[SerializeField]
	public UILabel m_labelCash = null;

	[SerializeField]
	public PanelJackpotKingSlot[] m_pRankSlots = new PanelJackpotKingSlot[10] { null, null, null, null, null, null, null, null, null, null };

	[SerializeField]
	public PanelJackpotKingSlot m_MyRankSlot = null;

	[SerializeField]
	public UIGrid uiOrgRankSloGrid = null;

	[SerializeField]
	public GameObject m_goPlayBtnEffect = null;

	[SerializeField]
	public Animation m_AniJackpot = null;

	[SerializeField]
	public UILabel m_labelSlotTitle = null;

	[SerializeField]
	public UILabel m_labelTotalChip = null;

	[SerializeField]
	public UILabel m_labelChip = null;

	[SerializeField]
	public UILabel labelSeasonResetTime = null;

	[SerializeField]
	public GameObject goRePlay = null;

	[SerializeField]
	public GameObject goNextChance = null;

	[SerializeField]
	public GameObject goAD = null;

	[SerializeField]
	public GameObject btnPlay = null;

	[SerializeField]
	public GameObject btnClose = null;

	[SerializeField]
	public GameObject btnJackpotKingInfo = null;

	[SerializeField]
	public GameObject btnJackpotKingLastWeekResult = null;

	[SerializeField]
	public AudioClip cannotJoinAudioClip = null;

	/// <summary>
	/// Cleared once the season countdown reaches zero. After that, OnUpdate stops recomputing it
	/// and PlayJackpot opens the no-jackpot notice instead of joining.
	/// </summary>
	private bool m_bEnableSeasonJackpotTimer = true;

	private System.Collections.Generic.List<GameObject> m_listRankSlot = new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// All three buttons share OnClickFunction, which tells them apart by reference.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get(btnPlay).onClick = OnClickFunction;
		UIEventListener.Get(btnJackpotKingInfo).onClick = OnClickFunction;
		UIEventListener.Get(btnJackpotKingLastWeekResult).onClick = OnClickFunction;
	}

	/// <summary>
	/// Labels are filled from cached values first, so the panel is not blank before the first
	/// ranking reply. Seeding m_nOldTotalChip with the current prize keeps SetJackpotInfo from
	/// animating the total up from zero on open.
	/// </summary>
	protected override void OnIn(bool isFirstCall)
	{
		AdManager.Instance.Fyber.eventBrandEngageResult += OnImpactVideoCompleted;
		AdManager.Instance.Fyber.RewardCenterAvailable = true;
		AdManager.Instance.Fyber.SetEventErrorDelegate(null);

		InitJackpotSeasonResetTime();
		InitJackpotReplayTime();

		m_bIsUpdateTotalChip = true;
		m_labelChip.text = Localization.Get("Number", ShardConfigInfo.Instance.JackpotKingEntryFee);
		m_labelCash.text = Localization.Get("Number", ShardConfigInfo.Instance.JackpotKingCash);
		m_nOldTotalChip = JackpotKingUI.Instance.TotalPrize;
		m_labelTotalChip.text = Localization.Get("Number", m_nOldTotalChip);

		// With isFirstCall true, this only records the current top-ranker state as the baseline,
		// so no congratulation appears on opening.
		CheckTopRanker(isFirstCall);
		SetJackpotInfo(false);

		// Makes the first polled reply run CheckTopRanker again and pass true into the slots,
		// which sends the user's ranking event once.
		m_bIsFirstUpdateJackpotInfo = true;

		StartCoroutine(UpdateJackpotInfo(false));
	}

	protected override void OnUpdate()
	{
		UpdateJackpotSeasonResetTime();
		UpdateJackpotReplayTime();
	}

	protected override void OnOut()
	{
		AdManager.Instance.Fyber.eventBrandEngageResult -= OnImpactVideoCompleted;
		AdManager.Instance.Fyber.RewardCenterAvailable = false;
		AdManager.Instance.Fyber.SetEventErrorDelegate(null);
	}

	/// <summary>
	/// Loops until the coroutine is stopped. The inner loop yields one frame at a time until
	/// JackpotKingUI sets bIsUpdateTopRankInfo, so no new request is sent while a reply is pending.
	/// With bIsDelay the first request waits 10 seconds, as after InitJackpotInfo resets the panel.
	/// </summary>
	private IEnumerator UpdateJackpotInfo(bool bIsDelay)
	{
		if (bIsDelay == true)
			yield return new WaitForSeconds(10f);

		while (true)
		{
			JackpotKingUI.Instance.RequestJackpotKingTopRankingReq();

			while (true)
			{
				if (JackpotKingUI.Instance.bIsUpdateTopRankInfo == true)
					break;

				yield return null;
			}

			// Only the first reply after opening re-checks top-ranker status against the baseline
			// taken in OnIn; later replies just redraw.
			if (true == m_bIsFirstUpdateJackpotInfo)
			{
				CheckTopRanker(false);
				SetJackpotInfo(m_bIsFirstUpdateJackpotInfo);
				m_bIsFirstUpdateJackpotInfo = false;
			}

			else
				SetJackpotInfo();

			yield return new WaitForSeconds(10f);
		}

	}

	/// <summary>
	/// Resets the panel to an empty state: prize 0, top-ranker flags cleared, own slot and rank
	/// slots hidden. StopAllCoroutines also cancels a running prize animation, whose end callback
	/// then never runs, which is why m_bIsUpdateTotalChip is set true beforehand. Polling restarts
	/// after a 10 second delay.
	/// </summary>
	public void InitJackpotInfo()
	{
		InitJackpotSeasonResetTime();
		InitJackpotReplayTime();

		m_bIsUpdateTotalChip = true;
		m_labelChip.text = Localization.Get("Number", ShardConfigInfo.Instance.JackpotKingEntryFee);
		m_nOldTotalChip = 0;
		m_labelTotalChip.text = Localization.Get("Number", m_nOldTotalChip);

		m_bCurTopRank = false;
		m_bOldTopRank = m_bCurTopRank;

		// The old value is already 0, so this starts no animation.
		UpdateTotalChip(0);
		m_MyRankSlot.gameObject.SetActive(false);
		ClearRankSlots();
		m_labelSlotTitle.text = Localization.Get("PanelJackpotKing_SlotTitle1");
		StopAllCoroutines();
		StartCoroutine(UpdateJackpotInfo(true));
	}

	private bool m_bOldTopRank = false;
	private bool m_bCurTopRank = false;

	/// <summary>
	/// A user counts as top ranker only with at least one play and the server's top-ranker flag.
	/// Outside the first call, a false-to-true change opens the congratulation popup, while a
	/// true-to-false change just moves the baseline.
	/// </summary>
	public void CheckTopRanker(bool isFirstCall)
	{
		m_bCurTopRank = false;
		if (JackpotKingUI.Instance.i16MyPlayCnt > 0 && JackpotKingUI.Instance.bIsUserTopRanker == true)
			m_bCurTopRank = true;

		if (isFirstCall == true)
			m_bOldTopRank = m_bCurTopRank;
		else
		{
			if (m_bOldTopRank != m_bCurTopRank)
			{
				if (m_bCurTopRank == true)
				{
					PopupUI.Instance.OpenCongratulations(Localization.Get("PanelJackpotKing_Congratulations"), null);
				}

				m_bOldTopRank = m_bCurTopRank;
			}
		}
	}

	/// <summary>
	/// A user with no plays gets score 0 and prize 0 in the own slot rather than cached values.
	/// </summary>
	public void SetJackpotInfo(bool bIsFirstUpdateJackpotInfo = false)
	{
		UpdateTotalChip(JackpotKingUI.Instance.TotalPrize);

		m_labelSlotTitle.text = Localization.Get("PanelJackpotKing_SlotTitle1");
		m_MyRankSlot.gameObject.SetActive(true);
		if (JackpotKingUI.Instance.i16MyPlayCnt > 0)
			m_MyRankSlot.PlayMySlot(JackpotKingUI.Instance.i16MyBestScore, JackpotKingUI.Instance.MyRewardPrize);
		else
			m_MyRankSlot.PlayMySlot(0, 0);

		SetRankSlots(bIsFirstUpdateJackpotInfo);
	}

	/// <summary>
	/// Next-chance entry paid with cash. If the configured cash cost exceeds the balance, the cash
	/// shop opens, with the refusal sound when one is assigned; otherwise a cash join is requested.
	/// </summary>
	void OkJackpotkingCash()
	{
		if (ShardConfigInfo.Instance.JackpotKingCash > AccountManager.Instance.Cash)
		{
			ShopUI.Instance.OpenCashShop();
			if (null != cannotJoinAudioClip)
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
		}
		else
		{
			// Each join request first copies the current top-ranker state into the baseline, so
			// the check after the game compares against the state at join time.
			m_bOldTopRank = m_bCurTopRank;

			JackpotKingUI.Instance.JoinJackpotKingGameReq(EMINI_GAME_COST_TYPE.Cash);
		}
	}

	void CancelOkJackpotkingCash()
	{

	}

	/// <summary>
	/// Checks run in order: stage asset present, season running, enough chips for the fee, replay
	/// state visible. With a fee of 500 and 300 chips, the chip shop opens and no join is sent.
	/// </summary>
	void PlayJackpot()
	{
		if (!DownloadAssetManager.Instance.IsAsset("Stage_JackpotKing"))
		{
			PopupUI.Instance.OpenNotice(Localization.Get("PanelJackpotKing_StageDownload_Title"), Localization.Get("PanelJackpotKing_StageDownload_Msg"));
			return;
		}

		if (!m_bEnableSeasonJackpotTimer)
		{
			PopupUI.Instance.OpenNoJackpot(null);
		}
		else if (ShardConfigInfo.Instance.JackpotKingEntryFee > AccountManager.Instance.Chip)
		{
			ShopUI.Instance.OpenChipShop();
			if (null != cannotJoinAudioClip)
				AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip, AudioType.Effect);
		}
		else if (goRePlay.activeSelf == true)
		{
			m_bOldTopRank = m_bCurTopRank;

			JackpotKingUI.Instance.JoinJackpotKingGameReq(EMINI_GAME_COST_TYPE.Chip);			
		}
	}

	/// <summary>
	/// Called with the result of the consent prompt; only true shows the blocking backdrop and
	/// requests a reward video. A completed video reports through eventBrandEngageResult and an
	/// error through OnImpactVideoError. Both end in EndVideoStep, which lifts the backdrop.
	/// </summary>
	private void callJackpotKingGameReq(bool is_val)
	{
		if(is_val == true)
		{
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);
			AdManager.Instance.Fyber.RequestRewardVideo("jackpot-king", 1, "replay", string.Empty, OnImpactVideoError);
		}
	}

	/// <summary>
	/// The play button tests the states in the order replay, AD, next chance and acts on the first
	/// one visible.
	/// </summary>
	private void OnClickFunction(GameObject go)
	{
		if (go == btnPlay)
		{
			if (goRePlay.activeSelf == true)
			{
				PlayJackpot();
			}
			else if (goAD.activeSelf == true)
			{
				GDPRManager.Instance.ClickGetAd(callJackpotKingGameReq, "video_ad");
			}
			else if (goNextChance.activeSelf == true)
			{
				OkJackpotkingCash();
			}
		}
		else if (go == btnJackpotKingInfo)
		{
			PopupUI.Instance.OpenJackpoKingInfo();
		}
		else if (go == btnJackpotKingLastWeekResult)
		{
			PopupUI.Instance.OpenJackpotKingLastWeekResult();
		}
	}


	/// <summary>
	/// Re-enables the countdown before computing, so a reopened panel resumes ticking after an
	/// earlier zero disabled it.
	/// </summary>
	public void InitJackpotSeasonResetTime()
	{
		m_bEnableSeasonJackpotTimer = true;

		System.TimeSpan nTimeDiff = JackpotKingUI.Instance.dtSeasonEndDate - BKNetwork.Instance.ServerTime;

		UpdateJackpotSeasonResetTimeText(nTimeDiff);
	}

	void UpdateJackpotSeasonResetTime()
	{
		if (m_bEnableSeasonJackpotTimer == true)
		{
			System.TimeSpan nTimeDiff = JackpotKingUI.Instance.dtSeasonEndDate - BKNetwork.Instance.ServerTime;

			UpdateJackpotSeasonResetTimeText(nTimeDiff);
		}
	}

	/// <summary>
	/// The key is chosen by the largest whole unit left, and every key receives days, hours,
	/// minutes and seconds. For example, 1 day 3 h 20 min selects the Day key, while 45 min 10 s
	/// selects the Min key with 0, 0, 45, 10. At zero or below, the label shows zeros and the timer
	/// is disabled.
	/// </summary>
	void UpdateJackpotSeasonResetTimeText(System.TimeSpan Time)
	{
		if (0 < Time.TotalSeconds)
		{
			string strLocalKeyName = string.Empty;

			if (1 <= Time.TotalDays)
			{
				strLocalKeyName = "PanelJackpotKing_SeasonResetTime_Day";
			}
			else if (1 <= Time.TotalHours)
			{
				strLocalKeyName = "PanelJackpotKing_SeasonResetTime_Hour";
			}
			else
			{
				strLocalKeyName = "PanelJackpotKing_SeasonResetTime_Min";
			}

			labelSeasonResetTime.text = Localization.Get(strLocalKeyName, Time.Days, Time.Hours, Time.Minutes, Time.Seconds);
		}
		else
		{
			labelSeasonResetTime.text = Localization.Get("PanelJackpotKing_SeasonResetTime_Hour", 0, 0, 0, 0);
			m_bEnableSeasonJackpotTimer = false;
		}
	}

	private bool m_bEnableReplayJackpotTimer = false;
	private bool m_bIsFirstUpdateJackpotInfo = false;

	/// <summary>
	/// While free-play time remains and no ad has been watched, the AD state is shown; otherwise
	/// the text update picks next chance or replay. The timer is enabled in both branches, so
	/// OnUpdate switches to replay when the time runs out.
	/// </summary>
	void InitJackpotReplayTime()
	{
		// The effect and animation stay off until the countdown ends.
		m_AniJackpot.Stop();
		m_goPlayBtnEffect.SetActive(false);

		m_bEnableReplayJackpotTimer = true;
		System.TimeSpan nTimeDiff = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime;
		if (JackpotKingUI._bIsViewADForJackpotKing == false && 0 < nTimeDiff.TotalSeconds)
		{
			goRePlay.SetActive(false);
			goNextChance.SetActive(false);
			goAD.SetActive(true);
		}
		else
		{
			goAD.SetActive(false);
			UpdateJackpotReplayTimeText(nTimeDiff);
		}
	}

	void UpdateJackpotReplayTime()
	{
		if (m_bEnableReplayJackpotTimer == true)
		{
			System.TimeSpan nTimeDiff = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime;
			UpdateJackpotReplayTimeText(nTimeDiff);
		}
	}

	/// <summary>
	/// While time remains and the ad was watched, next chance replaces replay. At zero, replay
	/// becomes visible, the button effect starts and the timer is disabled, so this branch runs
	/// once per countdown.
	/// </summary>
	void UpdateJackpotReplayTimeText(System.TimeSpan Time)
	{
		if (0 < Time.TotalSeconds)
		{
			if (JackpotKingUI._bIsViewADForJackpotKing == true)
			{
				goRePlay.SetActive(false);
				goNextChance.SetActive(true);
			}
		}
		else
		{
			m_goPlayBtnEffect.SetActive(true);
			m_AniJackpot.Play();
			goRePlay.SetActive(true);
			goNextChance.SetActive(false);
			goAD.SetActive(false);

			m_bEnableReplayJackpotTimer = false;
		}
	}

	/// <summary>
	/// Allows only one prize animation at a time. It is cleared when an animation starts and set
	/// again by EndTotlalChipLabelAnim.
	/// </summary>
	private bool m_bIsUpdateTotalChip = false;
	long m_nOldTotalChip = 0;

	private const float chipAnimStartTime = 1.42f;
	private const float chipAnimEndTime = 2.1f;

	/// <summary>
	/// m_nOldTotalChip moves to the target at once, so a value arriving mid-animation is skipped
	/// until a later poll. For example, 1000 to 1500 starts an animation; if 1600 arrives
	/// meanwhile, the next poll after it ends animates 1500 to 1600.
	/// </summary>
	void UpdateTotalChip(long nCurTotalChip)
	{
		if (nCurTotalChip != m_nOldTotalChip && m_bIsUpdateTotalChip)
		{
			m_bIsUpdateTotalChip = false;
			StartCoroutine(UIUtility.ChipLabelAnim(m_labelTotalChip,
									chipAnimStartTime,
									chipAnimEndTime,
									m_nOldTotalChip,
									nCurTotalChip,
									true,
									EndTotlalChipLabelAnim));
			m_nOldTotalChip = nCurTotalChip;
		}
	}

	void EndTotlalChipLabelAnim()
	{
		m_bIsUpdateTotalChip = true;
	}

	void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
	{
		EndVideoStep(skipped);
	}

	void OnImpactVideoError(bool skipped)
	{
		EndVideoStep(skipped);
	}

	/// <summary>
	/// A skipped or failed video only lifts the backdrop. A watched one requests a join paid by ad
	/// view and reports the reward event.
	/// </summary>
	void EndVideoStep(bool skipped)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();

		if (!skipped)
		{
			m_bOldTopRank = m_bCurTopRank;

			JackpotKingUI.Instance.JoinJackpotKingGameReq(EMINI_GAME_COST_TYPE.ViewAD);
			GameGoliath.Instance.EventVideoAds("jackpot-king", 1, "replay", string.Empty, "get_reward");
		}
	}

	void ClearRankSlots()
	{
		for (int i = 0; i < 10; i++)
		{
			m_pRankSlots[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Fills slots in dictionary enumeration order, up to ten; a null entry leaves its slot hidden
	/// but still uses an index. Each slot is renamed to its key padded to three digits, so key 3
	/// becomes "003" and key 10 becomes "010". The grid's alphabetic sort then places the slots in
	/// key order whatever order the dictionary returned.
	/// </summary>
	void SetRankSlots(bool bIsFirstUpdateJackpotInfo)
	{
		ClearRankSlots();

		System.Collections.Generic.Dictionary<byte, CJackpotKingTopRankInfoVer2> cDicTopRankInfo = JackpotKingUI.Instance.DicTopRankInfo;
		if (null != cDicTopRankInfo)
		{
			int i = 0;
			foreach(System.Collections.Generic.KeyValuePair<byte, CJackpotKingTopRankInfoVer2> kvp in cDicTopRankInfo)
			{
				if(i >= 10)
					break;

				if(kvp.Value != null)
				{
					m_pRankSlots[i].gameObject.SetActive(true);
					m_pRankSlots[i].name = string.Format("{0:000}", kvp.Key);
					m_pRankSlots[i].PlaySlot(kvp.Key, kvp.Value, bIsFirstUpdateJackpotInfo);
				}
				
				i++;
			}

			uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;
			uiOrgRankSloGrid.Reposition();
		}
	}
}
