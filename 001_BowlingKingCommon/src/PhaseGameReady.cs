/*
 * Runs the waiting screen before a bowling match. On entry it resets the game managers, fills in
 * the local player's profile, shows the versus and side panels, and asks the network layer to join
 * a lane or a friend battle, registering reply callbacks first. Each frame, Update compares the
 * network's lane state with the last state seen and sends any change through ChangeState, which
 * moves the versus panel along, reports readiness or leaves. When the versus panel goes inactive,
 * the side panels are sent out; once popups finish processing, the phase switches to the main menu
 * or the game, or readiness is reported. Server-change requests run as a coroutine that waits for
 * login before acknowledging.
 */
using UnityEngine;
using BKNetworkFrameworkCS;
using System.Collections;

public class PhaseGameReady : PhaseBase
{
    private bool m_bIsFirst = true;

    /// <summary>
    /// Loading indicator shown after readiness is reported to the server; OnLeave, ReTryBattle and
    /// OkButtonClick hide it.
    /// </summary>
    public GameObject m_ObjLoading;

    private bool m_isReceiveNotMatched = false;
    /// <summary>
    /// Set by OutAnimation once the versus panel is inactive; gates the final step in Update, and
    /// OnEnter clears it.
    /// </summary>
    private bool m_isOuting = false;
    /// <summary>
    /// Once set, further LeaveLane calls return at once, and StartNextPhase picks the main menu
    /// instead of the game.
    /// </summary>
    private bool m_isLeaveLane = false;
    /// <summary>
    /// True while WaitChangeServerAndPlayGame is running; during that time LeaveLane neither closes
    /// the versus panel nor marks the lane as left.
    /// </summary>
    private bool m_isChangeGameseServer = false;

    /// <summary>
    /// Last lane state handled by ChangeState; OnEnter resets it to None, so the first Update after
    /// entry reacts to any other current state.
    /// </summary>
    private BKNetwork.LaneState m_lastLaneState;

    public PhaseGameReady()
    {

    }

    #region

    /// <summary>
    /// This and the following properties look up PrefabManager on every access; nothing is cached
    /// in this class.
    /// </summary>
    public BowlingRail bowlingRail
    {
        get { return PrefabManager.Instance.bowlingRail; }
    }

    public BowlingCamera bowlingCamera
    {
        get { return PrefabManager.Instance.bowlingCamera; }
    }

    public PanelVS panelVS
    {
        get { return PrefabManager.Instance.panelVS; }
    }

    public PanelBtnBack panelBtnBack
    {
        get { return PrefabManager.Instance.panelBtnBack; }
    }

    public PanelCachChip panelCashChip
    {
        get { return PrefabManager.Instance.panelCashChip; }
    }

    public PanelStageTop panelStageTop
    {
        get { return PrefabManager.Instance.panelStageTop; }
    }

    public BowlingNetworkObjects bowlingNetworkObjects
    {
        get { return PrefabManager.Instance.bowlingNetworkObjects; }
    }

    #endregion

    #region

    void Update()
    {
        // Example: the last state is Ready and the network now reports Game, so ChangeState(Game)
        // runs PlayGame, which calls StartNextPhase and, unless leaving, switches to the Game
        // phase.
        if( m_lastLaneState != BKNetwork.Instance.CurrentLaneState )
        {
            ChangeState( BKNetwork.Instance.CurrentLaneState );
        }

        if( panelVS._activeSelf == false )
        {
            OutAnimation();
        }

        // Waits both for the out animation to start and for UIPopupPanelManager to finish, so the
        // phase change does not cut off panel transitions.
        if( m_isOuting == true && UIPopupPanelManager.IsProcessed == true )
        {
            if( m_isLeaveLane == true )
            {
                StartNextPhase();
            }
            else
            {
                // Readiness is reported only when the lane is Ready; in other states the phase
                // waits for the next lane-state change.
                if( m_lastLaneState == BKNetwork.LaneState.Ready )
                {
                    BKNetwork.Instance.GameReadyComplete();
                    m_ObjLoading.gameObject.SetActive( true );
                }
            }
        }
    }

    #endregion

    #region OnEnter OnLeave

    protected override void OnInit()
    {
    }

