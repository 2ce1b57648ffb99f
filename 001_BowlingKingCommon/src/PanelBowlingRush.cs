/*
 * Runs the Bowling Rush lobby popup. On entry it fetches and lays out the weekly ranking, fills
 * the reward table and the season reset countdown, and picks which of three entry options to show.
 * A play request walks a fixed chain: the first option (remaining plays, chip entry fee), then a
 * rewarded video, then a cash entry. The chosen path is stored in m_beginType and read back when
 * the server's join acknowledgement arrives; that handler deducts the matching cost and switches
 * to the game phase. Play counters and their refresh time are statics on PanelMiniGamesMenu and
 * are refilled by a once-per-second check.
 */
using UnityEngine;
using System.Collections;
using System;
using BKNetworkFrameworkCS;
using System.Collections.Generic;

public class PanelBowlingRush : UIPopupPanel {
	[SerializeField] private GameObject m_ObjLoading;

	[SerializeField] private GameObject m_btnClose;
	[SerializeField] private GameObject m_btnPlay;
	[SerializeField] private GameObject m_btnInfo;
	[SerializeField] private GameObject m_btnLastWeek;

	[SerializeField] private UIGrid m_grid;
	[SerializeField] private GameObject m_obContent;
	[SerializeField] private PanelBowlingRushContent m_myInfo;

	[System.Serializable]
	private class iWeekRankReward {
		public UILabel m_strRank;
		public UISprite m_icon;
		public UILabel m_strRewardNum;
	}
	[SerializeField] private iWeekRankReward[] m_weekRankReward;

	[SerializeField] private UILabel m_strWeekResetTime;

	/// <summary>
	/// SetStateInfo leaves exactly one of these active, and the index decides which option it
	/// stands for.
	/// </summary>
	[SerializeField] private GameObject[] m_obPlay; 		// 무료 플레이, 광고플레이, 다이아플레이

	[SerializeField] private UILabel m_strPlayCashNum;
	[SerializeField] private UILabel m_strPlayChipNum;

	/// <summary>
	/// Static, so it survives closing and reopening the panel. It holds the highest score known on
	/// this client: the result screen's server total merged with ranking data, so the score shown
	/// never drops below either source.
	/// </summary>
	private static int _ObtainRushGameScore = 0;		// NBUG_23241 회색 돔 치트 패치
	public static int ObtainRushGameScore { set { _ObtainRushGameScore = value; } }

	/// <summary>
	/// Set just before a join request is sent, read in JoinBowlingRushGameAck to pick the cost to
	/// deduct, and reset to 0 on success.
	/// </summary>
	private int m_beginType; //1.무료플레이   2.광고플레이   3.다이아플레이
	/// <summary>
	/// Set when a video-paid game starts; OnIn checks it after the player returns from that game.
	/// </summary>
	private bool m_bEndAdsPlay = false; 		// 광고 시청후 종료 플레이시 Hot Deal 보여줌.

	private List<GameObject> m_arrContents = new List<GameObject>();

	/// <summary>
	/// All four buttons share one handler, which tells them apart by comparing the sender.
	/// </summary>
	void Awake () {
		UIEventListener.Get(m_btnClose).onClick = OnClickFunction;
		UIEventListener.Get(m_btnPlay).onClick = OnClickFunction;
		UIEventListener.Get(m_btnInfo).onClick = OnClickFunction;
		UIEventListener.Get(m_btnLastWeek).onClick = OnClickFunction;
	}

	// Use this for initialization
	void Start () {
	}


