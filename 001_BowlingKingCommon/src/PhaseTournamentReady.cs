/*
 * Prepares a tournament match and waits for its start. On a normal entry it resets network and
 * game state, registers server callbacks, loads the local player's profile and rank into the
 * player manager and shows the versus panel, polling each frame until a match is assigned before
 * the back button appears. When the match is already marked as started, setup is skipped and the
 * tournament phase opens on the next frame. A server start notice opens the tournament phase, a
 * server change request reconnects before acknowledging, and each exit path here goes through
 * LeaveTournament to the main menu.
 */
using BKNetworkFrameworkCS;
using UnityEngine;

public class PhaseTournamentReady : PhaseBase
{
    public PanelTournamentResult panelTournamentResult { get { return PrefabManager.Instance.panelTournamentResult; } }
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    public PanelTournamentVS panelTournamentVS { get { return PrefabManager.Instance.panelTournamentVS; } }
    public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
    public PanelCachChip panelCashChip { get { return PrefabManager.Instance.panelCashChip; } }
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
    public PanelPopupPauseWarning panelPopupPauseWarning { get { return PrefabManager.Instance.panelPopupPauseWarning; } }
    public PanelPopupMyProfile panelPopupMyProfile { get { return PrefabManager.Instance.panelPopupMyProfile; } }
    public PanelPopupFriendProfile panelPopupFriendProfile { get { return PrefabManager.Instance.panelPopupFriendProfile; } }

    public GameObject m_ObjLoading;

    public AudioClip m_StartGameAudioClip;

    private bool m_bIsFirst = true;

    private BKNetwork.LaneState m_lastLaneState;

    private void Update()
    {
    }

    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        // IsStartMatch set means the match was already started, so only the deferred start runs;
        // otherwise full setup runs.
        if (!TournamentManager.Instance.IsStartMatch)
        {
            HotDealManager.Instance.LoseStageID = -1;
            bowlingNetworkObjects.Init(true);
            BKNetwork.Instance.InitGame();
            m_lastLaneState = BKNetwork.LaneState.None;

            AchievementUI.Instance.CanShowBanner(false);
            AchievementUI.Instance.CanShowPopup(false);

            BKNetwork.Instance.NotifyTournamentMatchHistory = OnNotifyTournamentMatchHistory;
            BKNetwork.Instance.NotifyReadyToStartTournamentMatch = OnNotifyReadyToStartTournamentMatch;
            BKNetwork.Instance.NotifyStartTournamentMatch = OnNotifyStartTournamentMatch;
            BKNetwork.Instance.NotifyResultTournament = OnNotifyResultTournament;
            BKNetwork.Instance.ChangeGameServerRequest = ChangeGameServerReq;

            BowlingPlayerManager.Instance.Clear();
            HurdleManager.Instance.SetBowlingRail(bowlingRail);
            HurdleManager.Instance.ReadyGame();
            QuestionBoxManager.Instance.ReadyGame();

            // Rank data is optional; with no ranking entry, tier, rank, score and league IDs are
            // passed as 0.
            CRankingInfo myRankInfo = RankManager.Instance.MyInfo(RankingType.League, 2);

            byte myTier = 0;
            int myRanking = 0;
            long myScore = 0;
            int nMainLeagueID = 0;
            int nSubLeagueID = 0;
            if (myRankInfo != null)
            {
                myTier = myRankInfo.Tier;
                myRanking = myRankInfo.Ranking;
                myScore = myRankInfo.Score;
                nMainLeagueID = myRankInfo.i32MainLeagueID;
                nSubLeagueID = myRankInfo.i32SubLeagueID;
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
                myTier,
                myRanking,
                myScore,
                AccountManager.Instance.IsNationalPlayer,
                nMainLeagueID,
                nSubLeagueID,
                AccountManager.Instance.ActorID,
                AccountStatisticsManager.Instance.TournamentPlayCnt,
                AccountStatisticsManager.Instance.TournamentWonCnt,
                AccountStatisticsManager.Instance.TrickShotPlayCnt,
                AccountStatisticsManager.Instance.TrickShotWonCnt,
                AccountStatisticsManager.Instance.QuickFirePlayCnt,
                AccountStatisticsManager.Instance.QuickFireWonCnt,
                AccountStatisticsManager.Instance.Pin100PlayCnt,
                AccountStatisticsManager.Instance.Pin100WonCnt);

            UIPopupPanelManager.Play((UIPopupPanel)panelTournamentVS, panelBtnBack);
            panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);
            // The back button stays hidden until the match list is known.
            panelBtnBack.SetActive(false);

            bowlingRail.ReadyGame();

            // With no match yet, a coroutine shows the waiting state and polls each frame; an
            // assigned match shows the list at once.
            if (!TournamentManager.Instance.IsMatch())
            {
                StartCoroutine("UpdateTournamentReady");
            }
            else
            {
                panelBtnBack.SetActive(true);

                panelTournamentVS.PlayMatchList();
            }

