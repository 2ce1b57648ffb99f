/*
 * Runs a jackpot popup that shows one leader slot and the user's own slot. OnIn fills labels from
 * cached state, and a coroutine then requests the top ranking every 10 seconds, waits for
 * JackpotKingUI to flag the reply and redraws. OnUpdate ticks the season and free-play countdowns
 * from server time, and the free-play countdown picks the AD, next-chance or replay state and
 * writes the remaining time. Top-ranker status is computed locally from the user's best score and
 * play count against the leader's, and a false-to-true change opens a congratulation popup.
 */
using UnityEngine;
using System.Collections;
using BKNetworkFrameworkCS;
using BowlingKingCommon;

public class PanelJackpotKingOld : UIPopupPanel
{
	[SerializeField]
	public GameObject m_goPlayBtnEffect;

	[SerializeField]
	public Animation m_AniJackpot;

	[SerializeField]
	public UILabel m_labelSlotTitle;

	[SerializeField]
	public UILabel m_labelTotalChip;

	[SerializeField]
	public UILabel m_labelChip;

	[SerializeField]
	public UILabel labelSeasonResetTime;

	[SerializeField]
	public UILabel labelRePlayTime;

	[SerializeField]
	public GameObject goRePlay;

	[SerializeField]
	public GameObject goNextChance;

	[SerializeField]
	public GameObject goAD;

	[SerializeField]
	public PanelJackpotKingSlotOld m_FirstRankSlot;

	[SerializeField]
	public PanelJackpotKingSlotOld m_MyRankSlot;

	[SerializeField]
	public GameObject btnPlay;

	[SerializeField]
	public GameObject btnClose;

	[SerializeField]
	public GameObject btnJackpotKingInfo;

	[SerializeField]
	public GameObject btnJackpotKingLastWeekResult;

	[SerializeField]
	public AudioClip cannotJoinAudioClip = null;

	/// <summary>
	/// Baseline and latest top-ranker states. Every join request copies the current state into the
	/// baseline, so the check after the game compares against the join-time state.
	/// </summary>
	private bool m_bOldTopRank = false;
	private bool m_bCurTopRank = false;

	/// <summary>
	/// Allows only one prize animation at a time; EndTotlalChipLabelAnim sets it again when an
	/// animation finishes.
	/// </summary>
	private bool m_bIsUpdateTotalChip = false;
	long m_nOldTotalChip = 0;

	private const float chipAnimStartTime = 1.42f;
	private const float chipAnimEndTime = 2.1f;


	private bool m_bEnableReplayJackpotTimer = false;
	private bool m_bIsFirstUpdateJackpotInfo = false;
	private bool m_bEnableSeasonJackpotTimer = true;

	void Awake()
	{
		UIEventListener.Get(btnPlay).onClick = OnClickFunction;
		UIEventListener.Get(btnJackpotKingInfo).onClick = OnClickFunction;
		UIEventListener.Get(btnJackpotKingLastWeekResult).onClick = OnClickFunction;
	}

	/// <summary>
	/// Seeding m_nOldTotalChip with the cached prize keeps the first SetJackpotInfo from animating
	/// the total up from zero.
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
		m_nOldTotalChip = JackpotKingUI.Instance.TotalPrize;
		m_labelTotalChip.text = Localization.Get("Number", m_nOldTotalChip);

		// With isFirstCall true, this only sets the baseline, so no congratulation appears on
		// opening.
		CheckTopRanker(isFirstCall);
		SetJackpotInfo();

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
	/// With bIsDelay the first request waits 10 seconds. Each cycle yields frame by frame until
	/// bIsUpdateTopRankInfo is set, then redraws and waits another 10 seconds.
	/// </summary>
	IEnumerator UpdateJackpotInfo(bool bIsDelay)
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

			// Only the first reply after opening re-checks top-ranker status against the OnIn
			// baseline.
			if (true == m_bIsFirstUpdateJackpotInfo)
			{
				CheckTopRanker(false);
				m_bIsFirstUpdateJackpotInfo = false;
			}

			SetJackpotInfo();