    /// <summary>
    /// Resets the managers and player data before sending any join request, so server replies find
    /// a prepared scene. ReTryBattle calls this method again to restart the whole sequence.
    /// </summary>
    protected override void OnEnter()
    {
        HotDealManager.Instance.LoseStageID = -1;

        bowlingNetworkObjects.Init( true );
        m_isReceiveNotMatched = false;

        // Resetting to None means a lane still reported as None does not trigger ChangeState,
        // while any other state does on the next frame.
        m_lastLaneState = BKNetwork.LaneState.None;

        AchievementUI.Instance.CanShowBanner( true );
        AchievementUI.Instance.CanShowPopup( false );

        BowlingPlayerManager.Instance.Clear();
        HurdleManager.Instance.SetBowlingRail( bowlingRail );
        HurdleManager.Instance.ReadyGame();
        QuestionBoxManager.Instance.ReadyGame();

        StageLoader.Instance.SetVisible( true, true );

        // League tier, rank, score and league IDs stay at zero when no ranking record is returned.
        CRankingInfo tRankData = RankManager.Instance.MyInfo( BKNetworkFrameworkCS.RankingType.League, 2 );

        byte nLeagueTier = 0;
        int nLeagueRank = 0;
        long lLeagueScore = 0;
        int i32MainLeagueID = 0;
        int i32SubLeagueID = 0;

        if( tRankData != null )
        {
            nLeagueTier = tRankData.Tier;
            nLeagueRank = tRankData.Ranking;
            lLeagueScore = tRankData.Score;

            i32MainLeagueID = tRankData.i32MainLeagueID;
            i32SubLeagueID = tRankData.i32SubLeagueID;
        }

        // 내 정보 업데이트
        BowlingPlayerManager.Instance.SetPlayerInfo
            (
                false,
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

                nLeagueTier,
                nLeagueRank,
                lLeagueScore,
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

        panelStageTop.SetStageId( StageManager.Instance.CurrentStageId );

        // Plays the four panels together; OnLeave later forces each one out with OutNow.
        UIPopupPanelManager.Play( panelVS, panelBtnBack, panelStageTop, panelCashChip );
        panelBtnBack.AddBackBtnClickDelegate( BackBtnClick );

        m_isLeaveLane = false;
        m_isOuting = false;
        m_isChangeGameseServer = false;

        // Registered before any join request, so a server switch that arrives during joining is
        // handled here.
        BKNetwork.Instance.ChangeGameServerRequest = ChangeGameServerReq;

        // Normal and TrickShot send the same JoinLane call; the third argument is false only when
        // the previous phase was GameResult.
        if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Normal )
        {
            BKNetwork.Instance.JoinLaneAck = JoinLaneAck;

            BKNetwork.Instance.JoinLane
                (
                GameManager.Instance.CurrentGameMode,
                StageManager.Instance.CurrentStageId,
                PhaseManager.Instance.LastPhase != CommonDefine.Phase.GameResult,
                0
                );

        }
        else if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot )
        {

            BKNetwork.Instance.JoinLaneAck = JoinLaneAck;

            BKNetwork.Instance.JoinLane
                (
                GameManager.Instance.CurrentGameMode,
                StageManager.Instance.CurrentStageId,
                PhaseManager.Instance.LastPhase != CommonDefine.Phase.GameResult,
                0
                );
        }
        else
        {
            // The receiving side of an invitation accepts the battle; otherwise this side starts
            // its own friend battle against the current opponent.
            if( PlayWithFriendManager.Instance.IsRecieved == true )
            {
                PlayWithFriendManager.Instance.PlayRecieveFriendBattle();
                BKNetwork.Instance.AcceptFriendBattleAck = AcceptFriendBattleAck;
                BKNetwork.Instance.AcceptFriendBattleReq( PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, PlayWithFriendManager.Instance.CurrentStageID );

                // Builds a label from the stage's English name plus a mode suffix. For example, in
                // quickfire mode it becomes the name followed by "_QuickFire". If the stage info
                // is null, an empty string is sent.
                string str100Pin = "_1-on-1";
                if( GameManager.Instance.IsTrickShot() == true )
                    str100Pin = "_TrickShot";
                else if( GameManager.Instance.IsMatchingPin100() == true )
                    str100Pin = "_100Pin";
                else if( GameManager.Instance.IsQuickfire() == true )
                    str100Pin = "_QuickFire";
                string str = string.Empty;
                if( StageManager.Instance.CurrentStageInfo != null )
                    str = StageManager.Instance.CurrentStageInfo.EnglishName + str100Pin;
                GameGoliath.Instance.EventVSFriend( true, PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, str );
            }
            else
            {
                PlayWithFriendManager.OpponentInfo tOpponentInfo = PlayWithFriendManager.Instance.CurrentOpponentInfo;
                // With no current opponent, no request is sent and only the waiting panel appears.
                if( tOpponentInfo != null )
                {
                    PlayWithFriendManager.Instance.PlayFriendBattle( tOpponentInfo.uid, StageManager.Instance.CurrentStageId );

                    BKNetwork.Instance.JoinFriendBattleAck = JoinFriendBattleAck;
                    BKNetwork.Instance.JoinFriendBattleReq( tOpponentInfo.uid, tOpponentInfo.pid, PlayWithFriendManager.Instance.CurrentStageID, FriendManager.Instance.IsFriend( tOpponentInfo.pid ) );
                }
            }
        }

