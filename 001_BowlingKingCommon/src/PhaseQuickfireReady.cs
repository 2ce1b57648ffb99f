/*
 * Runs the waiting screen before a quickfire or friend match. On entry it resets the opponent
 * objects and game managers, fills in the local player's profile, shows the VS panels and sends
 * one of three join requests: a quickfire lane, accepting a received friend battle, or starting a
 * friend battle. Update polls BKNetwork.Instance.CurrentLaneState each frame, and ChangeState maps
 * each change to a panel step until the Game state switches to the Quickfire phase. A leave can
 * come from the back button, the OK button of a failure popup, a failed join or a None state from
 * the server; when it is marked, StartNextPhase goes to the main menu instead. A server switch
 * runs as a coroutine, and no leave is marked until it finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PhaseQuickfireReady : PhaseBase 
{
	private bool m_bIsFirst = true;

	/// <summary>
	/// Shown after the Ready state has been reported to the server, while waiting for the game to
	/// start; hidden on leave, on retry and by the OK button.
	/// </summary>
	public GameObject m_ObjLoading;

	/// <summary>
	/// Set when the lane join ack fails with code 1008 and cleared on each entry.
	/// </summary>
	private bool m_isReceiveNotMatched = false;
	/// <summary>
	/// Set once the VS panel has gone inactive and the other panels have been sent out; Update acts
	/// on the next step only after this.
	/// </summary>
	private bool m_isOuting = false;
	/// <summary>
	/// Guards LeaveLane against running twice, and makes StartNextPhase choose the main menu over
	/// Quickfire.
	/// </summary>
	private bool m_isLeaveLane = false;
	private bool m_isChangeGameseServer = false;

	/// <summary>
	/// Last lane state handled by ChangeState. Starting at None means a later drop back to None
	/// from another state is seen as a change and runs LeaveLane(true).
	/// </summary>
	private BKNetwork.LaneState m_lastLaneState = BKNetwork.LaneState.None;

	/// <summary>
	/// This and the properties below read the shared PrefabManager instance on every access, so
	/// these objects always come from there.
	/// </summary>
	public BowlingRail bowlingRail
	{
		get{ return PrefabManager.Instance.bowlingRail; }
	}

	public BowlingCamera bowlingCamera
	{
		get{ return PrefabManager.Instance.bowlingCamera; }
	}

	public PanelVS panelVS
	{
		get{ return PrefabManager.Instance.panelVS; }
	}

	public PanelBtnBack panelBtnBack
	{
		get{ return PrefabManager.Instance.panelBtnBack; }
	}

	public PanelCachChip panelCashChip
	{
		get{ return PrefabManager.Instance.panelCashChip; }
	}

	public PanelStageTop panelStageTop
	{
		get{ return PrefabManager.Instance.panelStageTop; }
	}

	public BowlingNetworkObjects bowlingNetworkObjects
	{
		get{ return PrefabManager.Instance.bowlingNetworkObjects; }
	}

	public BowlingNetworkObjectsOpponent bowlingNetworkObjectsOpponent
	{
		get{ return PrefabManager.Instance.bowlingNetworkObjectsOpponent; }
	}

	public BowlingPinsOpponent bowlingPinsOpponent
	{
		get{ return PrefabManager.Instance.bowlingPinsOpponent; }
	}

	public BowlingBallOpponentCtr bowlingBallOpponentCtr
	{
		get{ return PrefabManager.Instance.bowlingBallOpponentCtr; }
	}
	
	void Update()
	{
		// Each change is handled once, because ChangeState records the new state. For example, a
		// switch from WaitPlayer to WaitAction calls JoinPlayer on that frame only.
		if (m_lastLaneState != BKNetwork.Instance.CurrentLaneState)
		{
			ChangeState(BKNetwork.Instance.CurrentLaneState);
		}
		// This check runs on every frame while the VS panel stays inactive, not just once.
		if (!panelVS._activeSelf)
		{
			OutAnimation();
		}

		// Once outing and the popup panels report processed, a marked leave changes phase at once.
		// Otherwise only the Ready state reports ready-complete and shows the loading object; the
		// later Game state changes phase through ChangeState.
		if (m_isOuting && UIPopupPanelManager.IsProcessed)
		{
			if (m_isLeaveLane)
			{
				StartNextPhase();
			}
			else
			{
				if (m_lastLaneState == BKNetwork.LaneState.Ready)
				{
					BKNetwork.Instance.GameReadyComplete();
					m_ObjLoading.gameObject.SetActive(true);
				}
			}
		}
	}

	protected override void OnInit()
	{
		
	}

	/// <summary>
	/// ReTryBattle also calls this without OnLeave, so every flag and network delegate it uses is
	/// reset here for a fresh attempt.
	/// </summary>
	protected override void OnEnter()
	{
		// OnLeave turns the opponent pins and ball off when going anywhere but Quickfire, so they
		// are switched back on for each entry.
		if (!bowlingPinsOpponent.gameObject.activeSelf)
		{
			bowlingPinsOpponent.gameObject.SetActive(true);
		}

		if (!bowlingBallOpponentCtr.gameObject.activeSelf)
		{
			bowlingBallOpponentCtr.gameObject.SetActive(true);
		}

		HotDealManager.Instance.LoseStageID = -1;

		bowlingNetworkObjects.Init(false);
		bowlingNetworkObjectsOpponent.Init();

		m_isReceiveNotMatched = false;
		// Resetting to None makes a lane state the network already holds look like a change on the
		// next Update, so ChangeState replays it.
		m_lastLaneState = BKNetwork.LaneState.None;
		
		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);			

        BowlingPlayerManager.Instance.Clear();
		
        HurdleManager.Instance.SetBowlingRail(bowlingRail);
        HurdleManager.Instance.ReadyGame();
        QuestionBoxManager.Instance.ReadyGame();

        StageLoader.Instance.SetVisible(true, true);
		var currentLeageInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.League, 2);
		
		// If no league info is found, the tier, ranking, score and league ids passed below stay 0.
		byte leageTier			= 0;
		int leagueRanking		= 0;
		long leagueScore		= 0;
		int i32MainLeagueID		= 0;
		int i32SubLeagueID		= 0;
		
		if(currentLeageInfo != null)
		{
			leageTier		 =	currentLeageInfo.Tier;
			leagueRanking	 =	currentLeageInfo.Ranking;
			leagueScore		 =	currentLeageInfo.Score;
			i32MainLeagueID	 =	currentLeageInfo.i32MainLeagueID;
			i32SubLeagueID	 =	currentLeageInfo.i32SubLeagueID;
		}

		//퀵파이어로 플레이시,  기존에 가지고 있던 리그 정보를 보여주기 위해.
		BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, AccountManager.Instance.Exp, AccountManager.Instance.Name,
		                                            AccountManager.Instance.Chip, AccountManager.Instance.CountryCode, EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId,
		                                            EquipmentManager.Instance.CurrentLaneId, EquipmentManager.Instance.CurrentInteriorID,
		                                            AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak,
		                                            AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip,
		                                            AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, leageTier,
		                                            leagueRanking, leagueScore, AccountManager.Instance.IsNationalPlayer, i32MainLeagueID,
		                                            i32SubLeagueID, AccountManager.Instance.ActorID,
		                                            AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt, AccountStatisticsManager.Instance.TrickShotPlayCnt, AccountStatisticsManager.Instance.TrickShotWonCnt, 
		                                            AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt, AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt);

		panelStageTop.SetStageId(StageManager.Instance.CurrentStageId);
		
		UIPopupPanelManager.Play(panelVS, panelBtnBack, panelStageTop, panelCashChip);
		
		// The same delegate is removed again in OnLeave.
		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);			
		
		m_isLeaveLane = false;
		m_isOuting = false;
		m_isChangeGameseServer = false;

        // Assigned for every game mode, because any join can lead to a server switch.
        BKNetwork.Instance.ChangeGameServerRequest = ChangeGameServerReq;

        // The third join argument is true unless the previous phase was GameResult.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Quickfire)
        {
            BKNetwork.Instance.JoinLaneAck = JoinLaneAck;
            // true => 즉시  , false => 즉시 구칭이 아닌 버튼을 통해서 들어 왔을 때
            BKNetwork.Instance.JoinLane(GameManager.Instance.CurrentGameMode, StageManager.Instance.CurrentStageId, (PhaseManager.Instance.LastPhase != CommonDefine.Phase.GameResult), 0);
        }
        else if (PlayWithFriendManager.Instance.IsRecieved)
        {
            // Accepting a received battle also logs an event; its data is the stage's English name
            // followed by "_Quickfire", or just "_Quickfire" when there is no stage info.
            PlayWithFriendManager.Instance.PlayRecieveFriendBattle();
            BKNetwork.Instance.AcceptFriendBattleAck = AcceptFriendBattleAck;
            BKNetwork.Instance.AcceptFriendBattleReq(PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, PlayWithFriendManager.Instance.CurrentStageID);


            string data = "_Quickfire";
            if (StageManager.Instance.CurrentStageInfo != null)
                data = StageManager.Instance.CurrentStageInfo.EnglishName + data;

            GameGoliath.Instance.EventVSFriend(true, PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, data);

        }
        else
        {
            // When no opponent is set, no request is sent and the VS panel simply waits.
            PlayWithFriendManager.OpponentInfo opponentInfo = PlayWithFriendManager.Instance.CurrentOpponentInfo;
            if (opponentInfo != null)
            {
                PlayWithFriendManager.Instance.PlayFriendBattle(opponentInfo.uid, StageManager.Instance.CurrentStageId);
                BKNetwork.Instance.JoinFriendBattleAck = JoinFriendBattleAck;
                BKNetwork.Instance.JoinFriendBattleReq(opponentInfo.uid, opponentInfo.pid, PlayWithFriendManager.Instance.CurrentStageID, FriendManager.Instance.IsFriend(opponentInfo.pid));
            }
        }

        // The VS panel shows its waiting state whichever join request was sent.
        WaitPlayer();
		
		bowlingRail.ReadyGame();
	}
    /// <summary>
    /// Hides the loading object, unhooks the back button and removes the four panels at once,
    /// without their out animations.
    /// </summary>
    protected override void OnLeave(CommonDefine.Phase phase)
    {
        if (m_ObjLoading != null && m_ObjLoading.activeSelf)
            m_ObjLoading.SetActive(false);

        panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);
        panelVS.OutNow();
        panelBtnBack.OutNow();
        panelStageTop.OutNow();
        panelCashChip.OutNow();

        //퀵파이어 Phase에서 Leave 할 경우가 아니면, 상대방 Character와 Ball을 끄고, NetworkObject를 꺼준다.
        if (phase != CommonDefine.Phase.Quickfire)
        {
            bowlingPinsOpponent.SetActiveNetworkObject(false);
            bowlingPinsOpponent.gameObject.SetActive(false);
			bowlingBallOpponentCtr.gameObject.SetActive(false);
        }
    }
	
	/// <summary>
	/// WaitPlayer needs no step because OnEnter already showed it, and None is treated as a leave
	/// coming from the server. The state is recorded after the handler runs, even when the handler
	/// changed the phase.
	/// </summary>
	private void ChangeState(BKNetwork.LaneState state)
	{
		switch (state)
		{
			case BKNetwork.LaneState.WaitPlayer:
				break;
			case BKNetwork.LaneState.WaitAction:
				JoinPlayer();
				break;
			case BKNetwork.LaneState.Ready:
				JoinPlayerComplete();
				break;
			case BKNetwork.LaneState.Game:
				PlayGame();
				break;
			case BKNetwork.LaneState.None:
				LeaveLane(true);
				break;
		}
		
		m_lastLaneState = state;
	}
	
	private void WaitPlayer()
	{
		panelVS.WaitPlayer();
	}
	
	/// <summary>
	/// Once an opponent has joined, the back button is hidden, so the player can no longer leave
	/// from here.
	/// </summary>
	private void JoinPlayer()
	{
		panelVS.JoinPlayer();
		panelBtnBack.Out();
		PlayAction();
	}
	
	private void JoinPlayerComplete()
	{
		panelVS.JoinPlayerComplete();
		panelVS.PlayGame();
	}
	
	/// <summary>
	/// With a current game bonus, the mega chance popup opens and ready-action-complete is not sent
	/// from this method; otherwise it is sent at once.
	/// </summary>
	private void PlayAction()
	{
		if (BowlingGameSystem.Instance.HasCurrentGameBonus)
		{
			PopupUI.Instance.OpenMegaChance();
		}
		else
		{
			BKNetwork.Instance.GameReadyActionComplete();
		}
	}
	
	private void PlayGame()
	{
		StartNextPhase();
	}
	
	/// <summary>
	/// When isFromServer is false, the player started the leave, so the server is told. Quickfire
	/// leaves the lane, while a friend game sends a cancel notice if an opponent is set and clears
	/// the local battle info.
	/// </summary>
	private void LeaveLane(bool isFromServer)
	{
        // A second leave, for example a server None state after the back button, is ignored.
        if (m_isLeaveLane)
            return;

		if (!isFromServer)
		{
            if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Quickfire)
            {
                BKNetwork.Instance.LeaveLane();
            }
            else if (GameManager.Instance.IsWithFriendGame())
            {
                if (PlayWithFriendManager.Instance.CurrentOpponentInfo != null)
                    BKNetwork.Instance.NotifyCancelFriendBattle(PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, PlayWithFriendManager.Instance.CurrentStageID);
                //로컬에서 해당 정보를 날린다.
                PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
            }
		}
		else
		{
			// A server-side drop in a friend game only opens the busy popup (code 1801) and
			// returns without marking a leave. The OK button then goes through BackBtnClick to
			// LeaveLane(false), which marks it.
			if (GameManager.Instance.IsWithFriendGame())
			{	
				PopupUI.Instance.OpenFriendBusy(1801, ReTryBattle, OkButtonClick);
				
				panelVS.LeaveGame();
				
				return;
			}
		}
		
		// m_isChangeGameseServer is set when a server switch starts and cleared once it is acknowledged.
		// Until then a leave is never marked, so StartNextPhase still goes to Quickfire.
		if (!m_isChangeGameseServer)
		{
			panelVS.LeaveGame();
			m_isLeaveLane = true;
		}
		
	}
	
	/// <summary>
	/// Sends the remaining panels out and sets the flag that Update checks next.
	/// </summary>
	private void OutAnimation()
	{
		panelBtnBack.Out();
		panelStageTop.Out();
		panelCashChip.Out();		
		m_isOuting = true;
	}
	
	private void StartNextPhase()
	{
        if (m_isLeaveLane)
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        else
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Quickfire);
	}
	
	
	private void BackBtnClick()
	{		
		LeaveLane(false);
	}

    private void JoinFriendBattleAck(bool isSuccess, int nErrorCode)
    {
        //친목 배틀이 성공 하지 못하면 다시 Lane Select 로 돌아간다.
        if (!isSuccess)
        {
            panelVS.LeaveGame();
			
            PopupUI.Instance.OpenFriendBusy(nErrorCode, ReTryBattle, OkButtonClick);			
        }
        else
        {
            string data = "_Quickfire";
            if (StageManager.Instance.CurrentStageInfo != null)
                data = StageManager.Instance.CurrentStageInfo.EnglishName + data;

            GameGoliath.Instance.EventVSFriend(false, PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, data);
        }
    }

	/// <summary>
	/// A successful join does nothing here, because progress comes from the lane states polled in
	/// Update.
	/// </summary>
	private void JoinLaneAck(bool isSuccess, int nErrorCode)
	{          
        //성공하지 못했으면, 돌아 가기
        if (!isSuccess)
		{
			// Code 1008 opens a notice offering retry or OK; any other failure leaves the lane at
			// once.
			if (nErrorCode == 1008)
			{
				m_isReceiveNotMatched = true;
                PopupUI.Instance.OpenNotice(Localization.Get("ERROR_MATCHING_NO_USER_AVAILABLE_Title")
											, Localization.Get("ERROR_MATCHING_NO_USER_AVAILABLE")
										    , ReTryBattle
										    , OkButtonClick);
        	}
			else
			{
				LeaveLane(false);
			}
		}
	}
	
    /// <summary>
    /// A failed accept shows the same busy popup as a failed friend battle join.
    /// </summary>
    private void AcceptFriendBattleAck(bool isSuccess, int nErrorCode)
    {
        if (!isSuccess)
        {		
			panelVS.LeaveGame();
			
			PopupUI.Instance.OpenFriendBusy(nErrorCode, ReTryBattle, OkButtonClick);		
        }
    }

	/// <summary>
	/// Restarts the whole entry: OnEnter resets the flags and sends the join request again.
	/// </summary>
	private void ReTryBattle()
	{
		if (m_ObjLoading != null && m_ObjLoading.activeSelf)
			m_ObjLoading.SetActive(false);

		OnEnter();
	}

    /// <summary>
    /// The switch runs as a coroutine so that this network callback returns immediately.
    /// </summary>
    private void ChangeGameServerReq(BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int ServerPort)
    {
        StartCoroutine(WaitChangeServerAndPlayGame(eChangeServerType, strServerIP, ServerPort));
    }

    /// <summary>
    /// The flag is set before ChangeServer is called, so no leave is marked during the switch. The
    /// int port is cast to ushort, which keeps its low 16 bits.
    /// </summary>
    private IEnumerator WaitChangeServerAndPlayGame(BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int ServerPort)
    {
        m_isChangeGameseServer = true;

        BKNetwork.Instance.ChangeServer(strServerIP, (ushort)ServerPort);

        // Polls login once per frame with no timeout; the ack is sent only after login succeeds.
        while (true)
        {
			yield return 0;

            if (BKNetwork.Instance.IsLogin)
                break;
        }

        BKNetwork.Instance.ChangeGameServerAck(eChangeServerType);

        m_isChangeGameseServer = false;

        yield break;
    }

	/// <summary>
	/// Hides the loading object, then leaves exactly as the back button does.
	/// </summary>
	private void OkButtonClick()
	{
		if (m_ObjLoading != null && m_ObjLoading.activeSelf) 
			m_ObjLoading.SetActive(false);
        
        BackBtnClick();
	}
}
