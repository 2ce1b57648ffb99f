/*
 * Runs one networked bowling game from entering the phase until the switch to the result phase.
 * OnEnter hooks BKNetwork notifications and item and skill acks, starts the game subsystems and
 * plays the first round, and OnLeave unhooks them and reports statistics, achievements and
 * tutorial progress. Each frame Update watches the ball: when the local player's ball starts
 * rolling the server is told, and 2.2 seconds after the ball is processed EndRound sends the local
 * score. Server notifications then drive play: a play result stores the next pin states, a
 * next-player notice starts a new frame or continues the current one, and a game result ends the
 * game. A ping request loop runs alongside, repeating two seconds after each ack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PhaseGame : PhaseBase
{
    /// <summary>
    /// Loading overlay, hidden as the last step of OnEnter once the game is set up.
    /// </summary>
    public GameObject   m_ObjLoading;
    public GameUIBase   gameUI;
    public GameUIScoreBase gameUIScore;
    
    public AudioClip    bgmAudioClip;

    const string gamename_key = "game_name";
    const string stagename_key = "stage_name";
    const string score_key = "score"; 

    /// <summary>
    /// Set once the ball reports processed, so the 2.2 second end-round timer is scheduled only
    /// once per round; NextRoundProcess clears it.
    /// </summary>
    bool                m_isProcessed;
    /// <summary>
    /// True from NextRoundProcess until EndRound; only while set does Update poll UpdateRound.
    /// </summary>
    bool                m_isRounding;
    /// <summary>
    /// Ball roll state seen on the previous frame, so UpdateBall reacts only when the state
    /// changes.
    /// </summary>
    bool                m_isRollBall;
    /// <summary>
    /// Number of question box items already passed to the UI; UpdateQuestionBox compares it with
    /// the manager's count.
    /// </summary>
    int                 m_currentQuestionItemCount;
    /// <summary>
    /// Set in EndGame only for the showdown end type; OnLeave uses it to stop the play recorder and
    /// to report statistics.
    /// </summary>
    bool                m_isAllPlayed;
    /// <summary>
    /// Time at which EndRound should run; 0 means nothing is pending.
    /// </summary>
    float                m_endRoundTime;
    /// <summary>
    /// Item use during the current round, passed to the play recorder in EndRound and cleared by
    /// NextRoundProcess.
    /// </summary>
    bool                m_isPlayItem;
    int                 m_nPlayItemid;

    /// <summary>
    /// Cached player whose turn it is; refreshed only in OnEnter and NextPlayer, so it must be
    /// updated whenever BowlingPlayerManager changes player.
    /// </summary>
    BowlingPlayer       m_currentPlayer;
    /// <summary>
    /// Pin states from the last play result; PlayRound applies them when the same player keeps the
    /// frame.
    /// </summary>
    bool[]              m_nextPinStates;

    #region components
    /// <summary>
    /// Each component getter reads PrefabManager on every access rather than caching the reference.
    /// </summary>
    public BowlingBall bowlingBall
    {
        get { return PrefabManager.Instance.bowlingBall; }
    }

    public BowlingPins bowlingPins
    {
        get { return PrefabManager.Instance.bowlingPins; }
    }

    public BowlingCamera bowlingCamera
    {
        get { return PrefabManager.Instance.bowlingCamera; }
    }

    public BowlingRail bowlingRail
    {
        get { return PrefabManager.Instance.bowlingRail; }
    }

    public BowlingNetworkObjects bowlingNetworkObjects
    {
        get { return PrefabManager.Instance.bowlingNetworkObjects; }
    }

    #endregion

    //--------------------------------------------------------------
    #region properties

    CommonDefine.CharacterAnimationType m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Invalid;

    #endregion

    //--------------------------------------------------------------
    #region override
    protected override void OnInit()
	{
	}

    protected override void OnEnter()
	{
        // Network pin objects are enabled here and disabled again at the end of OnLeave.
        bowlingPins.SetActiveNetworkObject(true);
        AccountManager.Instance.PlayGame();
        StageManager.Instance.PlayGame();
        bowlingNetworkObjects.InitNetworkDelay();
        
        BowlingPlayRecorder.Instance.PlayGame();

        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(false);

        ChangedAccountManager.Instance.UpdateAccountManager();

        // The four notifications are single delegates assigned here and set to null in OnLeave,
        // while item and skill acks use add/delete pairs, so both kinds must stay paired with
        // their removal in OnLeave.
        BKNetwork.Instance.NotifyPlayResult = OnNotifyPlayResult;
        BKNetwork.Instance.NotifyGameResult = OnNotifyGameResult;
        BKNetwork.Instance.NotifyNextPlayer = OnNotifyNextPlayer;
        BKNetwork.Instance.UserPingAck = OnUserPingAck;
        BKNetwork.Instance.AddUseItemAck(UseItemAck);
        BKNetwork.Instance.AddUseSkillAck(UseSkillAck);

        BowlingCaster caster = PrefabManager.Instance.bowlingCaster;
        BowlingGameSystem.Instance.PlayGame();
        // The current player must be cached before PlayRound, which reads it throughout.
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
        gameUI.Play();
        gameUIScore.Play();

        // Starts the first frame as a fresh frame; m_isAllPlayed is cleared afterwards and only
        // EndGame sets it again.
        PlayRound(true);
        m_isAllPlayed = false;
        StageLoader.Instance.StagePlayerTurn(m_currentPlayer.IsMine);

        // rewind 보정값 초기화
        ShardConfigInfo.Instance.SetRewindAddCount(0);

        m_currentQuestionItemCount = 0;

        // Friend details come from the first non-local player; if every player is local the
        // defaults of false and empty strings are reported.
        bool bIsFriendLogin = false;
        string strFriendName = string.Empty;
        string strFriendFacebookId = string.Empty;
        BowlingPlayer[] Players = BowlingPlayerManager.Instance.AllPlayers;
        foreach (BowlingPlayer player in Players)
        {
            if (player.IsMine == false)
            {
                bIsFriendLogin = player.IsFacebookLogin;
                strFriendFacebookId = player.FacebookId;
                strFriendName = player.Name;
                break;
            }
        }

        AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);

       
        AccountStatisticsManager.Instance.PlayGame(StageManager.Instance.CurrentStageInfo.maxFrame,bIsFriendLogin,strFriendFacebookId,strFriendName);

        // 상대방 핑 체크
        UpdateUserPing();

        // Hidden only after setup and the first round have started.
        m_ObjLoading.gameObject.SetActive(false);
	}

    //--------------------------------------------------------------
    protected override void OnLeave(CommonDefine.Phase phase)
	{
        HurdleSetManager.Instance.UnloadCurrentHurdleSet();

        // Clearing these stops server notifications arriving after the phase is left from reaching
        // this instance.
        BKNetwork.Instance.NotifyPlayResult = null;
        BKNetwork.Instance.NotifyGameResult = null;
        BKNetwork.Instance.NotifyNextPlayer = null;
        BKNetwork.Instance.UserPingAck = null;
        BKNetwork.Instance.DeleteUseItemAck(UseItemAck);
        BKNetwork.Instance.DeleteUseSkillAck(UseSkillAck);

        bowlingRail.StopGutterDefence();
        bowlingNetworkObjects.InitNetworkDelay();
        bowlingNetworkObjects.ClearNetworkObjListInfo();

        bowlingCamera.EndGame();

        // The play recorder is stopped only for a fully played game.
        StageLoader.Instance.StageEndGame(false);
        if (m_isAllPlayed)
            BowlingPlayRecorder.Instance.StopGame();

        gameUI.Stop();
        gameUIScore.Stop();
        AccountManager.Instance.EndGame();
        ChangedAccountManager.Instance.UpdateAccountManager();

        // Same search as in OnEnter for the first non-local player's friend details.
        bool bIsFriendLogin = false;
        string strFriendName = string.Empty;
        string strFriendFacebookId = string.Empty;
        BowlingPlayer[] Players = BowlingPlayerManager.Instance.AllPlayers;
        foreach (BowlingPlayer player in Players)
        {
            if (player.IsMine == false)
            {
                bIsFriendLogin = player.IsFacebookLogin;
                strFriendFacebookId = player.FacebookId;
                strFriendName = player.Name;
                break;
            }
        }

        // End-of-game statistics are skipped only when the account is a new installer and the
        // stage is the beginner stage.
        if(AccountManager.Instance.IsNewInstaller == false || StageManager.Instance.CurrentStageId != ShardConfigInfo.Instance.BeginnerStageID)
        
            AccountStatisticsManager.Instance.EndGame(m_isAllPlayed, BowlingGameSystem.Instance.IsLastGameRematch, BowlingGameSystem.Instance.LastMyScore, BowlingGameSystem.Instance.IsLastWin, BowlingGameSystem.Instance.IsLastDraw, BowlingGameSystem.Instance.IsLastMyPerfectGame,StageManager.Instance.CurrentStageInfo.maxFrame,
              BowlingGameSystem.Instance.CurrentGameFinalWinChip,bIsFriendLogin,strFriendFacebookId,strFriendName);
              
              

        // Runs after AccountStatisticsManager.EndGame, so when that call is not skipped the win
        // count and streak read here already include this game.
        GALNEVEX.AchievementManager.Instance.EndGame(BowlingGameSystem.Instance.IsLastWin, AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.CurrentWinStreak);

        GALNEVEX.AchievementManager.Instance.TotalWinning((int)AccountStatisticsManager.Instance.TotalWinningChip);

        if(BowlingGameSystem.Instance.IsLastWin)
        {
            // 친구와 게임을 이겼을때 업적 체크
            if(GameManager.Instance.IsWithFriendGame())
            {
                GALNEVEX.AchievementManager.Instance.PlayWithFriend_Win();
            }
        }


        GameCenterManager.Instance.ReportScore((int)BowlingGameSystem.Instance.LastMyScore);
        GALNEVEX.AchievementManager.Instance.Score(BowlingGameSystem.Instance.LastMyScore);
         
        // Stops the ping loop and ping timeout coroutines; a NextRoundProcess scheduled with
        // Invoke is not stopped here, which is why NextRoundProcess checks IsEnter.
        StopAllCoroutines();

        PlayWithFriendsUI.Instance.CloseGameMatch();

        HurdleManager.Instance.HurdleStopEffect();

        WeeklyChallengeUI._OpenTutorialChallenge = false;

        bowlingPins.SetActiveNetworkObject(false);

        // In the new tutorial version, a new installer's first win with the challenge still locked
        // unlocks it and flags the tutorial challenge to open.
        if (ABTestManager.Instance.GetTutorialNewVersion)
        {
            if (AccountManager.Instance.IsNewInstaller &&
                WeeklyChallengeUI._LockChallenge == true &&
                BowlingGameSystem.Instance.IsLastWin == true)
            {
                WeeklyChallengeUI._LockChallenge = false;
                WeeklyChallengeUI._OpenTutorialChallenge = true;
                AccountManager.Instance.OnTutorialWin();
            }
        }
	}
    #endregion

    //--------------------------------------------------------------
    #region update
    
    void Update()
    {
        // Round timing is polled only between NextRoundProcess and EndRound, while ball roll and
        // question box changes are polled every frame.
        if (m_isRounding)
            UpdateRound();
        
        UpdateBall();
        UpdateQuestionBox();
    }

    void UpdateRound()
    {
        // Example: if the ball is processed at time 10.0, EndRound runs on the first frame at or
        // after 12.2.
        if (!m_isProcessed && bowlingBall.IsProcessed)
        {
            m_endRoundTime = TimeHelper.time + 2.2f;
            m_isProcessed = true;
            
            gameUI.ProcessedBall();
            gameUIScore.ProcessedBall();
        }

        // The positive check keeps a cleared timer of 0 from firing.
        if (m_endRoundTime > 0 && m_endRoundTime <= TimeHelper.time)
        {
            EndRound();
            m_endRoundTime = 0;
        }
    }

    void UpdateBall()
    {
        // Acts only on a change of roll state, so the rolling case runs once per roll.
        if (m_isRollBall != bowlingBall.IsRoll)
        {
            if (bowlingBall.IsRoll)
            {
                gameUI.RollBall();
                gameUIScore.RollBall();
                
                // Only the player who owns the turn tells the server that the round started.
                if (m_currentPlayer.IsMine)
                {
                    PlayPlayingTutorial();
                    BKNetwork.Instance.StartRound();
                }
            }

            m_isRollBall = bowlingBall.IsRoll;
        }
    }

    void UpdateQuestionBox()
    {
        // When the count grows, only the most recent box info goes to the UI; if it grows by two
        // between frames, the earlier box is not shown.
        if (m_currentQuestionItemCount < QuestionBoxManager.Instance.CurrentGamePlayItemCount)
		{
			m_currentQuestionItemCount = QuestionBoxManager.Instance.CurrentGamePlayItemCount;

			QuestionBoxInfo[] boxInfos = QuestionBoxManager.Instance.GetCurrentGamePlayQuestionBoxInfos();

            if (boxInfos.Length > 0)
                gameUI.PlayQuestionBox(boxInfos[boxInfos.Length - 1]);
		}
    }
    #endregion

    //--------------------------------------------------------------
    #region private
    void NextPlayer()    
    {
        // Advances the turn, refreshes the cached player and tells the stage whose turn it is.
        BowlingPlayerManager.Instance.NextPlayer();
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
        StageLoader.Instance.StagePlayerTurn(m_currentPlayer.IsMine);
    }

    /// <summary>
    /// isResetFrame true starts a new frame with freshly set pins; false continues the frame using
    /// pin states from the last play result.
    /// </summary>
    void PlayRound(bool isResetFrame)
    {
        bowlingRail.StopGutterDefence();
        
        if (isResetFrame)
        {
            if (GameManager.Instance.IsTrickShot())
            {
                // Trick shot frames always use 10 pins and pin set 0, and the recorder gets hurdle
                // id 0.
                m_currentPlayer.PlayFrame(10);
                bowlingPins.SetPinSet(0);
                
                if (m_currentPlayer.IsMine)
                    BowlingPlayRecorder.Instance.PlayFrame(0);

                HurdleManager.Instance.PlayFrameTrickShot(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);
            }
            else 
            {
                // The hurdle is looked up for CurrentFrame + 1 because PlayFrame has not yet
                // advanced the player's frame.
                HurdleInfo info = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);

                if (GameManager.Instance.IsMatchingPin100())
                {
                    // In the 100-pin matching mode the pin count is 100 regardless of the hurdle,
                    // but the pin set id still comes from the hurdle.
                    m_currentPlayer.PlayFrame(100);
                }
                else
                {
                    m_currentPlayer.PlayFrame(info.pinCount);
                }
                
                bowlingPins.SetPinSet(info.pinId);

                if (m_currentPlayer.IsMine)
                    BowlingPlayRecorder.Instance.PlayFrame(info.hurdleId);

                HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, false);
            }

            QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);
            gameUI.StopQuestionBox();
        }
        else
        {
            // Holds the states from OnNotifyPlayResult, so a play result must arrive before a
            // next-player notice that keeps the same player.
            bowlingPins.PinState = m_nextPinStates;
        }
        
        PlayIntro(isResetFrame);
    }
    
    void PlayIntro(bool isResetFrame)
    {
        // Stays true unless a new trick shot frame plays its intro, which delays NextRoundProcess.
        bool isFirstAccessHurdle = true;

        bowlingPins.Reset(isResetFrame);

        if (GameManager.Instance.IsTrickShot())
        {
            // Trick shot pin positions are reapplied on every ball, while the intro and camera
            // only run when a new frame starts.
            bowlingPins.SetPinPos(HurdleManager.Instance.GetTrickShotInfo(m_currentPlayer.CurrentFrame), bowlingRail);

            if (isResetFrame)
            {
                isFirstAccessHurdle = false;
                gameUI.SetActivePauseBtn(false);
                gameUI.StopPlayer();
                m_currentPlayer.SetPin();
                bowlingCamera.TrickShotIntro(m_currentPlayer.IsMine);
            }
            else
            {
                HurdleManager.Instance.InitHurdle();
            }
        }

        // Passed after the reset and repositioning so the game system gets the pins actually in
        // play.
        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        
        // The player who owns the turn controls the network objects; the other side only views
        // them.
        if (m_currentPlayer.IsMine)
        {
            BowlingPlayRecorder.Instance.PlayRound();

            // 핀셋팅이 끝난뒤에 컨트롤을 해줘야한다. ( 핀이랑 동기화 )
            bowlingNetworkObjects.Control(BowlingPlayerManager.Instance.IsAllAutoPlayer);
        }
        else
        {
            bowlingNetworkObjects.View();
        }

        m_currentPlayer.SetPlayerLane();

        gameUIScore.PlayRound(false);

        // Normally the ball round starts at once; after a trick shot intro it waits
        // TrickShotBonusPeriod seconds.
        if (isFirstAccessHurdle)
        {
            NextRoundProcess();
        }
        else
        {
            Invoke("NextRoundProcess", ShardConfigInfo.Instance.TrickShotBonusPeriod);
        }
    }

    void NextRoundProcess()
    {
        // NextRoundProcess may run from Invoke after the phase has been left, so it does nothing
        // then.
        if (!IsEnter)
            return;

        gameUI.SetActivePauseBtn(true);
        bowlingBall.Reset(false);
        bowlingCamera.StartRound(m_currentPlayer.IsMine);
        BowlingGameSystem.Instance.PlayRound();
        
        // Resets all per-round state before the ball is played, including any pending end-round
        // time.
        m_isProcessed = false;
        m_isRounding = true;
        m_isPlayItem = false;
        m_nPlayItemid = 0;
        m_endRoundTime = 0;

        m_currentPlayer.PlayBall();

        bowlingRail.PlayRound();

        gameUI.PlayRound();
        gameUIScore.PlayStrikeUpdatePlayer();
    }

    void EndRound()
    {
        // Stops UpdateRound polling until NextRoundProcess starts the next ball.
        m_isRounding = false;
        bowlingPins.UpdatePins();
        // The gutter result is read before gutter defence is stopped.
        bool result = bowlingBall.IsResultGutter;
        bowlingRail.StopGutterDefence();
        m_currentPlayer.Stop();

        // Only the turn owner reports the score; for the other player the result comes from
        // OnNotifyPlayResult.
        if (m_currentPlayer.IsMine)
        {
            int nFallCount = bowlingPins.FallCount;
            // When both the config flag and the ball's start-fall flag are set, 255 is sent in
            // place of the fall count.
            if (ShardConfigInfo.Instance.CheckFallPin == true && bowlingBall.isStartFallPin == true)
            {
                nFallCount = 255;
            }

            // The 100-pin mode sends the second pin state array through its own send call.
            if (GameManager.Instance.IsMatchingPin100())
            {
                BKNetwork.Instance.SendScore_PinExpansion(0, nFallCount, nFallCount, bowlingPins.PinState2, result);
            }
            else
            {
                BKNetwork.Instance.SendScore(0, nFallCount, nFallCount, bowlingPins.PinState, result);
            }
            
            bowlingNetworkObjects.StopControl();

            // The recorder always gets the real FallCount, even when 255 was sent to the server.
            BowlingPlayRecorder.Instance.StopRound(bowlingPins.FallCount, bowlingPins.PinState, result, m_isPlayItem, m_nPlayItemid, m_currentPlayer.BallId);

            if (result)
            {
                GALNEVEX.AchievementManager.Instance.Gutter();
            }

            GALNEVEX.AchievementManager.Instance.FalledPin((int)bowlingPins.FallCount);
        }
    }
    #endregion

    //--------------------------------------------------------------
    #region game control
    void EndGame(BowlingKingCommon.eLaneEndType btEndType, int winnerPID, long nextEntryChip)
    {
        // Scores are taken from the local player and the last non-local player in the list, and
        // every player is stopped.
        BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
        int myScore = 0, oppoScore = 0;
        bool isPerfectGame = false;
        int nOppoPID = 0;

        foreach (BowlingPlayer player in players)
        { 
            if (player.IsMine)
            {
                myScore = player.ScoreBoard.TotalScore;
                // A perfect game counts only when the score board has exactly 10 frames.
                isPerfectGame = player.ScoreBoard.IsPerfectGame && player.ScoreBoard.MaxFrame == 10;
            }
            else
            {
                oppoScore = player.ScoreBoard.TotalScore;
                nOppoPID = player.PID;
            }
            
            player.Stop();
        }
        
        // Only the showdown end type counts as a fully played game.
        m_isAllPlayed = BowlingKingCommon.eLaneEndType.eLaneEndType_ShowDown == btEndType;
        bowlingNetworkObjects.InitNetworkDelay();
        BowlingGameSystem.Instance.EndGame(myScore, oppoScore, isPerfectGame, m_isAllPlayed, winnerPID);
        BowlingGameSystem.Instance.SetNextGameEntryChip(nextEntryChip);
        BowlingPlayerManager.Instance.EndGame(false);

        //친구와 겨루기 일때
        if (GameManager.Instance.IsWithFriendGame())
        {

            // For a friend game, the friend's record is updated: win, else lose, else draw, so any
            // result that is neither win nor lose counts as a draw.
            FriendInfo get_friendInfo = FriendManager.Instance.GetFriendInfo(nOppoPID);
            if (get_friendInfo != null)
            {
                if (BowlingGameSystem.Instance.IsLastWin)
                    get_friendInfo.i32WinCnt++;
                else if (BowlingGameSystem.Instance.IsLastLose)
                    get_friendInfo.i32LoseCnt++;
                else
                    get_friendInfo.i32DrawCnt++;
            }
           
        }

        bowlingNetworkObjects.StopControl();
        gameUI.Stop();
        gameUIScore.Stop();
        HurdleSetManager.Instance.UnloadCurrentHurdleSet();
        AudioManager.Instance.StopIngameBGM();
        // Changing phase runs OnLeave, which reads the results just stored in BowlingGameSystem.
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameResult);
    }
    #endregion

    //--------------------------------------------------------------
    #region Tutorial
    void PlayTutorial()
    {
        if (m_currentPlayer.CurrentFrame == 1 && AccountManager.Instance.TutorialPlayCount < 1)
        {
        }
    }

    void PlayPlayingTutorial()
    {
        gameUI.PlayPlayingTutorial();
    }
    #endregion

    //--------------------------------------------------------------
    #region effect
    void PlayItem(int itemId)
    {
        // Only SizeUp and NoGutter have an effect here; any other id still marks an item as used
        // and is passed to the UI.
        switch ((CommonDefine.InGameItem)itemId)
		{
			case CommonDefine.InGameItem.SizeUp:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                GALNEVEX.AchievementManager.Instance.UseCSItem();
				break;

			case CommonDefine.InGameItem.NoGutter:
				bowlingBall.OnNoGutterItem();
                bowlingRail.PlayGutterDefence();
                GALNEVEX.AchievementManager.Instance.UseCSItem();
				break;
		}

        // Recorded so EndRound can pass the item to the play recorder.
        m_isPlayItem = true;
        m_nPlayItemid = itemId;
        gameUI.PlayItem(itemId);
    }

    /// <summary>
    /// 스킬 발동
    /// </summary>
    void PlaySkill(BowlingKingCommon.eEffectSkillType eType)
    {
        // Applies the same ball effects as the matching items, but reports no achievement and does
        // not mark an item as used for the recorder.
        switch (eType)
        {
            case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                break;

            case BowlingKingCommon.eEffectSkillType.NoGutter:
                bowlingBall.OnNoGutterItem();
                bowlingRail.PlayGutterDefence();
                break;

            default:
                break;
        }

        gameUI.PlaySkill(eType);

    }
    #endregion

    /////////////////////////////////////////////////
    // network 핑체크 section
    /////////////////////////////////////////////////
    void UpdateUserPing()
    {
        // Only players that are not auto players are included in the ping request.
        BowlingPlayer[] Player = BowlingPlayerManager.Instance.Players;

        List<int> list = new List<int>();

        foreach (BowlingPlayer player in Player)
        {
            if (!player.IsAutoPlayer)
            {
                list.Add(player.PID);
            }
        }

        // If no ack arrives within two seconds, the timeout sets the local player's ping to 600;
        // OnUserPingAck cancels it by stopping all coroutines.
        StartCoroutine(WaitAndTimeoutPing());

        BKNetwork.Instance.UserPingReq(list);
    }

    private void OnNotifyPlayResult(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter)
    {
        // Drops any pending EndRound timer, stops the player and stores the pins for the next
        // PlayRound(false).
        m_endRoundTime = 0;
        m_currentPlayer.Stop();
        m_nextPinStates = pinStates;
       
        m_currentPlayer.EndRound(btPinFallCount, nIsGutter);
        BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
    }

    private void OnNotifyGameResult(BowlingKingCommon.eLaneEndType btEndType, int nWinnerPID, long entryChip, byte btGameMode,CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics)
    {
        // Only the end type, winner and entry chip are used; the mode and statistics arguments are
        // not read.
        EndGame(btEndType, nWinnerPID,entryChip);
    }

    private void OnNotifyNextPlayer(int nTargetPID)
    {
        // Example: if player A gets A's id again, the frame continues with stored pins; if B's id
        // arrives, the turn passes and a new frame starts.
        bool bPlayerChanged = false;

        if (m_currentPlayer.PID != nTargetPID )
        {
            NextPlayer();
            bPlayerChanged = true;
        }
        
        // Gutter defence from an item or skill lasts only until the next ball.
        bowlingRail.StopGutterDefence();
        PlayStrikeCheckView(bPlayerChanged);
    }

    private void PlayStrikeCheckView(bool isResetFrame)
    {
        // The strike view only schedules the music resume, and the round starts regardless.
        if (IsStrikeandSpare())
        {
            StartCoroutine(PlayStrikeView());
        }

        PlayRound(isResetFrame);
    }

    private IEnumerator PlayStrikeView()
    {
        // StrikeUnVisible runs two seconds later and resumes the in-game music; the coroutine
        // itself ends after one frame.
        Invoke("StrikeUnVisible", 2f);
        yield return null;
    }

    private bool IsStrikeandSpare()
    {
        // Checks only when a last round player exists and the system's end round count differs
        // from the score UI's, so a round the UI has already counted gives false.
        if (BowlingGameSystem.Instance.LastRoundPlayer != null && BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
        {
            BowlingPlayer player = BowlingGameSystem.Instance.LastRoundPlayer;
            if (player == null)
                return false;

            BowlingScoreBoard scorboard = player.ScoreBoard;

            BowlingScoreBoard.FrameInfo info = null;

            // A CurrentRound of 0 reads LastFrameInfo; any other value reads CurrentFrameInfo.
            if (scorboard.CurrentRound == 0)
            {
                info = scorboard.LastFrameInfo;
            }
            else
            {
                info = scorboard.CurrentFrameInfo;
            }
                

            if (info != null)
            {
                // Strike is checked before spare, and either stores the matching character
                // animation type before returning true.
                if (info.IsLastStrike)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Strike;
                    return true;
                }
                else if (info.IsLastSpare)
                {
                    m_CharacterAnimationType = CommonDefine.CharacterAnimationType.Spare;
                    return true;
                }
            }
        }

        return false;
    }

    private void StrikeUnVisible()
    {
        AudioManager.Instance.ResumeIngameBGM();
    }

    void UseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt)
    {
        // Failed acks are ignored, and the local item count is set from the server's remaining
        // count rather than decremented.
        if (bResult)
        {
            if (nPID == AccountManager.Instance.PID)
            {
                // 인게임 소모성 아이템 갯수 감소
                AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)nItemID, nRemainCnt);
            }

            // The effect plays for whoever holds the turn, so the opponent's item is shown on this
            // side too.
            if (nPID == m_currentPlayer.PID)
            {
                PlayItem(nItemID);
            }
        }
    }

    void UseSkillAck(bool bResult, int i32UsePID, int i32EffectID)
    {
        if (bResult)
        {
            // The local skill count is lowered on this side and clamped at zero: 1 becomes 0, and
            // 0 stays 0.
            if (i32UsePID == AccountManager.Instance.PID)
            {
                int remainCount = EffectManager.Instance.GetInGameSkillCount(i32UsePID, i32EffectID);
                remainCount -= 1;
                if (remainCount < 0) remainCount = 0;
                EffectManager.Instance.SetInGameSkillCount(i32UsePID, i32EffectID, remainCount);
            }

            if (i32UsePID == m_currentPlayer.PID)
            {
                BowlingKingCommon.eEffectSkillType etype = EffectManager.GetSkillType(i32EffectID);

                PlaySkill(etype);
            }
        }
    }


    private void OnUserPingAck(Dictionary<int, int> dicUserPing)
    {
        BowlingPlayer[] Players = BowlingPlayerManager.Instance.Players;

        foreach (BowlingPlayer player in Players)
        {
            // A player missing from the ack gets ping 0, since TryGetValue leaves value at 0.
            int value = 0;
            dicUserPing.TryGetValue(player.PID, out value);
            player.SetPing(value);
        }

        // Cancels the pending timeout and any earlier loop before scheduling the next request in
        // two seconds.
        StopAllCoroutines();
        StartCoroutine(WaitAndUpdateUserPing());
    }

    private IEnumerator WaitAndUpdateUserPing()
    {
        yield return new WaitForSeconds(2);

        UpdateUserPing();
    }

    private IEnumerator WaitAndTimeoutPing()
    {
        yield return new WaitForSeconds(2);

        // Runs only if no ack stopped it first, and then only the local player's ping is changed.
        BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;
        foreach (BowlingPlayer player in players)
        {
            if (player.IsMine)
            {
                player.SetPing(600);
            }
        }
    }

    void OnApplicationPause(bool isPause)
    {
        // Only pausing opens the popup; resuming does nothing here.
        if (isPause)
        {
            gameUI.OnPausePopup();
        }
    }
}