	/// <summary>
	/// Each open adds the video handler with +=, so the -= in OnOut is what keeps a second open
	/// from calling EndVideoStep twice per video.
	/// </summary>
	protected override void OnIn(bool isFirstCall) {
		AdManager.Instance.Fyber.eventBrandEngageResult += OnImpactVideoCompleted;
		AdManager.Instance.Fyber.RewardCenterAvailable = true;
		AdManager.Instance.Fyber.SetEventErrorDelegate(null);

		// Runs as a coroutine, so the ranking fills in over later frames while the rest of this
		// method continues at once.
		StartCoroutine(UpdateRank());
		SetWeekRankReward();
		SetStateInfo();


		// FreePlay, 다이아, 칩플레이 갯수 갱신시 필요.
		m_strPlayCashNum.text = ShardConfigInfo.Instance.BowlingRush_ntryfee_amount.ToString();
		// With the "#,###" format a fee of 0 prints as an empty string, not "0".
		m_strPlayChipNum.text = ShardConfigInfo.Instance.BwolingRush_entryfee_amount.ToString("#,###");

		// First call after 1 second, then every second; OnOut cancels it by the same method name.
		InvokeRepeating("UpdateRestorePlayTime", 1f, 1f);
		PrefabManager.Instance.panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);
		// 인게임 노래 중지
		PhaseManager.Instance.StopOutGameLastBGM();
		AudioManager.Instance.PlayOutgameBGMClip(JackpotKingUI.Instance.m_BgmAudioClip, true);

