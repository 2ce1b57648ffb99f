/*
 * Plays a single-player offline bowling game one throw at a time. OnEnter starts the stage, the
 * game system and the account's game, then PlayRound sets up pins, ball, camera and rail and sets
 * m_isRounding. Each Update tells the UI when the ball starts rolling and, while a round runs,
 * arms a 2.2-second timer once the ball is processed. When that timer expires, EndRound reads the
 * pins, records the throw on the player, and then either starts the next throw or ends the game.
 * EndGame reports the score, stops the UI, unloads the hurdle set and switches to the offline
 * result phase.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class PhaseOfflineGame : PhaseBase
{
    public GameUIBase gameUI;
    public GameUIScoreBase gameUIScore;
    public AudioClip bgmAudioClip;
   
    const string gamename_key = "game_name";
    const string stagename_key = "stage_name";
    const string score_key = "score";

    /// <summary>
    /// Makes the intro play only for the first fresh frame after entry.
    /// </summary>
    private bool m_bIsFirstStartUI;
    
    /// <summary>
    /// Set when the ball is first seen as processed in the current throw, so the end timer is armed
    /// only once per throw.
    /// </summary>
    private bool m_isProcessed      = false;
    /// <summary>
    /// True from PlayRound until EndRound; Update polls the round only while it is set.
    /// </summary>
    private bool m_isRounding       = false;
    /// <summary>
    /// Last seen roll state. It is compared each frame so the roll notifications fire only when the
    /// ball changes from not rolling to rolling.
    /// </summary>
    private bool m_isRollBall       = false;
    /// <summary>
    /// Set in EndGame to whether the player is on the max frame and has completed it.
    /// </summary>
    private bool m_isAllPlayed      = false;

    /// <summary>
    /// Absolute TimeHelper.time at which the round ends; 0 means no timer is armed.
    /// </summary>
    private float m_endRoundTime    = 0.0f;

    private bool m_isPlayItem = false;	// 게임 플레이중 아이템을 상용할 경우 회득한 Exp/Chip 이 변경되므로 Exit시 Server에 보고할때 참고하기 위해 true가 된다

    // 현재 Player
    private BowlingPlayer m_currentPlayer = null;

    // 다음번에 세팅될 핀의 상태
    private bool[] m_nextPinStates;

    // 볼링공
    public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
    // 핀
    public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
    // 카메라
    public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
    // 레일
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    // 엔티티
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }

    public PhaseOfflineGame()
        : base()
	{
	}



    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        // Pins run without their network objects in this offline game.
        bowlingPins.SetActiveNetworkObject(false);
        m_bIsFirstStartUI = true;
        
        StageManager.Instance.PlayGame();
        BowlingGameSystem.Instance.PlayGame();

        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        m_isAllPlayed = false;
        gameUI.Play();
        gameUIScore.Play();
        // true starts a fresh frame, which loads a hurdle and plays the intro.
        PlayRound(true);
        StageLoader.Instance.StagePlayerTurn(true);
        AccountManager.Instance.PlayGame();
        AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);
    }

    protected override void OnLeave(CommonDefine.Phase phase)
    {
        // The camera and stage are ended before the UI and the account game are stopped.
        bowlingCamera.EndGame();
        StageLoader.Instance.StageEndGame(false);

        gameUI.Stop();
        gameUIScore.Stop();

        AccountManager.Instance.EndGame();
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
        if (m_isProcessed == false)
        {
            if (bowlingBall.IsProcessed)
            {
                // 장애물 처리 후 결과 나오는 시간
                m_endRoundTime = TimeHelper.time + 2.2f;

                m_isProcessed = true;
                gameUI.ProcessedBall();
                gameUIScore.ProcessedBall();
            }
        }

        // The greater-than-zero test keeps the unarmed value 0 from ever ending a round.
        if (m_endRoundTime > 0.0f && m_endRoundTime <= TimeHelper.time)
        {
            EndRound();

            m_endRoundTime = 0.0f;
        }
    }

    private void UpdateBall()
    {
        if (m_isRollBall != bowlingBall.IsRoll)
        {
            if (bowlingBall.IsRoll)
            {
                gameUI.RollBall();
                gameUIScore.RollBall();

                PlayPlayingTutorial();
            }

            m_isRollBall = bowlingBall.IsRoll;
        }
    }

    private void NextPlayer()
    {
        BowlingPlayerManager.Instance.NextPlayer();
        // The cached player is refreshed right after the manager advances, so later calls use the
        // new current player.
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        StageLoader.Instance.StagePlayerTurn(true);
    }

    private void PlayRound(bool isResetFrame)
    {
        bowlingRail.StopGutterDefence();

        // 신규이면 Hurdle을 갱신한다
        if (isResetFrame == true)
        {
            // Looks up the hurdle for CurrentFrame + 1. Its pin count starts the player's frame
            // and its pin id selects the pin set.
            HurdleInfo hurdle_info = HurdleManager.Instance.GetHurdleInfo(m_currentPlayer.CurrentFrame + 1);

            m_currentPlayer.PlayFrame(hurdle_info.pinCount);
            bowlingPins.SetPinSet(hurdle_info.pinId);

            PlayStartUI();
        }

        if (isResetFrame == false)
        {
            // For a second throw, the pin states saved in OnNotifyPlayResult are restored before
            // the pins are reset.
            bowlingPins.PinState = m_nextPinStates;
        }

        bowlingPins.Reset(isResetFrame);
        bowlingBall.Reset(false);

        bowlingCamera.StartRound(true);

        // The game system gets the pin state as it stands after the reset, not the previous
        // throw's.
        BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);
        BowlingGameSystem.Instance.PlayRound();
        bowlingNetworkObjects.Control(true);

        m_currentPlayer.Play();

        // Per-throw flags are cleared so UpdateRound waits for the new ball to be processed.
        m_isProcessed = false;
        m_isRounding = true;
        m_isPlayItem = false;

        m_endRoundTime = 0.0f;
        gameUI.PlayRound();
        gameUIScore.PlayRound(false);

        bowlingRail.PlayRound();
    }

    private void OnNotifyPlayResult(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter)
    {
        m_endRoundTime = 0.0f;
        m_currentPlayer.Stop();

        // Kept for PlayRound, which reuses these states when the frame continues with a second
        // throw.
        m_nextPinStates = pinStates;
        m_currentPlayer.EndRound(btPinFallCount, nIsGutter);

        BowlingGameSystem.Instance.SetLastRoundInfo(m_currentPlayer);
    }

    private void EndRound()
    {
        m_isRounding = false;

        // 거터여부를 먼저 파악한다음, 수집 후 거터방어패널을 중지시킨다
        bool isGutter = bowlingBall.IsResultGutter;
        bowlingRail.StopGutterDefence();

        bowlingPins.UpdatePins();
        m_currentPlayer.Stop();

        // The fall count is passed as both the score and the fall count.
        OnNotifyPlayResult(AccountManager.Instance.PID, bowlingPins.FallCount, bowlingPins.FallCount, bowlingPins.PinState, isGutter);
        
        // The game continues unless the player is on the max frame and that frame is complete.
        if (m_currentPlayer.IsMaxFrame == false || m_currentPlayer.IsFrameComplete == false)
        {
            OnNotifyNextPlayer(AccountManager.Instance.PID);

            gameUIScore.EndRound();
        }
        else
        {
            EndGame();
        }
    }

    private void EndGame()
    {
        int nTotalScore = m_currentPlayer.ScoreBoard.TotalScore;
        // A perfect game counts only on a ten-frame score board.
        bool isPerfect = m_currentPlayer.ScoreBoard.IsPerfectGame && m_currentPlayer.ScoreBoard.MaxFrame == 10;

        
        BowlingGameSystem.Instance.EndGame(nTotalScore, 0, isPerfect, true, 0);
        BowlingPlayerManager.Instance.EndGame(false);
       
        bowlingNetworkObjects.StopControl();
        m_currentPlayer.Stop();
        gameUI.Stop();
        gameUIScore.Stop();

        // Computed after EndGame on the game system and player manager, from the player's final
        // frame state.
        m_isAllPlayed = m_currentPlayer.IsMaxFrame && m_currentPlayer.IsFrameComplete;

        HurdleSetManager.Instance.UnloadCurrentHurdleSet();

        // 게임 결과 출력 모드로 변경한다.
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameResult);
    }

    #region UI

    private void PlayStartUI()
    {
        if(m_bIsFirstStartUI)
        {
            gameUI.PlayIntro();
            m_bIsFirstStartUI = false;
        }
    }

    private void PlayPlayingTutorial()
    {
        if( m_currentPlayer.CurrentFrame == 1)
        {
            gameUI.PlayPlayingTutorial();
        }
    }
    #endregion


    private void OnNotifyNextPlayer(int nTargetPID)
    {
        bool isResetFrame = false;      // 1구와 2구 사이에 핀을 리셋했나

        // A completed frame moves to the next player and resets the pins; otherwise the same frame
        // continues with the saved pins.
        if (m_currentPlayer.IsFrameComplete)
        {
            NextPlayer();

            isResetFrame = true;
        }

        bowlingRail.StopGutterDefence();
        PlayStrikeCheckView(isResetFrame);
    }

    private void PlayStrikeCheckView(bool isResetFrame)
    {
        // After a strike or spare, StrikeUnVisible is scheduled in 2 seconds to resume the in-game
        // music. The next round starts immediately either way.
        if(IsStrikeandSpare())
        {
            StartCoroutine(PlayStrikeView());
        }

        PlayRound(isResetFrame);
    }

    IEnumerator PlayStrikeView()
    {
        Invoke("StrikeUnVisible", 2);
        yield return null;
    }

    bool IsStrikeandSpare()
    {
        // Returns false when there is no last-round player or when the game system's end-round
        // count equals the score UI's.
        if(BowlingGameSystem.Instance.LastRoundPlayer != null && BowlingGameSystem.Instance.TotalEndRoundCount != gameUIScore.GetEndRound)
        {
            BowlingPlayer lastRoundPlayer = BowlingGameSystem.Instance.LastRoundPlayer;
            if (lastRoundPlayer == null)	// 정상적인 경우에는 null이 되지 않는다, 예외처리용
                return false;

            BowlingScoreBoard scoreBoard = lastRoundPlayer.ScoreBoard;
            BowlingScoreBoard.FrameInfo lastFrameInfo = null;

            //오로지 UI를 위해서만 사용되는 변수로 게임의 진행에는 연관되지 않습니다.
            //ReadyToStart 에서 Start를 호출했을때 CurrentRound가 1의 값을 가지게 되는데,
            //OnUpdateRoundResult에서 CurrentRound-1, LastFrameInfo에 접근하게 되면 0이므로 에러가 나게 된다.
            //따라서, 조건문을 만들어 게임이 시작되고, 다른 위치에서 OnUpdateRoundResult가 발생했을때만 UI를 출력하도록 한다.
            if (scoreBoard.CurrentRound == 0)
                lastFrameInfo = scoreBoard.LastFrameInfo;
            else
                lastFrameInfo = scoreBoard.CurrentFrameInfo;

            // True when the chosen frame's last throw was a strike or a spare.
            if (lastFrameInfo != null)
            {
                if (lastFrameInfo.IsLastStrike)
                    return true;
                else if (lastFrameInfo.IsLastSpare)
                    return true;
            }
        }

        return false;
    }

    void StrikeUnVisible()
    {
        AudioManager.Instance.ResumeIngameBGM();
    }

    IEnumerator StartGameMsg()
    {
        yield return new WaitForSeconds(0.5f);   // 팝업 시간 벌어주기.
        gameUI.PlayIntro();
        yield break;
    }

    void OnApplicationPause(bool isPause)
    {
        // Going to the background opens the pause popup; returning to the foreground does nothing
        // here.
        if(isPause == true)
        {
            gameUI.OnPausePopup();
        }
    }
}