			yield return new WaitForSeconds(10f);
		}
	}

	/// <summary>
	/// Resets the panel to an empty state and restarts polling after 10 seconds. StopAllCoroutines
	/// also cancels a running prize animation, so the animation gate is reopened here first.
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

		UpdateTotalChip(0);
		m_MyRankSlot.gameObject.SetActive(false);
		m_FirstRankSlot.gameObject.SetActive(false);
		m_labelSlotTitle.text = Localization.Get("PanelJackpotKing_SlotTitle1");
		StopAllCoroutines();
		StartCoroutine(UpdateJackpotInfo(true));
	}

	/// <summary>
	/// Outside the first call, only a false-to-true change opens the congratulation popup; any
	/// change moves the baseline.
	/// </summary>
	public void CheckTopRanker(bool isFirstCall)
	{
		m_bCurTopRank = false;
		if (IsUserTopRanker() == true)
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
	/// Both slots are hidden first. If the user leads, only the leader slot shows, titled
	/// SlotTitle3 when more than one top ranker is counted and SlotTitle2 otherwise. If someone
	/// else leads, both slots show. With no leader counted and the user not leading, both stay
	/// hidden under the default title.
	/// </summary>
	public void SetJackpotInfo()
	{
		UpdateTotalChip(JackpotKingUI.Instance.TotalPrize);

		int cnt = JackpotKingUI.Instance.TotalTopRankerCnt;

		m_MyRankSlot.gameObject.SetActive(false);
		m_FirstRankSlot.gameObject.SetActive(false);

		m_labelSlotTitle.text = Localization.Get("PanelJackpotKing_SlotTitle1");

		if (IsUserTopRanker() == true)
		{
			m_FirstRankSlot.gameObject.SetActive(true);
			m_MyRankSlot.gameObject.SetActive(false);

			m_FirstRankSlot.Play(true, true, cnt);

			if (cnt > 1)
				m_labelSlotTitle.text = Localization.Get("PanelJackpotKing_SlotTitle3");
			else
				m_labelSlotTitle.text = Localization.Get("PanelJackpotKing_SlotTitle2");
		}
		else
		{
			if (cnt > 0)
			{
				m_FirstRankSlot.gameObject.SetActive(true);
				m_MyRankSlot.gameObject.SetActive(true);

				m_FirstRankSlot.Play(false, true, cnt);
				m_MyRankSlot.Play(true, false, 0);
			}
		}
	}

	/// <summary>
	/// The user needs at least one play, a best score at least the leader's, and at least as many
	/// plays. For example, 240 over 5 plays against a leader's 240 over 4 counts as top, while 240
	/// over 3 plays does not.
	/// </summary>
	private bool IsUserTopRanker()
	{
		bool isTopRank = false;

		if (JackpotKingUI.Instance.i16MyPlayCnt > 0 && JackpotKingUI.Instance.i16MyBestScore >= JackpotKingUI.Instance.cTopRankInfo.i16BestScore &&
			JackpotKingUI.Instance.i16MyPlayCnt >= JackpotKingUI.Instance.cTopRankInfo.i16PlayCnt)
		{
			isTopRank = true;
		}

		return isTopRank;
	}

	/// <summary>
	/// Checks run in order: season running, enough chips for the fee, replay state visible. Only
	/// then is a chip join sent.
	/// </summary>
	void PlayJackpot()
	{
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
		else
		{
			if (goRePlay.activeSelf == true)
			{
				m_bOldTopRank = m_bCurTopRank;

				JackpotKingUI.Instance.JoinJackpotKingGameReq(EMINI_GAME_COST_TYPE.Chip);
			}
		}
	}

	/// <summary>
	/// Only the replay and AD states react to the play button. The AD state shows the blocking
	/// backdrop and requests the reward video directly.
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
				UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);
				AdManager.Instance.Fyber.RequestRewardVideo("jackpot-king", 1, "replay", string.Empty, OnImpactVideoError);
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
	/// Re-enables the countdown so a reopened panel resumes ticking after an earlier zero disabled
	/// it.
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
	/// The key follows the largest whole unit left; at zero or below, the label shows zeros and the
	/// timer stops.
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

	/// <summary>
	/// While time remains and no ad has been watched, the AD state shows; otherwise the text update
	/// decides. The timer stays enabled either way, so replay appears when time runs out.
	/// </summary>
	void InitJackpotReplayTime()
	{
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
	/// The label uses whole hours from TotalHours, so 1 day 2 h 5 min reads as 26 hours and 5
	/// minutes. It is only refreshed while the ad has been watched. At zero, replay becomes visible
	/// with the play text and the timer stops.
	/// </summary>
	void UpdateJackpotReplayTimeText(System.TimeSpan Time)
	{
		if (0 < Time.TotalSeconds)
		{
			if (JackpotKingUI._bIsViewADForJackpotKing == true)
			{
				goRePlay.SetActive(false);
				goNextChance.SetActive(true);

				labelRePlayTime.text = Localization.Get("PanelJackpotKing_ReplayTime", (int)Time.TotalHours, Time.Minutes, Time.Seconds);
			}
		}
		else
		{
			m_goPlayBtnEffect.SetActive(true);
			m_AniJackpot.Play();
			goRePlay.SetActive(true);
			goNextChance.SetActive(false);
			goAD.SetActive(false);
			labelRePlayTime.text = Localization.Get("PanelJackpotKing_Play");

			m_bEnableReplayJackpotTimer = false;
		}
	}

	/// <summary>
	/// m_nOldTotalChip moves to the target at once, so a value that changes during an animation is
	/// handled by a later poll.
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
	/// A skipped or failed video only lifts the backdrop. A watched one joins with ad-view cost and
	/// reports the reward event.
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
}