		// 광고플레이 종료시,, Hot Deal 노출
		if (m_bEndAdsPlay == true && PanelMiniGamesMenu._BowlingRushRemainPlayCnt <= 0) {
			HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.BowlingRushEnd);
			m_bEndAdsPlay = false;
		}
	}

	protected override void OnOut() {
		AdManager.Instance.Fyber.eventBrandEngageResult -= OnImpactVideoCompleted;
		AdManager.Instance.Fyber.RewardCenterAvailable = false;
		AdManager.Instance.Fyber.SetEventErrorDelegate(null);
		CancelInvoke("UpdateRestorePlayTime");
		PrefabManager.Instance.panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);
		// 게임 시작 후 프로필 이미지 체크를 할 수 없는 망함 상황으로 인해 수정 T.T
		// 게임 시작 전에 이미지 체크를 끝마쳤다면 강제로 클리어
		FacebookManager.Instance.ClearUpdateProfileLoadInfo();
	}

	/// <summary>
	/// When server time reaches the refresh time, both counters are refilled from config and the
	/// next refresh is set from the current server time. Example: a period of 60 sets the next
	/// refresh one hour after this check.
	/// </summary>
	void UpdateRestorePlayTime() {
		if (PanelMiniGamesMenu._BowlingRushRefreshPlayTime.Subtract(BKNetwork.Instance.ServerTime).TotalSeconds <= 0) {
			PanelMiniGamesMenu._BowlingRushRemainPlayCnt = ShardConfigInfo.Instance.BowlingRush_freechance_amount;
			PanelMiniGamesMenu._BowlingRushRemainViewADCnt = ShardConfigInfo.Instance.BowlingRush_adentry_amount;
			PanelMiniGamesMenu._BowlingRushRefreshPlayTime = BKNetwork.Instance.ServerTime.AddMinutes((double)ShardConfigInfo.Instance.BowlingRush_freechance_period);
			SetStateInfo();
		}
	}

	void SetStateInfo() {
		// Measured against the device clock (DateTime.Now), while play refresh uses server time.
		TimeSpan resetTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.BowlingRush) - DateTime.Now;

		if (resetTime.TotalSeconds > 0) {
			string localizeKey = string.Empty;
			
			// The key is chosen by the largest whole unit left: 1 day 3 hours picks the Day key,
			// 45 minutes picks the Min key. All four parts are always passed, and the localized
			// text chooses which to show.
			if (resetTime.TotalDays >= 1) {
				localizeKey = "PanelJackpotKing_SeasonResetTime_Day";
			} else if (resetTime.TotalHours >= 1) {
				localizeKey = "PanelJackpotKing_SeasonResetTime_Hour";
			} else {
				localizeKey = "PanelJackpotKing_SeasonResetTime_Min";
			}

			m_strWeekResetTime.text = Localization.Get(localizeKey, resetTime.Days, resetTime.Hours, resetTime.Minutes, resetTime.Seconds);

		} else {
			//시간 없으면 0으로 보여주기..아니면 시간 8시간에서 ... 업데이트 하는 경우
			m_strWeekResetTime.text = Localization.Get("PanelJackpotKing_SeasonResetTime_Hour", 0, 0, 0, 0);
		}


		// 무료플레이 => 광고플레이 => 다이아플레이
		m_obPlay[0].SetActive(PanelMiniGamesMenu._BowlingRushRemainPlayCnt > 0);
		// Priority order: the video option appears only when the first option is hidden, and the
		// cash option only when both others are hidden.
		m_obPlay[1].SetActive(!m_obPlay[0].activeSelf && PanelMiniGamesMenu._BowlingRushRemainViewADCnt > 0);
		m_obPlay[2].SetActive(!m_obPlay[0].activeSelf && !m_obPlay[1].activeSelf);
	}

	/// <summary>
	/// Destroys the previous rows, requests ranks 1 to 50, then waits until RankManager reports the
	/// list complete before building the rows. The loading indicator stays up for the whole wait.
	/// </summary>
	IEnumerator UpdateRank() {
		m_ObjLoading.SetActive(true);
		
		m_obContent.SetActive(false);
		m_myInfo.gameObject.SetActive(false);
		foreach (GameObject go in m_arrContents)
			DestroyImmediate(go);
		m_arrContents.Clear();

		RankManager.Instance.RequestRankingList(RankingType.BowlingRush, 1, 50);

		// Yields one frame after the request, before polling starts.
		yield return null;
		
		while (!RankManager.Instance.IsRankingListUpdateComplete(RankingType.BowlingRush, 2)) yield return null;

		SetRankingSlotContent();
	
		m_ObjLoading.SetActive(false);
	}

	/// <summary>
	/// m_obContent is a hidden template. Each entry clones it as a sibling named with a two-digit
	/// index (i = 7 gives "Content07"), so the grid's alphabetic sort keeps list order for the 50
	/// rows requested.
	/// </summary>
	private void SetRankingSlotContent() {
		m_obContent.SetActive(false);

		// NBUG_23241 회색 돔 치트 패치
		CRankingInfo myRankingInfo = RankManager.Instance.MyInfo(RankingType.BowlingRush, 2);
		// Raises the cached score to the server's value for this player when the server's value is
		// higher.
		if (myRankingInfo != null && myRankingInfo.Score > _ObtainRushGameScore)
			_ObtainRushGameScore = (int)myRankingInfo.Score;

		List<CRankingUserData> rank = RankManager.Instance.GetRankingList(RankingType.BowlingRush, 2);

		if (rank != null) {
			int count = rank.Count;

			m_myInfo.gameObject.SetActive(true);	
			// The pinned row starts from the cached score and is overwritten below if the player
			// appears in the list.
			m_myInfo.initializeMeDefault(_ObtainRushGameScore);
			for (int i = 0; i < count; i++) {
				GameObject contentObj = Instantiate(m_obContent) as GameObject;
				contentObj.name = "Content" + i.ToString("D2");
				contentObj.transform.parent = m_obContent.transform.parent;
				contentObj.transform.localScale = Vector3.one;
				contentObj.transform.localPosition = Vector3.zero;
				contentObj.SetActive(true);
				m_arrContents.Add(contentObj);

				bool isMe = false;
				// Reconciles both ways: cached 1200 against server 1000 shows 1200; cached 800
				// against server 1000 raises the cache to 1000.
				if (rank[i].UserPID == AccountManager.Instance.PID) {
					// NBUG_23241 회색 돔 치트 패치
					if (_ObtainRushGameScore > rank[i].Score)
						rank[i].Score = _ObtainRushGameScore;
					else
						_ObtainRushGameScore = (int)rank[i].Score;

					m_myInfo.initialize(rank[i], true);
					GameGoliath.Instance.EventRanking(rank[i].Ranking, RankingType.BowlingRush.ToString());
					isMe =true;
				}

				// item
				PanelBowlingRushContent item = contentObj.GetComponentInChildren<PanelBowlingRushContent>();
				if (item != null) {
					item.initialize(rank[i], isMe);
				}
			}
		}

		// Sorting by name is what orders the rows, because every clone is placed at the same local
		// position.
		m_grid.sorting = UIGrid.Sorting.Alphabetic;
		m_grid.Reposition();
	}


	/// <summary>
	/// Rank text is a single number when min equals max (for example "3"), otherwise a range such
	/// as "4-10". Reward types other than cash, chip and ticket keep the diamond icon.
	/// </summary>
	void SetWeekRankReward() {
		List<RankingRewardInfo> weekReward = RankManager.Instance.GetRankReward(RankingType.BowlingRush, 0);

		if (weekReward != null) {
			for (int i = 0; i < weekReward.Count; i++) {
				RankingRewardInfo rri = weekReward[i];

				if (rri.conditionValueMin == rri.conditionValueMax) {
					m_weekRankReward[i].m_strRank.text = rri.conditionValueMin.ToString();
				} else {
					m_weekRankReward[i].m_strRank.text = rri.conditionValueMin + "-" + rri.conditionValueMax.ToString();
				}

				string spriteName = "GiftBoxDiamondIcon";
				if (rri.rewardType == RewardType.Cash) {
					spriteName = "GiftBoxCashIcon";
				} else if (rri.rewardType == RewardType.Chip) {
					spriteName = "GiftBoxChipIcon";
				} else if (rri.rewardType == RewardType.Ticket) {
					spriteName = "GiftBoxTicketIcon";
				}

				m_weekRankReward[i].m_icon.spriteName = spriteName;
				m_weekRankReward[i].m_icon.MakePixelPerfect();

				// A reward value of 0 prints as an empty string under this format.
				m_weekRankReward[i].m_strRewardNum.text = rri.rewardValue.ToString("#,###");
			}
		}
	}

	/// <summary>
	/// Both video outcomes end in EndVideoStep; this handler is subscribed in OnIn.
	/// </summary>
	void OnImpactVideoCompleted(string rewardItemKey, bool skipped){
		EndVideoStep(skipped);
	}

	/// <summary>
	/// Passed as the error callback to RequestRewardVideo in callBowlingRushViewAD.
	/// </summary>
	void OnImpactVideoError(bool skipped){
		EndVideoStep(skipped);
	}

	/// <summary>
	/// Removes the input blocker raised before the video request. Only a video that was not skipped
	/// sends the join request, with the ViewAD cost type.
	/// </summary>
	private void EndVideoStep(bool skipped)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();

		if(skipped == false)
		{
			//게임시작
			//ViewAD 0
			BKNetwork.Instance.JoinBowlingRushGameReq(BowlingKingCommon.EMINI_GAME_COST_TYPE.ViewAD);
			GameGoliath.Instance.EventVideoAds ("bowling_rush", 1, "replay", "", "get_reward");
		}
	}

	/// <summary>
	/// Installed as JoinBowlingRushAck before any join path starts. On success it adjusts local
	/// counters and balances for the path in m_beginType. On failure it shows the error code name
	/// as a localization key, and m_beginType keeps its value.
	/// </summary>
	void JoinBowlingRushGameAck(int i32ErrorCode)
	{
		BowlingKingCommon.COMMON_ERROR_CODE resultCode = (BowlingKingCommon.COMMON_ERROR_CODE)i32ErrorCode;
		m_bEndAdsPlay = false;

		if (resultCode == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_SUCCESS) {
			// 인게임 노래 중지
			AudioManager.Instance.StopOutgameBGM();

			if (m_beginType == 1) {
				// The first option both uses up a play and subtracts the chip entry fee.
				PanelMiniGamesMenu._BowlingRushRemainPlayCnt--;
				AccountManager.Instance.Chip -= ShardConfigInfo.Instance.BwolingRush_entryfee_amount;
			}
			else if (m_beginType == 2) {
				PanelMiniGamesMenu._BowlingRushRemainViewADCnt--;
				// Marks the game as video-paid so the Hot Deal check in OnIn can fire on return.
				m_bEndAdsPlay = true;
			}
			else if (m_beginType == 3) {
				AccountManager.Instance.Cash -= ShardConfigInfo.Instance.BowlingRush_ntryfee_amount;
			}
			m_beginType = 0;
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRolltheBall);
		} 
		else {
			PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), Localization.Get(resultCode.ToString()));
		}
	}

	void OnClickFunction(GameObject go) {
		if (m_btnClose == go) {
			BackBtnClick();
		} else if (m_btnPlay == go) {
			// The game needs the "Hurdle" asset bundle to be downloaded; without it the play
			// button only shows a notice.
			if (!DownloadAssetManager.Instance.IsAsset("Hurdle")){
				PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), Localization.Get("ERROR_BOWLING_RUSH_NOT_FOUND_HURDLE_SET"));
				return;
			}

			// Set before every path, including the video path, whose join request is sent later
			// from EndVideoStep.
			BKNetwork.Instance.JoinBowlingRushAck = JoinBowlingRushGameAck;
			// 무료플레이 => 광고플레이 => 다이아플레이
			if (PanelMiniGamesMenu._BowlingRushRemainPlayCnt > 0)
			{
				// When chips are short, this opens the chip shop and does not fall through to the
				// video or cash options.
				if (AccountManager.Instance.Chip >= ShardConfigInfo.Instance.BwolingRush_entryfee_amount)
				{
					m_beginType = 1;
					BKNetwork.Instance.JoinBowlingRushGameReq(BowlingKingCommon.EMINI_GAME_COST_TYPE.Chip);
				}
				else
				{
					ShopUI.Instance.OpenChipShop();
				}
			} 
			else if (PanelMiniGamesMenu._BowlingRushRemainViewADCnt > 0) {
				// The video option goes through the GDPR consent helper, which reports back
				// through callBowlingRushViewAD.
				GDPRManager.Instance.ClickGetAd(callBowlingRushViewAD, "video_ad", false);
			}
			else {
				// A confirmation popup shows the cash fee; OK goes to onClickOKChipNotic.
				PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFailNotice"),
					Localization.Get("BowlingRush_Ready_Enter_Chip_Confirm", ShardConfigInfo.Instance.BowlingRush_ntryfee_amount), 
					onClickOKChipNotic, 
					onClickCancelChipNotic);
			}
		} else if (m_btnInfo == go) {
			UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelBowlingRushInfo);
		} else if (m_btnLastWeek == go) {
			UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelBowlingRushLastWeekResult);
		}
	}

	/// <summary>
	/// On true it records the video path, blocks input for 10 seconds and requests the video. On
	/// false it goes straight to the cash path, with no confirmation popup.
	/// </summary>
	void callBowlingRushViewAD(bool is_val)
	{
		if (is_val) {
			m_beginType = 2;
			//게임시작
			//ViewAD 0
			UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10f);
			AdManager.Instance.Fyber.RequestRewardVideo("bowling_rush", 1, "replay", "", OnImpactVideoError);
		}
		else
		{
			onClickOKChipNotic();
		}
	}

	void onClickOKChipNotic() {
		// When cash is short, this opens the cash shop instead of sending a request.
		if (AccountManager.Instance.Cash >= ShardConfigInfo.Instance.BowlingRush_ntryfee_amount) {
			m_beginType = 3;
			BKNetwork.Instance.JoinBowlingRushGameReq(BowlingKingCommon.EMINI_GAME_COST_TYPE.Cash);
		} else {
			ShopUI.Instance.OpenCashShop();
		}
	}

	void onClickCancelChipNotic() {
	}

	/// <summary>
	/// Restores the previous menu music, closes the popup and returns to the main menu in its
	/// mini-game state.
	/// </summary>
	void BackBtnClick() {
		AudioManager.Instance.StopOutgameBGM();
		PhaseManager.Instance.PlayOutGameLastBGM();
		Out();

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		//offaction 전에 따로 호출해줘도 되는 코드지만 확실히 하기 위하여
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
		PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
	}
}
