using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;
using GALNEVEX;

public class PhaseGameResult : PhaseBase
{
	public GameObject btnRematch;
	public GameObject btnFindRegame;
	public GameObject btnLeave;

	const float chipAnimStartTime = 1.42f; // do not edit
	const float chipAnimEndTime = 2.1f; // do not edit

	const string playerpref_onetimeofferdisplaytime499 = "OnetimeOfferDisplayTime499";
	const string playerpref_onetimeofferdisplaytime099 = "OnetimeOfferDisplayTime099";
	const string playerpref_startbannerlastday = "startbannerlastday";
	const string playerpref_NewUpdateTime = "NewUpdateTime";

	bool m_isSendReBattle;
	int m_rebattleAckCount;

	BKNetwork.LaneState m_laneState;

	bool m_isPopupCheck;
	bool m_isFindRegame;
	bool m_isPlayCachChipAnim;

	int m_lastAdPlayCount;

	int m_step;
	bool m_bOpenNewUpdatePopup = true;
	public PhaseGameResult()
	{
	}

	public UIPopupPanel panelWin
	{
		get
		{
			return PrefabManager.Instance.panelWin;
		}
	}

	public UIPopupPanel panelLose
	{
		get
		{
			return PrefabManager.Instance.panelLose;
		}
	}

	public UIPopupPanel panelDraw
	{
		get
		{
			return PrefabManager.Instance.panelDraw;
		}
	}

	public PanelScore panelScore
	{
		get
		{
			return PrefabManager.Instance.panelScore;
		}
	}
	public PanelScore panelQuickFireScore
	{
		get
		{
			return PrefabManager.Instance.panelScore;
		}
	}

	public PanelResult panelResult
	{
		get
		{
			return PrefabManager.Instance.panelResult;
		}
	}

	public PanelBtnBack panelBtnBack
	{
		get
		{
			return PrefabManager.Instance.panelBtnBack;
		}
	}

	public PanelStageTop panelStageTop
	{
		get
		{
			return PrefabManager.Instance.panelStageTop;
		}
	}

	public PanelCachChip panelCashChip
	{
		get
		{
			return PrefabManager.Instance.panelCashChip;
		}
	}

	public PanelResultYouGotBonus panelResultYouGotBonus
	{
		get {
			return PrefabManager.Instance.panelResultYouGotBonus;
		}
	}

	public UIPopupPanel panelLevelUp
	{
		get
		{
			return PrefabManager.Instance.panelLevelUp;
		}
	}

	public PanelPopupGameMatchReception panelPopupGameMatchReception
	{
		get
		{
			return PrefabManager.Instance.panelPopupGameMatchReception;
		}
	}

	public PanelPopupBallUnlocked panelBallUnlocked
	{
		get
		{
			return PrefabManager.Instance.panelBallUnlocked;
		}
	}

	protected override void OnInit()
	{
		MoPubManager.OnInterstitialLoadedEvent += ReceivedAd;
		MoPubManager.OnInterstitialFailedEvent += ReceivedAdFailed;
		MoPubManager.OnInterstitialShownEvent += ShownAdAck;
		MoPubManager.OnInterstitialDismissedEvent += CloseAdAck;
		MoPubManager.OnInterstitialClickedEvent += ClickedAdAck;
	}

