/*
 * Runs a single-player game phase. OnEnter registers network, item and skill callbacks, starts the
 * game systems and opens the first frame, and OnLeave unregisters them and stops everything. A new
 * frame sets up hurdles and pins and plays an intro, and NextStrikeRoundProcess starts the throw
 * four seconds later; a second throw in the same frame restores the standing pins and starts at
 * once. Update waits for the ball to be processed plus 2.2 seconds, then EndRound sends the score,
 * applies it locally and, unless the last frame is complete, starts the next throw. The game ends
 * when the server's game result calls EndGame, which switches to SingleGameResult.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PhaseSingleGame : PhaseBase 
{
    /// <summary>
    /// Hidden at the end of OnEnter, once the first frame has been set up.
    /// </summary>
    public GameObject m_ObjLoading;	
	
	public GameUIBase gameUI;
	public GameUIScoreBase gameUIScore;
	public AudioClip bgmAudioClip;
	
	private const string gamename_key = "game_name";
	private const string stagename_key = "stage_name";	
	private const string score_key = "score";
	
	/// <summary>
	/// Set on entry so that PlayStartUI plays the intro UI on the first throw only.
	/// </summary>
	private bool m_bIsFirstStartUI = false;
	/// <summary>
	/// True only for a new installer with the new-tutorial A/B flag and zero challenge tutorials.
	/// It is passed to the hurdles each frame and written to WeeklyChallengeUI on leave.
	/// </summary>
	private bool m_bIsTutorial = false;
	
	/// <summary>
	/// Makes the ball-processed step run once per throw.
	/// </summary>
	private bool m_isProcessed = false;
	/// <summary>
	/// True while a throw is in progress; Update checks the round's end only then.
	/// </summary>
	private bool m_isRounding = false;
	/// <summary>
	/// Last seen roll state, so the roll UI fires only when the ball starts rolling.
	/// </summary>
	private bool m_isRollBall = false;
	/// <summary>
	/// Tells PlayIntro whether to reset the pins for a new frame.
	/// </summary>
	private bool m_isResetFrame = false;
	private bool m_isAllPlayed = false;

	/// <summary>
	/// Zero means no round end is pending; otherwise it is the time at which EndRound runs.
	/// </summary>
	private float m_endRoundTime = 0f;

	private bool m_isPlayItem = false;
		
	private BowlingPlayer m_currentPlayer = null;
	/// <summary>
	/// Pin states from the last play result, restored on the next throw in the same frame.
	/// </summary>
	private bool[] m_nextPinStates = null;
	
	public BowlingBall bowlingBall
	{
		get{ return PrefabManager.Instance.bowlingBall; }
	}
	
	public BowlingPins bowlingPins
	{
		get{ return PrefabManager.Instance.bowlingPins; }
	}
	
	public BowlingCamera bowlingCamera
	{
		get{ return PrefabManager.Instance.bowlingCamera; }
	}
	
	public BowlingRail bowlingRail
	{
		get{ return PrefabManager.Instance.bowlingRail; }
	}
	
	public BowlingNetworkObjects bowlingNetworkObjects
	{
		get{ return PrefabManager.Instance.bowlingNetworkObjects; }
	}

	
	protected override void OnInit()
	{
		
	}


	/// <summary>
	/// Order matters here. The current player is read only after BowlingGameSystem.PlayGame, pins
	/// are set before the first round, and the tutorial flag is decided before PlayRound passes it
	/// to HurdleManager.
	/// </summary>
	protected override void OnEnter()
	{
        bowlingPins.SetActiveNetworkObject(false);

		PanelSingleMap._bClearGame = WeeklyChallengeInfo.Instance.CheckClearLastStage();

        BowlingGameSystem.Instance.ResetLastRoundPlayer();

		m_isRounding = false;
		m_isResetFrame = true;
		m_bIsFirstStartUI = true;
		
		StageManager.Instance.PlayGame();

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		// AccountManager에 변경이 있을 수 있기 때문에, UpdateAccountManager를 호출합니다.
		// 게임이 시작된 이후에는 AccountManager가 업데이트 되더라도 아무런 효과가 없습니다.
		ChangedAccountManager.Instance.UpdateAccountManager();

		BKNetwork.Instance.NotifyGameResult = OnNotifyGameResult;
		BKNetwork.Instance.RollBackFrameAck = OnRollBackFrameAck;	

        // The item and skill handlers are added here and removed in pairs in OnLeave.
        BKNetwork.Instance.AddUseItemAck(UseItemAck);

        BKNetwork.Instance.AddUseSkillAck(UseSkillAck);
		BowlingCaster bc = PrefabManager.Instance.bowlingCaster;


		AccountManager.Instance.PlayGame();
        BowlingGameSystem.Instance.PlayGame();
		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
		m_isAllPlayed = false;
		gameUI.Play();
		gameUIScore.Play();

		m_currentPlayer.SetPin();

		m_bIsTutorial = false;
		if (ABTestManager.Instance.GetTutorialNewVersion && AccountManager.Instance.IsNewInstaller && AccountManager.Instance.ChallengeTutorialCount == 0)
		{
			m_bIsTutorial = true;
		}
		
		PlayRound(true);
		
		StageLoader.Instance.StagePlayerTurn(true);

        AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);

		m_ObjLoading.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Clears all four result delegates, including ones this phase does not assign, so no notice
	/// reaches this phase after it ends.
	/// </summary>
	protected override void OnLeave(CommonDefine.Phase phase)
	{
        HurdleSetManager.Instance.UnloadCurrentHurdleSet();

		BKNetwork.Instance.NotifyPlayResult = null;
		BKNetwork.Instance.NotifyGameResult = null;
		BKNetwork.Instance.NotifyNextPlayer = null;
		BKNetwork.Instance.RollBackFrameAck = null;

		BKNetwork.Instance.DeleteUseItemAck(UseItemAck);
		BKNetwork.Instance.DeleteUseSkillAck(UseSkillAck);
		//잰파이어에서 카메라 정보를 불러오는데 이 시점에서 카메라 이니셜라이즈가 되버리면 오류.
        bowlingCamera.EndGame();
        StageLoader.Instance.StageEndGame(false);	
		
		gameUI.Stop();
		gameUIScore.Stop();
		AccountManager.Instance.EndGame();

		ChangedAccountManager.Instance.UpdateAccountManager();

        PlayWithFriendsUI.Instance.CloseGameMatch();    
		
        HurdleManager.Instance.HurdleStopEffect();

		// Pending timers are cancelled so that an intro or round start scheduled before leaving
		// cannot fire in the next phase.
		if( IsInvoking("PlayIntro") )
			CancelInvoke("PlayIntro");
		if( IsInvoking("NextStrikeRoundProcess") )
			CancelInvoke("NextStrikeRoundProcess");
		
		WeeklyChallengeUI._EndTutorialChallenge = m_bIsTutorial;
	}	
	
	void Update()
	{
		if (m_isRounding)
		{
			UpdateRound();	
		}
		
		UpdateBall();
	}

	private void UpdateRound()
	{
        // For example, a ball processed at time 10.0 sets the end time to 12.2, and EndRound runs
        // on the first frame at or after 12.2. Resetting the end time to 0 keeps EndRound from
        // running twice.
        if (!m_isProcessed && bowlingBall.IsProcessed)
		{
			m_endRoundTime = TimeHelper.time + 2.2f;
			m_isProcessed = true;
			gameUI.ProcessedBall();
			gameUIScore.ProcessedBall();
		}

		if (m_endRoundTime > 0f && m_endRoundTime <= TimeHelper.time)
		{
			EndRound();
			m_endRoundTime = 0f;
		}
	}
	
	private void UpdateBall()
	{
        // Only a change to rolling notifies the UI; stopping just updates the stored state.
        if (m_isRollBall != bowlingBall.IsRoll)
        {
            if (bowlingBall.IsRoll)
            {
                gameUI.RollBall();
				gameUIScore.RollBall();
            }
            
            m_isRollBall = bowlingBall.IsRoll;
        }
	}

	private void NextPlayer()
	{
        BowlingPlayerManager.Instance.NextPlayer();
		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

		StageLoader.Instance.StagePlayerTurn(true);
	}

	/// <summary>
	/// With isResetFrame true, a new frame begins: the hurdle for frame CurrentFrame+1 sets the pin
	/// count and pin set, and the throw starts later through PlayIntro. With false, the throw
	/// starts at once on the pins left standing.
	/// </summary>
	private void PlayRound(bool isResetFrame)
	{
		if (isResetFrame)
		{			
            HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);

			m_currentPlayer.PlayFrame(hurdleInfo.pinCount);
            bowlingPins.SetPinSet(hurdleInfo.pinId);

			//허들의 인덱스 해당하는 허들에 관련된 유저 인터페이스 실행
			((SingleGameUI)gameUI).CheckSingleHurdle(hurdleInfo.id);			

            HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_bIsTutorial);

            QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);

			PlayIntro();
		}
		else
		{
			// Restores the standing pins from the last result before resetting, so only those pins
			// reappear.
			bowlingPins.PinState = m_nextPinStates;
			bowlingPins.Reset(isResetFrame);
				
			bowlingBall.Reset(false);
			bowlingCamera.StartRound(true);
		
	        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
	        BowlingGameSystem.Instance.PlayRound();
	        bowlingNetworkObjects.Control(true);

			m_currentPlayer.Play();
		
			m_isProcessed = false;
			m_isRounding = true;
	        m_isPlayItem = false;
	        m_endRoundTime = 0f;

			gameUI.PlayRound();
		
			bowlingRail.PlayRound();
		}

		gameUIScore.PlayRound(isResetFrame);
	}
		
	/// <summary>
	/// m_isRounding is cleared first so Update stops, and pins are updated before they are counted.
	/// The fall count is sent as both score and fall count, then applied locally through
	/// OnNotifyPlayResult.
	/// </summary>
	private void EndRound()
	{
		m_isRounding = false;
		
		bowlingPins.UpdatePins();
		
		bool isGutter = bowlingBall.IsResultGutter;

		m_currentPlayer.Stop();

        int fallPinCount = bowlingPins.FallCount;

        BKNetwork.Instance.SendScore(0, fallPinCount, fallPinCount, bowlingPins.PinState, isGutter);
        
        bowlingNetworkObjects.StopControl();

        if (isGutter)
        {
            GALNEVEX.AchievementManager.Instance.Gutter();
        }

        GALNEVEX.AchievementManager.Instance.FalledPin(fallPinCount);

        OnNotifyPlayResult(AccountManager.Instance.PID, fallPinCount, fallPinCount, bowlingPins.PinState, isGutter);

		// After the last frame is complete, no next throw is started, and the phase waits for the
		// server's game result.
		if (!m_currentPlayer.IsMaxFrame || !m_currentPlayer.IsFrameComplete)
		{
			OnNotifyNextPlayer(AccountManager.Instance.PID);
		}
        
        gameUIScore.EndRound();
	}
	
	/// <summary>
	/// A perfect game is reported only on a 10-frame board; a perfect score on any other frame
	/// count is not. _bIsEndPlay is true only for the ShowDown end type.
	/// </summary>
	private void EndGame(BowlingKingCommon.eLaneEndType btEndType)
	{
		int score = m_currentPlayer.ScoreBoard.TotalScore;
		bool isPerfect = m_currentPlayer.ScoreBoard.IsPerfectGame;
		isPerfect = isPerfect && m_currentPlayer.ScoreBoard.MaxFrame == 10;
        
        BowlingGameSystem.Instance.EndGame(score, 0, isPerfect, true, 0);
		BowlingPlayerManager.Instance.EndGame(false);
		bowlingNetworkObjects.StopControl();
        m_currentPlayer.Stop();
		gameUI.Stop();
        gameUIScore.Stop();
		
		AudioManager.Instance.StopIngameBGM();
		
		m_isAllPlayed = m_currentPlayer.IsMaxFrame && m_currentPlayer.IsFrameComplete;

        HurdleSetManager.Instance.UnloadCurrentHurdleSet();
        PhaseSingleGameResult._bIsEndPlay = btEndType == BowlingKingCommon.eLaneEndType.eLaneEndType_ShowDown;
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameResult);
	}	
	
	private void PlayStartUI()
	{
		if (m_bIsFirstStartUI)
		{
			gameUI.PlayIntro();
			
			m_bIsFirstStartUI = false;
		}
	}

	/// <summary>
	/// Three item ids apply a ball or rail effect and count as an item use for achievements. Any
	/// other id only sets the flag and reaches the UI.
	/// </summary>
	private void PlayItem(int itemId)
	{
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
            case CommonDefine.InGameItem.SplitBall:
                bowlingBall.OnSplitBall();
                GALNEVEX.AchievementManager.Instance.UseCSItem();
                break;
        }
        
        m_isPlayItem = true;
		gameUI.PlayItem(itemId);
	}

    /// <summary>
    /// Mirrors PlayItem for skills but without the achievement call; types outside the three cases,
    /// such as PlayRewind, only reach the UI.
    /// </summary>
    private void PlaySkill(BowlingKingCommon.eEffectSkillType eType)
    {
        switch (eType)
        {
            case BowlingKingCommon.eEffectSkillType.IncreaseBallSize:
                bowlingBall.SizeUp(BowlingDefine.sizeupBallScale);
                break;
            case BowlingKingCommon.eEffectSkillType.NoGutter:
                bowlingBall.OnNoGutterItem();
                bowlingRail.PlayGutterDefence();
                break;
            case BowlingKingCommon.eEffectSkillType.SplitBall:
                bowlingBall.OnSplitBall();
                break;
        }

        m_isPlayItem = true;
        gameUI.PlaySkill(eType);
    }
	
	/// <summary>
	/// Every player is rewound to the frame, the ball is hidden and the frame restarts from its
	/// intro.
	/// </summary>
	private void RewindFrame(int frame)
	{			
        BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;

        foreach (BowlingPlayer p in players)
        {
            p.RewindFrame(frame);
        }

		m_currentPlayer.BallVisible(false);
		
		PlayRound(true);

        BowlingGameSystem.Instance.PlayRewind();

		gameUIScore.UpdateNow();
	}
	
	/// <summary>
	/// Called locally from EndRound. It cancels any pending round end and keeps the pin states for
	/// the next throw in this frame.
	/// </summary>
	private void OnNotifyPlayResult(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter)
	{
		m_endRoundTime = 0f;

		m_currentPlayer.Stop();
		
        m_nextPinStates = pinStates;
        m_currentPlayer.EndRound(btPinFallCount, nIsGutter);

        BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
	}

    private void OnNotifyGameResult(BowlingKingCommon.eLaneEndType btEndType,
                                    int nWinnerPID, long entryChip, byte btGameMode,
                                    BKNetworkFrameworkCS.CPCWeeklyChallengeStatistics_CS WCStatistics,
                                    BKNetworkFrameworkCS.CPCFriendBattleStatistics_CS FBStatistics,
                                    BKNetworkFrameworkCS.CPCNormalBattleStatistics_CS NBStatistics)
    {
        EndGame(btEndType);
    }

	/// <summary>
	/// A failed rollback does nothing. A skill rollback lowers the player's PlayRewind count by
	/// one, never below 0; otherwise PlayItem runs with id 100.
	/// </summary>
	private void OnRollBackFrameAck(bool bResult, int nStartFrameIdx, bool bIsSkillRollBack)
	{
        if (bResult)
        {
            RewindFrame(nStartFrameIdx);

            //롤백 스킬을 이용 했으면 해당 스킬의 카운트를 씌워 주고, 인게임 스킬에 적용해 줘야 한다.
            if (bIsSkillRollBack)
            {
                EffectInfo eff = EffectManager.Instance.GetInGameSkill(AccountManager.Instance.PID, BowlingKingCommon.eEffectSkillType.PlayRewind);

                if (eff != null)
                {
                    int nCurrentInGameSkillNum = 0;
                    nCurrentInGameSkillNum = eff.nUseCnt - 1;

                    if (nCurrentInGameSkillNum < 0)
                        nCurrentInGameSkillNum = 0;

                    EffectManager.Instance.SetInGameSkillCount(AccountManager.Instance.PID, eff.nEffectID, nCurrentInGameSkillNum);
                }

                PlaySkill(BowlingKingCommon.eEffectSkillType.PlayRewind);
            }
            else//아니면 도구를 쓴 것!
            {   
                PlayItem(100);    
            }
        }
	}
	
	/// <summary>
	/// The target PID is not used. Only a completed frame moves to the next player and a new frame;
	/// otherwise the same player throws again on the standing pins.
	/// </summary>
	private void OnNotifyNextPlayer(int nTargetPID)
	{
		bool isResetFrame = false;
		
		if(m_currentPlayer.IsFrameComplete)
		{
			NextPlayer();
			isResetFrame = true;
		}
        
        bowlingRail.StopGutterDefence();
        
        m_isResetFrame = isResetFrame;
		PlayStrikeCheckView(isResetFrame);
	}
	
	/// <summary>
	/// After a strike or spare, a timer resumes the game music two seconds later; the round starts
	/// either way.
	/// </summary>
	private void PlayStrikeCheckView(bool isResetFrame)
	{
		if(IsStrikeandSpare())
		{
			StartCoroutine(PlayStrikeCharacterView());
		}
		
		PlayRound(isResetFrame);
	}
	
	/// <summary>
	/// Like the new-frame path of PlayRound but without the hurdle UI check. It always starts
	/// PlayIntro two seconds later, and for a throw within a frame it only restores the pin states.
	/// </summary>
	private void PlayStrikeRound(bool isResetFrame)
	{
		if (isResetFrame)
		{			
            HurdleInfo hurdleInfo = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);

			m_currentPlayer.PlayFrame(hurdleInfo.pinCount);
            bowlingPins.SetPinSet(hurdleInfo.pinId);

            HurdleManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_bIsTutorial);

            QuestionBoxManager.Instance.PlayFrame(m_currentPlayer.CurrentFrame, m_currentPlayer.IsMine);
		}
		
		if(!isResetFrame)
		{
			bowlingPins.PinState = m_nextPinStates;
		}
		
		
		gameUIScore.PlayStrikeRound();
			
		Invoke("PlayIntro", 2f);
	}
	
	/// <summary>
	/// Runs four seconds after PlayIntro. It turns the pause button back on, shows the intro UI if
	/// this is the first throw, and starts the throw.
	/// </summary>
	private void NextStrikeRoundProcess()
	{
		gameUI.SetActivePauseBtn(true);
		PlayStartUI();
		bowlingBall.Reset(false);
		bowlingCamera.StartRound(true);
		
        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        BowlingGameSystem.Instance.PlayRound();
        m_currentPlayer.PlayBall();

		m_isProcessed = false;
		m_isRounding = true;
        m_isPlayItem = false;
		m_endRoundTime = 0f;
		
		gameUI.PlayRound();
		gameUIScore.PlayStrikeUpdatePlayer();
		
		bowlingRail.PlayRound();
	}

	/// <summary>
	/// Only schedules the music resume and ends after one frame.
	/// </summary>
	private IEnumerator PlayStrikeCharacterView()
	{		
		Invoke("StrikeCharacterUnVisible", 2f);
		yield return null;
	}

	/// <summary>
	/// Checked only when a last-round player exists and the system's end-round count differs from
	/// the score UI's. When CurrentRound is 0, the frame has just closed, so the last frame's info
	/// is read.
	/// </summary>
	private bool IsStrikeandSpare()
	{	
		if(BowlingGameSystem.Instance.LastRoundPlayer != null && BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
		{			
			BowlingPlayer lastRoundPlayer = BowlingGameSystem.Instance.LastRoundPlayer;
			
			if(lastRoundPlayer == null)
				return false;
			
			BowlingScoreBoard playerScoreBoard = lastRoundPlayer.ScoreBoard;
			BowlingScoreBoard.FrameInfo frameInfo = null;
			
			if(playerScoreBoard.CurrentRound == 0)
			{
				frameInfo = playerScoreBoard.LastFrameInfo;
			}
			else
			{
				frameInfo = playerScoreBoard.CurrentFrameInfo;
			}
			
			
			if(frameInfo != null)
			{
				if(frameInfo.IsLastStrike)
				{
					return true;
				}
				
				if(frameInfo.IsLastSpare)
				{
					return true;
				}
			}
		}
		return false;
	}

	private void StrikeCharacterUnVisible()
	{
		AudioManager.Instance.ResumeIngameBGM();
	}
	
    /// <summary>
    /// 인트로 연출 함수!
    /// </summary>
	private void PlayIntro()
	{		
        // Resets the pins according to m_isResetFrame; the pause button stays off until
        // NextStrikeRoundProcess.
        bowlingPins.Reset(m_isResetFrame);
        bowlingNetworkObjects.Control(true);

        bowlingCamera.SingleIntro();
        m_currentPlayer.SetPlayerLane();

        gameUI.SetActivePauseBtn(false);
		
		Invoke("NextStrikeRoundProcess", 4f);
	}

    /// <summary>
    /// The remaining count is stored before the effect plays; nPID is not used.
    /// </summary>
    private void UseItemAck(int nPID, bool bResult, int nItemID, int nRemainCnt)
    {
        //이 함수가 호출되면, 정상적으로 처리된 것이다.
        if (bResult)
        {
            AccountManager.Instance.SetInGameItemCount((CommonDefine.InGameItem)nItemID, nRemainCnt);

            PlayItem(nItemID);
        }
    }

    /// <summary>
    /// Lowers the skill's count for that player by one, never below 0, then plays it by its type.
    /// </summary>
    private void UseSkillAck(bool bResult, int i32UsePID, int i32EffectID)
    {
        //이 함수가 호출되면, 정상적으로 처리된 것이다.
        if (bResult)
        {
            //해당 스킬을 카운팅 하여, 카운트 처리를 해준다.
            int ncurrnetCount = EffectManager.Instance.GetInGameSkillCount(i32UsePID, i32EffectID) - 1;
            if (ncurrnetCount < 0)
                ncurrnetCount = 0;

            EffectManager.Instance.SetInGameSkillCount(i32UsePID, i32EffectID, ncurrnetCount);

            //해당 스킬의 eType 을 구해 내고, Play 해준다.
            BowlingKingCommon.eEffectSkillType eType = EffectManager.GetSkillType(i32EffectID);

            PlaySkill(eType);
        }
    }

    /// <summary>
    /// Opens the pause popup only when the app is paused, not when it resumes.
    /// </summary>
    void OnApplicationPause(bool isPause)
	{
		if (isPause)
		{			
			gameUI.OnPausePopup();
		}
	}
}
