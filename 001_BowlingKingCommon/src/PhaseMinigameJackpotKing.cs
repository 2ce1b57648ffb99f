/*
 * Runs one JackpotKing bowling game for the current player, with the round flow driven by server
 * notifications. Each frame starts in PlayRound(true), which loads the frame's hurdle pin set and
 * plays an intro; 4 seconds later NextStrikeRoundProcess opens the roll. Update waits for the ball
 * to report processed, adds 2.2 seconds, and then EndRound sends the fallen pin count to the
 * server. The next-play reply runs UpdateEndRound, which records the roll and starts another roll
 * in the same frame or a new frame. The end reply records the last roll and changes to the result
 * phase 1.5 seconds later.
 */
using UnityEngine;

public class PhaseMinigameJackpotKing : PhaseBase {

	public static BowlingKingCommon.EMINI_GAME_COST_TYPE _GameType;

    public GameObject m_ObjLoading;

    public GameUIBase gameUI;
    public GameUIScoreBase gameUIScore;

    public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
    public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
    public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }

    public AudioClip bgmAudioClip;

    private const string gamename_key = "game_name";
	private const string stagename_key = "stage_name";
	private const string score_key = "score";
    /// <summary>
    /// True until the first NextStrikeRoundProcess, so gameUI.PlayIntro runs only once per entry
    /// into the phase.
    /// </summary>
    private bool m_bIsFirstStartUI;
    /// <summary>
    /// Pin count passed to BowlingPlayer.PlayFrame at every new frame.
    /// </summary>
    private const int cstMaxPinCount = 100;
    /// <summary>
    /// The final score and reward from the end notification, held until the delayed InvokeEndGame
    /// passes them to EndGame.
    /// </summary>
    private short m_i16FinalScore = 0;
    private int m_i32RewardChip = 0;
    #region 게임 진행시 효과 관련 변수
    /// <summary>
    /// Set once the ball reports IsProcessed during a roll, so the 2.2 second end delay is
    /// scheduled only once.
    /// </summary>
    private bool m_isProcessed;
    /// <summary>
    /// True while a roll is live; only then does Update poll UpdateRound.
    /// </summary>
    private bool m_isRounding;
    /// <summary>
    /// Last seen IsRoll value, used by UpdateBall to catch the moment the ball starts rolling.
    /// </summary>
    private bool m_isRollBall;
    /// <summary>
    /// Whether the coming frame is a new one; PlayIntro passes it to bowlingPins.Reset.
    /// </summary>
    private bool m_isResetFrame;
    private bool m_isAllPlayed;
    /// <summary>
    /// Time at which EndRound fires; 0 means nothing is scheduled.
    /// </summary>
    private float m_endRoundTime;
    private bool m_isPlayItem;

    private CommonDefine.CharacterAnimationType m_CharacterAnimationType;
    #endregion

    private BowlingPlayer m_currentPlayer;

    /// <summary>
    /// Pin states saved in SetPlayResult and restored by PlayRound(false) for the next roll in the
    /// same frame.
    /// </summary>
    private bool[] m_nextPinStates;

    #region 초기화, 진입, 진출 함수
    protected override void OnInit() {
    }

    protected override void OnEnter() {
        bowlingPins.SetActiveNetworkObject(false);
        m_i16FinalScore = 0;
        m_i32RewardChip = 0;

        BowlingGameSystem.Instance.ResetLastRoundPlayer();

        // A game begins on a fresh frame, so the first PlayIntro resets the pins fully.
        m_isRounding = false;
        m_isResetFrame = true;

        m_bIsFirstStartUI = true;
        #region 스테이지 초기화
        StageManager.Instance.PlayGame();

        //기본 구성
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);
        #endregion
		ChangedAccountManager.Instance.UpdateAccountManager();

        // From here on, server notifications drive the round flow. OnLeave clears these same
        // handlers.
        BKNetwork.Instance.NotifyNextPlayJackpotKingGameAck = OnNotifyNextPlayJackpotKingGame;
        BKNetwork.Instance.NotifyEndJackpotKingGameAck = ONotifyEndJackpotKingGame;
        BKNetwork.Instance.LeaveJackpotKingGameAck = null;
        BKNetwork.Instance.AddUseItemAck(UseItemAck);

        BowlingCaster caster = PrefabManager.Instance.bowlingCaster;

        BowlingGameSystem.Instance.PlayGame();

        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        m_isAllPlayed = false;

        #region 스테이지 초기 셋팅
        gameUI.Play();
        gameUIScore.Play();
        // The player must be set up before PlayRound(true), which reads its CurrentFrame to pick
        // the hurdle set.
        m_currentPlayer.SetPin();
        PlayRound(true);
		StageLoader.Instance.StagePlayerTurn(true);
        #endregion

        AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);
        AccountManager.Instance.PlayGame();

        // The loading object is hidden only after all setup above has run.
        m_ObjLoading.gameObject.SetActive(false);
    }

    protected override void OnLeave(CommonDefine.Phase phase) {
        HurdleSetManager.Instance.UnloadCurrentHurdleSet();
        BKNetwork.Instance.NotifyNextPlayJackpotKingGameAck = null;
        BKNetwork.Instance.NotifyEndJackpotKingGameAck = null;
        BKNetwork.Instance.LeaveJackpotKingGameAck = null;
        BKNetwork.Instance.DeleteUseItemAck(UseItemAck);

        AudioManager.Instance.StopIngameBGM();
        bowlingCamera.EndGame();
        StageLoader.Instance.StageEndGame(false);

        gameUI.Stop();
        gameUIScore.Stop();

        AccountManager.Instance.EndGame();
		ChangedAccountManager.Instance.UpdateAccountManager();

        PlayWithFriendsUI.Instance.CloseGameMatch();
        // Pending delayed calls are cancelled so no intro, roll start or end of game fires after
        // the phase is left.
        if (IsInvoking("PlayIntro")) {
            CancelInvoke("PlayIntro");
        }
        if (IsInvoking("NextStrikeRoundProcess"))
        {
            CancelInvoke("NextStrikeRoundProcess");
        }
        if (IsInvoking("InvokeEndGame"))
        {
            CancelInvoke("InvokeEndGame");
        }
    }
    #endregion

    private void UseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt) 
    {
        // Only a successful use updates the stored item count and applies the effect.
        if( bResult) 
        {
            AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)nItemID, nRemainCnt);
            PlayItem( nItemID);
        }
    }
    private void PlayItem( int itemId) {
        // Item ids outside these three cases apply no ball effect but still mark an item as played
        // and notify the UI.
        switch( (CommonDefine.InGameItem)itemId) {
        case CommonDefine.InGameItem.SizeUp:
            bowlingBall.SizeUp( BowlingDefine.sizeupJackpotKingScale);
			GALNEVEX.AchievementManager.Instance.UseCSItem();
            break;
        case CommonDefine.InGameItem.NoGutter:
            bowlingBall.OnNoGutterItem();
            bowlingRail.PlayGutterDefence();
			GALNEVEX.AchievementManager.Instance.UseCSItem();
            break;
        case CommonDefine.InGameItem.SplitBall:
            bowlingBall.OnSplitBall();
			GALNEVEX.AchievementManager.Instance.UseCSItem();
            break;
        }

        m_isPlayItem = true;

        gameUI.PlayItem( itemId);
    }

    private void Update() {
        if( m_isRounding) {
            UpdateRound();
        }

        UpdateBall();
    }

    private void UpdateRound() {
        if( m_isProcessed == false) {
            if( bowlingBall.IsProcessed) {
                // The first frame in which the ball reports processed schedules the round end 2.2
                // seconds later and notifies both UIs once.
                m_endRoundTime = TimeHelper.time + 2.2f;

                m_isProcessed = true;

                gameUI.ProcessedBall();
                gameUIScore.ProcessedBall();
            }
        }

		// Fires once the scheduled time has passed. Resetting to 0 keeps this check from firing
		// again for the same roll.
		if( m_endRoundTime > 0.0f && m_endRoundTime <= TimeHelper.time) {
			EndRound();
			m_endRoundTime = 0.0f;
		}
    }

    private void UpdateBall() {
        // Edge detection: RollBall is sent once, on the change from not rolling to rolling, not on
        // every frame.
        if( m_isRollBall != bowlingBall.IsRoll) {
            if( bowlingBall.IsRoll) {
                gameUI.RollBall();
                gameUIScore.RollBall();
            }

            m_isRollBall = bowlingBall.IsRoll;
        }
    }

    //-- 다음 플레이어
    private void NextPlayer() {
        // Advances the player manager, takes the new current player and announces that player's
        // turn to the stage.
        BowlingPlayerManager.Instance.NextPlayer();

        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        StageLoader.Instance.StagePlayerTurn(true);
    }

    #region 라운드 플레이
    private void PlayRound( bool isResetFrame) {
        #region 프레임 설정
        // New frame: the hurdle info is looked up with CurrentFrame + 1 before PlayFrame runs, so
        // a CurrentFrame of 0 at that point requests hurdle 1. The hurdle and question box
        // managers then use CurrentFrame as it stands after PlayFrame.
        if( isResetFrame) {
            //-- 프레임 설정
            HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo( m_currentPlayer.CurrentFrame + 1);
            
            m_currentPlayer.PlayFrame(cstMaxPinCount);
            bowlingPins.SetPinSet( hurdleInfo.pinId);
            HurdleManager.Instance.PlayFrame( m_currentPlayer.CurrentFrame, false);
            QuestionBoxManager.Instance.PlayFrame( m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);

            //-- 프레임 첫 시작일때 인트로 재생
            PlayIntro();
        }
        #endregion

        #region 프레임 초기화
        // Another roll in the same frame restores the pins left standing, as saved by
        // SetPlayResult. It resets the ball, camera and game system and starts the roll without an
        // intro.
        if( isResetFrame == false) {
            bowlingPins.PinState = m_nextPinStates;
            bowlingPins.Reset( isResetFrame);
            bowlingBall.Reset(false);
            bowlingCamera.StartRound(true);
            
            BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
            BowlingGameSystem.Instance.PlayRound();

            m_currentPlayer.Play();

            m_isProcessed = false;
            m_isRounding = true;
            m_isPlayItem = false;
            m_endRoundTime = 0;

            gameUI.PlayRound();
            
            bowlingRail.PlayRound();
        }
		//-- 스코어보드
		gameUIScore.PlayRound( isResetFrame);

        #endregion
    }
    #endregion

    #region 라운드 끝남
    private void EndRound() {
        // Stops UpdateRound polling, then reports the fallen pin count as a byte. The server's
        // reply continues the flow in UpdateEndRound.
        m_isRounding = false;
		bowlingPins.UpdatePins();

        bool isbResultGutter = bowlingBall.IsResultGutter;

		BKNetwork.Instance.NotifyPlayJackpotKingGame((byte)bowlingPins.FallCount);

		if (isbResultGutter)  
        {
			GALNEVEX.AchievementManager.Instance.Gutter();
		}
		GALNEVEX.AchievementManager.Instance.FalledPin( bowlingPins.FallCount);
    }

    /// <summary>
    /// INA로 넘길 플레이어 설정
    /// </summary>
    /// <param name="btPinFallCount"></param>
    /// <param name="nIsGutter"></param>
    private void SetPlayResult(int btPinFallCount, bool[] pinStates, bool nIsGutter) {
        m_endRoundTime = 0.0f;

        m_currentPlayer.Stop();
        // Saves the pin states for a following PlayRound(false), then hands the roll to the player
        // before the game system stores that player as the last round.
        m_nextPinStates = pinStates;

        m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
        BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
    }

    /// <summary>
    /// 핀 상황에 따라 다음 플레이어 설정
    /// </summary>
    private void SetNextPlayer() {
        bool isResetFrame = false;

        // 스페어 처리 체크
		if( m_currentPlayer.IsFrameComplete) { // 다음 사람으로
			NextPlayer();

            isResetFrame = true;
        }

        m_isResetFrame = isResetFrame;
		PlayRound( isResetFrame);
    }

    void UpdateEndRound()
    {
        bool isbResultGutter = bowlingBall.IsResultGutter;
        SetPlayResult(bowlingPins.FallCount, bowlingPins.PinState, isbResultGutter);

        // No next roll starts once the player has completed the last frame, but the score board
        // still updates.
        if (!m_currentPlayer.IsMaxFrame || !m_currentPlayer.IsFrameComplete)
        {
            SetNextPlayer();
        }
        gameUIScore.EndRound();
    }
    #endregion

    private void OnNotifyNextPlayJackpotKingGame( int i32ErrorCode, byte btNextFrame, byte btTurnType) 
    {
        // Each next-play notification records the roll just made and starts the following one.
        UpdateEndRound();
    }

    private void ONotifyEndJackpotKingGame(int i32ErrorCode, short i16Score, int i32RewardChip, BKNetworkFrameworkCS.COmniataJackpotKing cOmniata) 
    {
        // The final roll is recorded first, then the score and reward are kept for the delayed
        // end. Any earlier scheduled end is cancelled, so EndGame runs once, 1.5 seconds after the
        // latest end notification.
        UpdateEndRound();

        m_i16FinalScore = i16Score;
        m_i32RewardChip = i32RewardChip;

        if( IsInvoking( "InvokeEndGame")) 
        {
            CancelInvoke( "InvokeEndGame");
        }
        Invoke( "InvokeEndGame", 1.5f);
    }

    private void InvokeEndGame() {
        EndGame( m_i16FinalScore, m_i32RewardChip);
    }

    private void EndGame( short i16Score, int i32RewardChip) {
        // A perfect game counts only when the score board's MaxFrame is exactly 2.
        bool isPerfectGame = m_currentPlayer.ScoreBoard.IsPerfectGame && m_currentPlayer.ScoreBoard.MaxFrame == 2;

        BowlingGameSystem.Instance.EndGame( i16Score, 0, isPerfectGame, true, 0);
        BowlingGameSystem.Instance.CurrentGameFinalWinChip = i32RewardChip;

        BowlingPlayerManager.Instance.EndGame( false);

        m_currentPlayer.Stop();

        gameUI.Stop();
        gameUIScore.Stop();

        AudioManager.Instance.StopIngameBGM();

        // True only if the last frame was reached and completed.
        m_isAllPlayed = m_currentPlayer.IsMaxFrame && m_currentPlayer.IsFrameComplete;

        PhaseManager.Instance.ChangePhase( CommonDefine.Phase.MinigameJackpotKingResult);
    }

    /// <summary>
    /// 첫 스타트 UI 보여주기
    /// </summary>
    private void PlayStartUI() 
    {
        // Runs gameUI.PlayIntro on the first roll after entering the phase only.
        if ( m_bIsFirstStartUI == true) 
        {
            gameUI.PlayIntro();
            m_bIsFirstStartUI = false;
        }
    }

    void OnApplicationPause(bool isPause) 
    {
        // Opens the pause popup when the app is paused; resuming does nothing here.
        if (isPause) 
        {
            gameUI.OnPausePopup();
        }
    }

    /// <summary>
    /// 스트라이크를 했다는 가정 하에 인트로 애니메이션과 함께 캐릭터의 씬이 진행된다
    /// </summary>
    void NextStrikeRoundProcess()
    {
        // Starts a roll after the intro. It shows the pause button that PlayIntro hid and resets
        // the ball, camera and round flags like PlayRound(false), but without restoring saved pin
        // states and with a strike-style score update.
        gameUI.SetActivePauseBtn(true);
        PlayStartUI();
        bowlingBall.Reset(false);
        bowlingCamera.StartRound(true);

        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        BowlingGameSystem.Instance.PlayRound();

        m_currentPlayer.Play();

        m_isProcessed = false;
        m_isRounding = true;
        m_isPlayItem = false;
        m_endRoundTime = 0;

        gameUI.PlayRound();
        gameUIScore.PlayStrikeUpdatePlayer();
        bowlingRail.PlayRound();

    }

    /// <summary>
    /// 현재 플레이어가 스트라이크 또는 스페어 여부를 판단하여 해당하는 캐릭터 애니메이션을 진행할 수 있도록합니다.
    /// </summary>
    /// <returns>스트라이크, 스페어를 했는지 타입을 리턴합니다. 스페어, 스트라이크가 아닐 시 false</returns>
    bool IsStrikeandSpare()
    {
        // Checks only when a last-round player exists and the game system's end-round count
        // differs from the score UI's count.
        if( BowlingGameSystem.Instance.LastRoundPlayer != null &&  BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
        {
            BowlingPlayer lastroundplayer = BowlingGameSystem.Instance.LastRoundPlayer;

            if (lastroundplayer == null)
                return false;

            BowlingScoreBoard bowlingscore = lastroundplayer.ScoreBoard;
            BowlingScoreBoard.FrameInfo currentFrame = null;

            // When CurrentRound is 0 it reads the just-finished frame from LastFrameInfo;
            // otherwise it reads the frame in progress.
            if (bowlingscore.CurrentRound == 0)
            {
                currentFrame = bowlingscore.LastFrameInfo;
            }
            else
            {
                currentFrame = bowlingscore.CurrentFrameInfo;
            }
            //-- 라운드에 있을 때만 처리
            if (currentFrame != null)
            {
                // Strike is checked before spare, and the match is stored in
                // m_CharacterAnimationType for the caller.
                if (currentFrame.IsLastStrike)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Strike;
                    return true;
                }
                else if (currentFrame.IsLastSpare)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Spare;
                    return true;
                }
            }
        }

        return false;
    }

    private void PlayIntro()
    {
        // Pins reset according to m_isResetFrame. The pause button stays hidden until
        // NextStrikeRoundProcess starts the roll 4 seconds later.
        bowlingPins.Reset( m_isResetFrame);

        bowlingCamera.SingleIntro();
        gameUI.SetActivePauseBtn(false);

        Invoke("NextStrikeRoundProcess", 4f);
    }
}