	protected override void OnEnter()
	{
		btnRematch = panelResult.btnRematch;
		btnFindRegame = panelResult.btnFindRegame;
		btnLeave = panelResult.btnLeave;

		UIEventListener.Get(btnRematch).onClick = OnClickFunction;
		UIEventListener.Get(btnFindRegame).onClick = OnClickFunction;
		UIEventListener.Get(btnLeave).onClick = OnClickFunction;

		m_rebattleAckCount = 0;
		m_isSendReBattle = false;
		m_isFindRegame = false;
		m_isPlayCachChipAnim = false;

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		BKNetwork.Instance.ReBattleAck = ReBattleAck;
		BKNetwork.Instance.NotifyExpiredReBattleWaittingTime = NotifyExpiredReBattleWaittingTime;

		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

		bool isBegginerTutorialMode = (AccountStatisticsManager.Instance.TotalPlayCount == 1 && StageManager.Instance.CurrentStageId == ShardConfigInfo.Instance.BeginnerStageID);

		m_laneState = BKNetwork.Instance.CurrentLaneState;
		btnRematch.SetActive(m_laneState != BKNetwork.LaneState.None && !isBegginerTutorialMode);
		btnFindRegame.SetActive(m_laneState == BKNetwork.LaneState.None && (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Normal || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Quickfire) && !isBegginerTutorialMode);
		btnLeave.SetActive(m_laneState == BKNetwork.LaneState.None && GameManager.Instance.IsWithFriendGame() || isBegginerTutorialMode);

		m_isPopupCheck = false;

		CRankingInfo league = RankManager.Instance.MyInfo(RankingType.League, 2);

		byte leagueTier = 0;
		int leagueRank = 0;
		long leagueScore = 0;
		int i32MainLeagueID = 0;
		int i32SubLeagueID = 0;

		if(league != null)
		{
			leagueTier = league.Tier;
			leagueRank = league.Ranking;
			leagueScore = league.Score;
			i32MainLeagueID = league.i32MainLeagueID;
			i32SubLeagueID = league.i32SubLeagueID;
		}

		BowlingPlayerManager.Instance.SetPlayerInfo(false, 
			AccountManager.Instance.UID,
			AccountManager.Instance.PID,
			AccountManager.Instance.Level,
			AccountManager.Instance.Exp,
			AccountManager.Instance.Name,
			AccountManager.Instance.Chip,
			AccountManager.Instance.CountryCode,
			EquipmentManager.Instance.CurrentBallId,
			EquipmentManager.Instance.CurrentPinId,
			EquipmentManager.Instance.CurrentLaneId,
			EquipmentManager.Instance.CurrentInteriorID,
			AccountStatisticsManager.Instance.TotalWinCount,
			AccountStatisticsManager.Instance.TotalPlayCount,
			AccountStatisticsManager.Instance.CurrentWinStreak,
			AccountStatisticsManager.Instance.MaxWinStreak,
			AccountStatisticsManager.Instance.TotalWinningChip,
			AccountManager.Instance.IsFacebookLogin,
			AccountManager.Instance.FacebookID,
			leagueTier,
			leagueRank,
			leagueScore,
			AccountManager.Instance.IsNationalPlayer,
			i32MainLeagueID,
			i32SubLeagueID,
			AccountManager.Instance.ActorID,
			AccountStatisticsManager.Instance.TournamentPlayCnt,
			AccountStatisticsManager.Instance.TournamentWonCnt,
			AccountStatisticsManager.Instance.TrickShotPlayCnt,
			AccountStatisticsManager.Instance.TrickShotWonCnt,
			AccountStatisticsManager.Instance.QuickFirePlayCnt,
			AccountStatisticsManager.Instance.QuickFireWonCnt,
			AccountStatisticsManager.Instance.Pin100PlayCnt,
			AccountStatisticsManager.Instance.Pin100WonCnt
			);

		PlayResult();

		if (AccountManager.Instance.IsNewInstaller)
		{
			CommonDefine.GameMode mode = GameManager.Instance.CurrentGameMode;
			int allPlay = AccountManager.Instance.AllGamePlayCount;
			if (mode == CommonDefine.GameMode.Normal || mode == CommonDefine.GameMode.PlayWithFriendMenu || mode == CommonDefine.GameMode.Single)
			{
				if (allPlay <= 5)
				{
					int inviteType = (mode == CommonDefine.GameMode.Normal) ? 1 : (mode == CommonDefine.GameMode.PlayWithFriendMenu) ? 2 : 3; // select game mode

					int socreValue = 0;
					int result = (BowlingGameSystem.Instance.IsLastWin) ? 1 : 0;

					if(PanelPopupPauseWarning.isLeaveGame == true)
						result = -1;

					foreach (BowlingPlayer bowlingPlayer in BowlingPlayerManager.Instance.Players)
					{
						if (bowlingPlayer.IsMine)
						{
							socreValue = bowlingPlayer.ScoreBoard.TotalScore;
							break;
						}
					}

					if(allPlay <= 2)
					{
						GameGoliath.Instance.EventTutorial(socreValue, result, allPlay);
					}
				}
			}
		}

		if (GDPRManager.Instance.IsShowPrivacyPolicyPopup == true)
		{
			if (GDPRManager.Instance.iIncentiveTargetedAdAppearanceLocation == 1)
				GDPRManager.Instance.ClickGetAd(callInterstitialsAd, "video_ad", true);
			else if (GDPRManager.Instance.ConsentTargetedInterstitialAfterNo == 1)
				callInterstitialsAd(true);
		}
		else
			callInterstitialsAd(true);
	}