        WaitPlayer();

        // Ready 상태에서 게임 준비 설정
        bowlingRail.ReadyGame();
    }

    protected override void OnLeave( CommonDefine.Phase phase )
    {
        // Hides the loading indicator and unhooks the back button, so a later phase does not reach
        // LeaveLane through this handler.
        if( m_ObjLoading != null && m_ObjLoading.activeSelf )
            m_ObjLoading.SetActive( false );

        panelBtnBack.DeleteBackBtnClickDelegate( BackBtnClick );

        panelVS.OutNow();
        panelBtnBack.OutNow();
        panelStageTop.OutNow();
        panelCashChip.OutNow();
    }

    #endregion

    #region Change State

    /// <summary>
    /// Maps each server lane state to a panel step. WaitPlayer does nothing because OnEnter already
    /// showed the waiting panel, and None is treated as a drop by the server. The state is recorded
    /// after handling, so the same state is not handled twice.
    /// </summary>
    private void ChangeState( BKNetwork.LaneState state )
    {
        switch( state )
        {
            case BKNetwork.LaneState.WaitPlayer: break;
            case BKNetwork.LaneState.WaitAction: JoinPlayer(); break;
            case BKNetwork.LaneState.Ready: JoinPlayerComplete(); break;
            case BKNetwork.LaneState.Game: PlayGame(); break;
            case BKNetwork.LaneState.None: LeaveLane( true ); break;
        }

        m_lastLaneState = state;
    }

    #endregion

    #region Animation Event

    // 플레이어를 기다린다.
    private void WaitPlayer()
    {
        panelVS.WaitPlayer();
    }

    // 타석에 입장한다.
    private void JoinPlayer()
    {
        // 플레이어가 입장한다.
        panelVS.JoinPlayer();

        // 돌아가기 버튼은 OUT 시킨다.
        panelBtnBack.Out();

        // Runs straight after the entry animation starts, so the server hears of the action, or
        // the bonus popup opens, without waiting for the animation.
        PlayAction();
    }

    // 타석에 입장이 완료되었다.
    private void JoinPlayerComplete()
    {
        panelVS.JoinPlayerComplete();
        panelVS.PlayGame();
    }

    private void PlayAction()
    {
        // When a bonus exists, the popup opens instead of reporting action completion from here.
        if( BowlingGameSystem.Instance.HasCurrentGameBonus == true )
        {
            PopupUI.Instance.OpenMegaChance();
        }
        else
            BKNetwork.Instance.GameReadyActionComplete();
    }

    private void PlayGame()
    {
        StartNextPhase();
    }

    //로비서버에서 매칭서버로 변경 됐을때,  매칭서버에서 실패를 했을 때, 실패이유를 받아서 원인을 알려준다. 
    private void JoinFriendBattleAck( bool isSuccess, int nErrorCode )
    {
        // On failure the versus panel leaves and the friend-busy popup shows the server's error
        // code, with retry and OK handlers.
        if( isSuccess == false )
        {
            panelVS.LeaveGame();
            PopupUI.Instance.OpenFriendBusy( nErrorCode, ReTryBattle, OkButtonClick );
        }
        else
        {
            string str100Pin = "_1-on-1";
            if( GameManager.Instance.IsTrickShot() == true )
                str100Pin = "_TrickShot";
            else if( GameManager.Instance.IsMatchingPin100() == true )
                str100Pin = "_100Pin";
            else if( GameManager.Instance.IsQuickfire() == true )
                str100Pin = "_QuickFire";
            string str = string.Empty;
            if( StageManager.Instance.CurrentStageInfo != null )
                str = StageManager.Instance.CurrentStageInfo.EnglishName + str100Pin;
            // The first argument is false here, while the accept path in OnEnter passes true.
            GameGoliath.Instance.EventVSFriend( false, PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, str );
        }
    }

    private void JoinLaneAck( bool isSuccess, int nErrorCode )
    {
        if( isSuccess == false )
        {
            // Code 1008 is paired with the no-user-available notice and keeps the phase alive for
            // retry. Any other failure leaves the lane.
            if( nErrorCode == 1008 )
            {
                m_isReceiveNotMatched = true;
                PopupUI.Instance.OpenNotice( Localization.Get( "ERROR_MATCHING_NO_USER_AVAILABLE_Title" )
                                            , Localization.Get( "ERROR_MATCHING_NO_USER_AVAILABLE" )
                                            , ReTryBattle
                                            , OkButtonClick );
            }
            else
            {
                LeaveLane( false );
            }
        }
    }

    private void ChangeGameServerReq( ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int ServerPort )
    {
        // Runs as a coroutine because reconnecting takes several frames.
        StartCoroutine( WaitChangeServerAndPlayGame( eChangeServerType, strServerIP, ServerPort ) );
    }

    private IEnumerator WaitChangeServerAndPlayGame( ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int ServerPort )
    {
        // Set first, so a LeaveLane call during the reconnect does not mark the lane as left.
        m_isChangeGameseServer = true;

        BKNetwork.Instance.ChangeServer( strServerIP, (ushort)ServerPort );

        // Polls once per frame until login succeeds. There is no timeout, so the acknowledgement
        // waits as long as login does.
        while( true )
        {
            yield return 0;

            if( BKNetwork.Instance.IsLogin == true )
                break;
        }

        // Acknowledges only after login, so the server hears back on the new connection.
        BKNetwork.Instance.ChangeGameServerAck( eChangeServerType );

        m_isChangeGameseServer = false;

        yield break;
    }

    private void AcceptFriendBattleAck( bool isSuccess, int nErrorCode )
    {
        if( isSuccess == false )
        {
            panelVS.LeaveGame();
            PopupUI.Instance.OpenFriendBusy( nErrorCode, ReTryBattle, OkButtonClick );
        }
    }

    private void ReTryBattle()
    {
        // Hides the loading indicator before rerunning OnEnter, which resets flags and sends a
        // fresh join request.
        if( m_ObjLoading != null && m_ObjLoading.activeSelf )
            m_ObjLoading.SetActive( false );
        OnEnter();
    }

    private void OkButtonClick()
    {
        if( m_ObjLoading != null && m_ObjLoading.activeSelf )
            m_ObjLoading.SetActive( false );
        // Reuses the back-button path, so the leave goes through LeaveLane(false).
        BackBtnClick();
    }

    private void LeaveLane( bool isFromServer )
    {
        // Guards against repeated leaves, for example a back click after the server has already
        // dropped the lane.
        if( m_isLeaveLane == true )
            return;

        // A user-started leave tells the server: Normal and TrickShot leave the lane, while friend
        // games cancel the battle and refuse any received invitation.
        if( isFromServer == false )
        {
            if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Normal || 
                GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot )
            {
                BKNetwork.Instance.LeaveLane();
            }
            else if( GameManager.Instance.IsWithFriendGame() == true )
            {
                if( PlayWithFriendManager.Instance.CurrentOpponentInfo != null )
                    BKNetwork.Instance.NotifyCancelFriendBattle( PlayWithFriendManager.Instance.CurrentOpponentInfo.uid, PlayWithFriendManager.Instance.CurrentStageID );
                PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
            }
        }
        else
        {
            // A server drop in a friend game shows the busy popup with code 1801 and returns
            // without setting m_isLeaveLane. The phase then stays until retry or OK is chosen.
            if( GameManager.Instance.IsWithFriendGame() == true )
            {
                PopupUI.Instance.OpenFriendBusy( 1801, ReTryBattle, OkButtonClick );
                panelVS.LeaveGame();
                return;
            }
        }

        // Skipped during a server switch; otherwise the versus panel leaves, which makes Update
        // run OutAnimation and then StartNextPhase to the main menu.
        if( m_isChangeGameseServer == false )
        {
            panelVS.LeaveGame();
            m_isLeaveLane = true;
        }
    }

    #endregion

    #region Animation

    /// <summary>
    /// Update calls this on every frame while the versus panel is inactive; it starts the side
    /// panels' out animation and flags m_isOuting.
    /// </summary>
    private void OutAnimation()
    {
        panelBtnBack.Out();
        panelStageTop.Out();
        panelCashChip.Out();

        m_isOuting = true;
    }

    /// <summary>
    /// The destination depends only on m_isLeaveLane: main menu after a leave, otherwise the game
    /// phase.
    /// </summary>
    private void StartNextPhase()
    {
        if( m_isLeaveLane == true )
        {
            PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu );
        }
        else
        {
            PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Game );
        }
    }

    #endregion

    #region Button Click

    /// <summary>
    /// Hooked up in OnEnter and removed in OnLeave; routes the back button to a user-started leave.
    /// </summary>
    private void BackBtnClick()
    {
        LeaveLane( false );
    }

    #endregion
}