            // A tournament result already flagged before this phase was entered is handled right
            // away.
            if (TournamentManager.Instance.IsEndedMatch)
            {
                OnNotifyResultTournament();
            }
        }
        else
        {
            // Run as a coroutine so the start waits one frame after entering.
            StartCoroutine("OnStartTournamentMatch");
        }
    }

    /// <summary>
    /// Drops the callbacks so later server messages are not handled here, and hides every panel
    /// immediately without animation.
    /// </summary>
    protected override void OnLeave(CommonDefine.Phase phase)
    {
        panelTournamentVS.StopWaittingPlayerAudio();

        BKNetwork.Instance.NotifyTournamentMatchHistory = null;
        BKNetwork.Instance.NotifyReadyToStartTournamentMatch = null;
        BKNetwork.Instance.NotifyStartTournamentMatch = null;
        BKNetwork.Instance.NotifyResultTournament = null;

        panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

        panelTournamentVS.OutNow();
        panelBtnBack.OutNow();
        panelCashChip.OutNow();
        panelPopupMyProfile.OutNow();
        panelPopupFriendProfile.OutNow();
        panelPopupPauseWarning.OutNow();
    }

    private void ChangeGameServerReq(ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int ServerPort)
    {
        StartCoroutine(WaitChangeServerAndPlayGame(eChangeServerType, strServerIP, ServerPort));
    }

    /// <summary>
    /// Reconnects to the given server, waits frame by frame until login succeeds, then acknowledges
    /// the change; there is no time limit on the wait. The port is cast to ushort, so 7000 stays
    /// 7000.
    /// </summary>
    private System.Collections.IEnumerator WaitChangeServerAndPlayGame(ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int ServerPort)
    {
        BKNetwork.Instance.ChangeServer(strServerIP, (ushort)ServerPort);
        while (true)
        {
            yield return 0;
            if (BKNetwork.Instance.IsLogin == true)
                break;
        }

        BKNetwork.Instance.ChangeGameServerAck(eChangeServerType);
    }

    private System.Collections.IEnumerator OnStartTournamentMatch()
    {
        yield return null;

        OnNotifyStartTournamentMatch();
    }

    private System.Collections.IEnumerator UpdateTournamentReady()
    {
        panelTournamentVS.WaittingPlayer();

        while (!TournamentManager.Instance.IsMatch())
        {
            yield return null;
        }

        panelBtnBack.SetActive(true);

        panelTournamentVS.PlayMatchList();
    }

    private void PlayGame()
    {
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Tournament);
    }

    private void LeaveTournament()
    {
        // Match IDs of 10000 or more are sent as -1, so 10003 becomes -1 while 42 is sent as is;
        // the phase leaves right after sending, without waiting for a reply.
        int nTournamentID = TournamentManager.Instance.MyMatchID;
        if (nTournamentID >= 10000)
            nTournamentID = -1;
        BKNetwork.Instance.NotifyLeaveTournament(nTournamentID, true);
        LeaveTournamentAck();
    }

    /// <summary>
    /// Clears the warning popup's leave delegate, animates the main panels out, closes the popups
    /// at once and returns to the main menu.
    /// </summary>
    private void LeaveTournamentAck()
    {
        panelPopupPauseWarning.SetLeaveGameDelegate(null);
        panelTournamentVS.Out();
        panelBtnBack.Out();
        panelCashChip.Out();
        panelPopupMyProfile.OutNow();
        panelPopupFriendProfile.OutNow();
        panelPopupPauseWarning.OutNow();

        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
    }

    private void OnClickLeaveGameWarningPopup()
    {
        LeaveTournament();
    }

    /// <summary>
    /// When the versus panel is not waiting and IsNextRound is set, leaving must be confirmed
    /// through the pause warning popup; otherwise the tournament is left at once.
    /// </summary>
    private void BackBtnClick()
    {
        if (!panelTournamentVS.IsWaitting() && TournamentManager.Instance.IsNextRound)
        {
            panelPopupPauseWarning.SetLeaveGameDelegate(OnClickLeaveGameWarningPopup);
            UIPopupPanelManager.PlayPopup((UIPopupPanel)panelPopupPauseWarning);
        }
        else
        {
            LeaveTournament();
        }
    }

    /// <summary>
    /// Any failure leaves the tournament; the error code is not consulted.
    /// </summary>
    private void JoinTournamentAck(bool isSuccess, int nErrorCode)
    {
        if (!isSuccess)
        {
            LeaveTournament();
        }
    }

    /// <summary>
    /// Same handling as JoinTournamentAck, for joining the lane.
    /// </summary>
    private void JoinLaneAck(bool isSuccess, int nErrorCode)
    {
        if (!isSuccess)
        {
            LeaveTournament();
        }
    }

    private void OnNotifyTournamentMatchHistory(CTournamentMatchHistory cMatchHistory)
    {
        panelTournamentVS.UpdateMatchHistory(cMatchHistory);
    }

    private void OnNotifyReadyToStartTournamentMatch(int nRemainStartSec)
    {
        panelTournamentVS.OnNotifyReadyToStartTournamentMatch(nRemainStartSec);
    }

    /// <summary>
    /// Clears the start flag so a later entry to the ready phase runs full setup, plays the start
    /// sound and opens the tournament phase.
    /// </summary>
    private void OnNotifyStartTournamentMatch()
    {
        TournamentManager.Instance.IsStartMatch = false;
        AudioManager.Instance.PlayAudioClip(m_StartGameAudioClip, AudioType.Effect);
        PlayGame();
    }

    /// <summary>
    /// Clearing IsEndedMatch keeps OnEnter from handling the same result again.
    /// </summary>
    public void OnNotifyResultTournament()
    {
        TournamentManager.Instance.IsEndedMatch = false;
        panelTournamentVS.OnNotifyResultTournament();
    }

    /// <summary>
    /// Shows a localized notice; pressing OK leaves the tournament.
    /// </summary>
    public void OnNotifyAbortTournamentByBackGroundMode()
    {
        PopupUI.Instance.OpenServerMessage(Localization.Get("PanelPopupFail_Notice"),
                            Localization.Get("PhaseTournamentReady_BackGroundMode"), OnOkBackGroundMode);
    }

    public delegate void VoidDelegate();

    private void OnOkBackGroundMode()
    {
        LeaveTournament();
    }
}