	private void callInterstitialsAd(bool is_val)
	{
		if (is_val == true)
		{
			if (IsRequestInterstitialsAd() == true)
			{
				if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single)
				{
					if (AccountManager.Instance.GamePlayCount >= AdManager.Instance.AdViewOverPlayCntForOnceLogin)
					{
						if (m_lastAdPlayCount > 0)
						{
							if (AccountManager.Instance.GamePlayCount >= m_lastAdPlayCount + AdManager.Instance.AdViewOverPlayCntAfterLastAdView)
							{
								UpdateAd();
							}
						}
						else
						{
							UpdateAd();
						}
					}
				}
			}
		}
	}

	void UpdateAd()
	{
		AdManager.Instance.mopubRequestInterstitialAd();
	}

	void ReceivedAd(string msg)
	{
		if (_activeSelf)
		{
		}
	}

	void ReceivedAdFailed(string msg, string msg2)
	{

	}

	void CloseAdAck(string msg)
	{
		AdManager.Instance.OnCashStart();
	}

	void ShownAdAck(string msg)
	{
		AdManager.Instance.showInterstitialAd();

		PlayerPrefs.SetInt(playerpref_startbannerlastday, Utility.DayCount());
		m_lastAdPlayCount = AccountManager.Instance.GamePlayCount;

		AccountManager.Instance.AddInterstitialsAd();
	}

	void ClickedAdAck(string msg)
	{
		GameGoliath.Instance.EventInterstitial("clicked", string.Empty);
	}

	private bool IsRequestInterstitialsAd()
	{
		if (OptionManager.Instance.IsViewInterstitialAD
			&& AccountManager.Instance.ConnectCount > AdManager.Instance.AdViewOverFirstLoginCnt
			&& !AccountManager.Instance.IsADFree
			&& AccountManager.Instance.InterstitialsAdCount < AdManager.Instance.MaxAdViewCntForOnceLogin)
		{
			return true;
		}

		return false;
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		PlayWithFriendsUI.Instance.CloseGameMatch();
		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

		panelBtnBack.OutNow();
		panelStageTop.OutNow();
		panelResultYouGotBonus.OutNow();
		panelCashChip.OutNow();
		panelScore.OutNow();
		panelResult.OutNow();

		AbusingProgramManager.Instance.HackSystemCheck(GameManager.Instance.CurrentGameMode);

		BKNetwork.Instance.ReBattleAck = null;
		BKNetwork.Instance.NotifyExpiredReBattleWaittingTime = null;

		if (BowlingGameSystem.Instance.IsLastLose)
		{
			HotDealManager.Instance.LoseStageID = StageManager.Instance.CurrentStageId;
		}

		m_step = 0;
	}

	void Update()
	{
		UpdateLaneState();

		if (UIPopupPanelManager.IsProcessed)
		{
			if (m_laneState == BKNetwork.LaneState.WaitAction)
			{
				BKNetwork.Instance.GameReadyActionComplete();
			}
			else if (m_laneState == BKNetwork.LaneState.Ready)
			{
				BKNetwork.Instance.GameReadyComplete();
			}
			else if (m_laneState == BKNetwork.LaneState.Game)
			{
				if (m_isSendReBattle)
				{
					BowlingGameSystem.Instance.ReMatch();
				}

				if(GameManager.Instance.IsQuickfire())
				{
					PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Quickfire);
				}
				else
				{
					PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Game);
				}
			}
			else if (m_laneState == BKNetwork.LaneState.None)
			{
				if (m_isFindRegame)
				{
					if(GameManager.Instance.IsQuickfire())
					{
						PhaseManager.Instance.ChangePhase(CommonDefine.Phase.QuickfireReady);
					}
					else
					{
						PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
					}

				}
				else
				{
					PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
				}
			}
		}

		if (!m_isPopupCheck && !panelResult.IsInOrOutAnimationPlaying)
		{
			PopupCheck();
		}
	}

	void LateUpdate()
	{
		UpdateCashChip();
	}

	void UpdateCashChip()
	{
		if (!m_isPlayCachChipAnim && panelCashChip._activeSelf)
		{
			if (BowlingGameSystem.Instance.IsLastWin)
			{
				panelCashChip.PlayChipAnim(chipAnimStartTime, chipAnimEndTime, AccountManager.Instance.Chip - ChangedAccountManager.Instance.ChangeChip, AccountManager.Instance.Chip);
			}

			m_isPlayCachChipAnim = true;
		}
	}

	void UpdateLaneState()
	{
		if (m_laneState != BKNetwork.Instance.CurrentLaneState)
		{
			// dispose leave lane
			if (!btnLeave.activeSelf)
			{
				switch (BKNetwork.Instance.CurrentLaneState)
				{
				case BKNetwork.LaneState.None:
					{
						panelResult.UpdateChat(false);

						btnRematch.SetActive(false);
						btnFindRegame.SetActive(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Normal || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Quickfire);
						btnLeave.SetActive(GameManager.Instance.IsWithFriendGame());
					}
					break;
				case BKNetwork.LaneState.WaitAction:
					{
						btnRematch.SetActive(true);
						btnFindRegame.SetActive(false);
						btnLeave.SetActive(false);

						ReadyGame();
					}
					break;
				case BKNetwork.LaneState.Ready:
					{

					}
					break;
				case BKNetwork.LaneState.Game:
					{

					}
					break;
				default:
					break;
				}
			}

			m_laneState = BKNetwork.Instance.CurrentLaneState;
		}
	}

	void PlayResult()
	{
		if(GameManager.Instance.IsQuickfire())
		{
			UIPopupPanel panelResultMessage;
			if (BowlingGameSystem.Instance.IsLastWin){panelResultMessage = panelWin;}
			else if (BowlingGameSystem.Instance.IsLastLose){panelResultMessage = panelLose;}
			else{panelResultMessage = panelDraw;}

			panelStageTop.SetStageId(StageManager.Instance.CurrentStageId);

			panelQuickFireScore.inAnimationName = "ScoreStop";
			panelQuickFireScore.isAutomaticallyOut = false;
			panelQuickFireScore.gameObject.transform.localPosition = new Vector3(0, 85, 0);
			UIPopupPanelManager.Play(panelQuickFireScore);

			UIPopupPanelManager.Play(panelScore, panelResultMessage);
			UIPopupPanelManager.Play(panelResult, panelBtnBack, panelStageTop, panelCashChip, panelResultYouGotBonus);
		}
		else
		{
			UIPopupPanel panelResultMessage;
			if (BowlingGameSystem.Instance.IsLastWin){panelResultMessage = panelWin;}
			else if (BowlingGameSystem.Instance.IsLastLose){panelResultMessage = panelLose;}
			else{panelResultMessage = panelDraw;}

			panelStageTop.SetStageId(StageManager.Instance.CurrentStageId);
			UIPopupPanelManager.Play(panelResultMessage, panelScore);

			UIPopupPanelManager.Play(panelResult, panelBtnBack, panelStageTop, panelCashChip, panelResultYouGotBonus);
		}
	}

	void ReadyGame()
	{
		panelResult.Out();
		panelBtnBack.Out();
	}

	void PopupCheck()
	{
		m_isPopupCheck = true;

		PlayWithFriendCheck();

		if (ChangedAccountManager.Instance.ChangeLevel > 0)
		{
			BallShopProductInfo[] productInfos = ShopInfoManager.Instance.GetBallProductInfos();
			List<BallShopProductInfo> productInfosList = new List<BallShopProductInfo>();

			foreach (BallShopProductInfo productInfo in productInfos)
			{
				if (!EquipmentManager.Instance.IsMyBall(productInfo.ballId) && AccountManager.Instance.Level == productInfo.buyLevel)
				{
					productInfosList.Add(productInfo);
				}
			}

			if(productInfosList.Count > 0)
			{
				panelBallUnlocked.SetBallShopProductInfoList(productInfosList.ToArray());
				UIPopupPanelManager.PlayPopup(panelBallUnlocked);
			}
			else
			{
				UIPopupPanelManager.PlayPopup(panelLevelUp);
			}

			#region achievement
			AchievementManager.Instance.LevelUp(AccountManager.Instance.Level);
			#endregion
		}

		PopupUI.Instance.OpenSeasonEnds();
		PopupUI.Instance.OpenSeasonStarts();
		if (AccountManager.Instance.IsNewInstaller)
		{
			if (ABTestManager.Instance.GetTutorialNewVersion)
			{
				if (AccountManager.Instance.ConnectCount > 1 && AccountManager.Instance.IsTutorialWin)
				{
					HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.Result);
				}
			}
			else
			{
				if (AccountManager.Instance.AllGamePlayCount >= 3 && AccountManager.Instance.ClearBeginnerTutorial == true)
				{
					HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.Result);
				}
			}
		}
		else
		{
			HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.Result);
		}

		CollectPieceCheck();
	}

	void PlayWithFriendCheck()
	{
		if ((PlayWithFriendManager.Instance.IsRecieved && PlayWithFriendManager.Instance.CancelOpponentInfo == null) || (PlayWithFriendManager.Instance.IsInGameFacebookFriend))
		{
			PlayWithFriendsUI.Instance.CloseGameMatch();
			UIPopupPanelManager.PlayPopup(panelPopupGameMatchReception);
		}
	}

	void CollectPieceCheck()
	{
		if (EquipmentManager.Instance.IsCollectPiece)
		{
			EquipmentManager.Instance.IsCollectPiece = false;
			int notDisplayMinPlayCount = 3;
			if (ABTestManager.Instance.GetTutorialNewVersion)
			{
				notDisplayMinPlayCount = 4;
			}

			if (AccountManager.Instance.AllGamePlayCount >= notDisplayMinPlayCount && AccountManager.Instance.ClearBeginnerTutorial == true)
			{
				PopupUI.Instance.OpenGotapieceT();
			}
		}
	}

	void FindRegame()
	{
		if (! StageManager.Instance.CurrentStageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
		{
			ShopUI.Instance.OpenChipShop();
		}
		else
		{
			m_isFindRegame = true;
			panelResult.Out();
			GameManager.Instance.RematchCount = 0;
			GameManager.Instance.IsAllInGame = false;
		}
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnRematch)
		{
			if (((GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Normal || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Quickfire) && AccountManager.Instance.Chip > 0) ||
				AccountManager.Instance.Chip >= BowlingGameSystem.Instance.NextGameEntryChip)
			{
				if (!m_isSendReBattle)
				{
					BKNetwork.Instance.ReBattle();
					m_isSendReBattle = true;
				}
			}
			else
			{
				ShopUI.Instance.OpenChipShop();
				BKNetwork.Instance.SendChat("Game_Chat_NoMoney");
			}
		}
		else if (go == btnFindRegame)
		{
			FindRegame();
		}
		else if (go == btnLeave)
		{
			BackBtnClick();
		}
	}

	void ReBattleAck(int nPID)
	{
		m_rebattleAckCount++;

		if (m_rebattleAckCount >= 2)
		{
			panelBtnBack.Out();
			GameManager.Instance.RematchCount = GameManager.Instance.RematchCount + 1;
		}
	}

	void NotifyExpiredReBattleWaittingTime()
	{
		BKNetwork.Instance.LeaveLane();
		panelResult.Out();
	}

	void BackBtnClick()
	{
		PlayWithFriendManager.Instance.CancelFriendBattle();

		BKNetwork.Instance.LeaveLane();
		panelResult.Out();

		GameManager.Instance.RematchCount = 0;
		GameManager.Instance.IsAllInGame = false;

		///선택 업데이트에 사용하는 코드 ///
		if (AccountManager.Instance.IsSelectiveUpdate)
		{
			if (m_bOpenNewUpdatePopup)
			{
				PopupUI.Instance.OpenNewUpdatePopup(OkNextPopup);
				m_bOpenNewUpdatePopup = false;
			}

			else
			{
				OkNextPopup();
			}
		}
		else
		{
			OkNextPopup();
		}
	}
	void OkNextPopup()
	{
	}
}
