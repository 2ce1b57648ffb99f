/*
 * Runs the roll-the-ball mini-game. On entry it shows the lane and camera and hands the lane four
 * callbacks and the UI four more. It also rebuilds the local player, resets the ball and starts
 * the intro once the camera's Ready animation has played. When the lane calls Stop, a run that has
 * not yet been continued gets the continue popup. A successful continue acknowledgement sets
 * m_IsRePlayCash, so the next Stop goes straight to the result. Once the player quits through the
 * pause popup, m_IsLeave makes the later callbacks return without acting. Leaving unloads the
 * hurdle set, hides the lane and camera, and stops the player, the music and all coroutines.
 */
using System.Collections;
using UnityEngine;

public class PhaseMinigameRolltheBall : PhaseBase
{
    public MinigameBowlingRushUI gameUI;

    public AudioClip bgmAudioClip;

    private float m_readyTime = 4.0f;
    /// <summary>
    /// Seconds accumulated in Update while a paid continue waits to replay the ball; it goes back
    /// to 0 once it reaches 3.
    /// </summary>
    private float m_RePlayCollisionHurdleTime = 0.0f;
    private bool m_RePlay = false;
    /// <summary>
    /// Set by ContinueNumber after a paid continue. While it is true, Update counts up to 3 seconds
    /// and then calls bowlingBall.Replay.
    /// </summary>
    private bool m_IsrePlayCollisionHurdle = false;
    /// <summary>
    /// Becomes true only when the server accepts a continue, and is cleared only in OnEnter. So
    /// each entry shows the continue popup at most until one continue succeeds; every Stop after
    /// that shows the result.
    /// </summary>
    private bool m_IsRePlayCash = false;
    private bool m_IsLeave = false;
    /// <summary>
    /// Keeps the tilt tutorial to at most one showing per entry.
    /// </summary>
    private bool m_IsTutorialTilt = false;

    private BowlingPlayer m_currentPlayer;

    public PhaseMinigameRolltheBall()
        : base()
    {

    }

    public MinigameRolltheBallCamera bowlingCamera { get { return PrefabManager.Instance.minigameRolltheBallCamera; } }
    public MinigameRolltheBallLaneController ballLane { get { return PrefabManager.Instance.minigameRolltheBallLaneController; } }
    public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }

    protected override void OnInit()
    {

    }

    protected override void OnEnter()
    {
        PrefabManager.Instance.HideBowlingRail();
        
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MinigameRolltheBall);

        AccountManager.Instance.PlayBowlingRushTutorial();

        if (ballLane != null)
        {
            ballLane.gameObject.SetActive(true);
        }

        if (bowlingCamera != null)
        {
            bowlingCamera.gameObject.SetActive(true);
        }

        // The four delegates are passed in the order Set declares them: Stop, StopUI,
        // HurdleSpeedUp, BallStart. Swapping two would route one lane event to the other handler.
        ballLane.Set(new MinigameRolltheBallLaneController.VoidDelegate(Stop), new MinigameRolltheBallLaneController.VoidDelegate(StopUI), new MinigameRolltheBallLaneController.VoidDelegate(HurdleSpeedUp), new MinigameRolltheBallLaneController.VoidDelegate(BallStart));

        PlayerInfoSetting();

        // Read only after PlayerInfoSetting has cleared the player manager and registered the
        // account again.
        m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;

        // Resets the ball without the pause flag, then replays it, before the player starts.
        bowlingBall.Reset(false);
        bowlingBall.Replay();
        m_currentPlayer.Play();

        // Every per-run flag is reset here so a new entry does not carry over the previous run's
        // continue, leave or tutorial state.
        m_readyTime = 4.0f;
        m_RePlayCollisionHurdleTime = 0.0f;
        m_IsLeave = false;
        m_RePlay = false;
        m_IsrePlayCollisionHurdle = false;
        m_IsRePlayCash = false;
        m_IsTutorialTilt = false;

        gameUI.Init();
        // UI callbacks in order: continue request, time-out, continue countdown finished, leave
        // from the pause popup.
        gameUI.SetDelegate(ContinuePlay, TimeOut, ContinueNumber, PopupPauseleaveGame);
        bowlingCamera.InitCamera();
        bowlingCamera.SetCameraState(MinigameRolltheBallCamera.State.Ready);

        // The length is read right after the camera enters Ready, so the intro coroutine waits
        // exactly for that animation.
        float ani_length = bowlingCamera.GetAnimationLength(MinigameRolltheBallCamera.State.Ready);

        StopCoroutine("PlayIntroCoroutine");
        StartCoroutine(PlayIntroCoroutine(ani_length));

        AudioManager.Instance.PlayOutgameBGMClip(bgmAudioClip, true);

        // Assigning replaces any earlier handler, so replies to ContinueBowlingRushGameReq from
        // this run reach ContinueBowlingRushAck.
        BKNetwork.Instance.ContinueBowlingRushAck = new BKNetwork.ContinueBowlingRushGameAckDelegate(ContinueBowlingRushAck);
    }

    void ContinueBowlingRushAck(int i32ErrorCode)
    {
        BowlingKingCommon.COMMON_ERROR_CODE result_code = (BowlingKingCommon.COMMON_ERROR_CODE)i32ErrorCode;

        // On success the camera switches to RePlayReady and the continue countdown plays with
        // false. Any other code shows a failure notice carrying the raw numeric code, and no
        // continue happens.
        if (result_code == BowlingKingCommon.COMMON_ERROR_CODE.ERROR_SUCCESS)
        {
            m_IsRePlayCash = true;
            bowlingCamera.SetCameraState(MinigameRolltheBallCamera.State.RePlayReady);            
            gameUI.PalyContinueNumber(false);
        }
        else 
            PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), i32ErrorCode.ToString(), null, null);
    }

    protected override void OnLeave(CommonDefine.Phase phase)
    {
        // The hurdle set is unloaded first, before the lane that holds it is deactivated.
        HurdleSetManager.Instance.UnloadCurrentHurdleSet();

        if (ballLane != null)
        {
            ballLane.gameObject.SetActive(false);
        }

        if (bowlingCamera != null)
        {
            // The camera is reinitialized before it is hidden, so the next entry's InitCamera
            // starts from the same state.
            bowlingCamera.InitCamera();
            bowlingCamera.gameObject.SetActive(false);
        }

        BowlingPlayerManager.Instance.CurrentPlayer.Stop();

        AudioManager.Instance.StopOutgameBGM();

        // This also ends PlayIntroCoroutine if the phase is left before the Ready animation
        // finishes.
        StopAllCoroutines();

        AbusingProgramManager.Instance.HackSystemCheck(CommonDefine.GameMode.MinigameRolltheBall);
    }

    private void PlayerInfoSetting()
    {
        // The manager is cleared first, so the local account is the only player this run
        // registers.
        BowlingPlayerManager.Instance.Clear();

        // The account's league tier, rank, score and both league IDs; they stay 0 when there is no
        // league rank info.
        BKNetworkFrameworkCS.CRankingInfo cMyRankInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.League, 2);
        byte btTier = 0;
        int i32Rank = 0;
        long i64Score = 0;
        int i32MainLeagueID = 0;
        int i32SubLeagueId = 0;
        if (cMyRankInfo != null)
        {
            btTier = cMyRankInfo.Tier;
            i32Rank = cMyRankInfo.Ranking;
            i64Score = cMyRankInfo.Score;
            i32MainLeagueID = cMyRankInfo.i32MainLeagueID;
            i32SubLeagueId = cMyRankInfo.i32SubLeagueID;
        }

        BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level, AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode, EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId, EquipmentManager.Instance.CurrentInteriorID, AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, btTier, i32Rank, i64Score, AccountManager.Instance.IsNationalPlayer, i32MainLeagueID, i32SubLeagueId, AccountManager.Instance.ActorID, AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt, AccountStatisticsManager.Instance.TrickShotPlayCnt, AccountStatisticsManager.Instance.TrickShotWonCnt, AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt, AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt);
    }

    #region UI

    IEnumerator PlayIntroCoroutine(float ani_length)
    {
        yield return new WaitForSeconds(ani_length);

        gameUI.PlayIntro();
    }

    /// <summary>
    /// Sends the continue request; the reply is handled asynchronously in ContinueBowlingRushAck.
    /// </summary>
    void ContinuePlay()
    {
        if (m_IsLeave == true)
            return;

        BKNetwork.Instance.ContinueBowlingRushGameReq();
    }

    private void TimeOut()
    {
        if (m_IsLeave == true)
            return;

        gameUI.PlayResult();
    }

    private void ContinueNumber(bool isPause)
    {
        if (m_IsLeave == true)
            return;

        // After a paid continue, Replay is deferred by 3 seconds through Update; otherwise it runs
        // at once. In both cases the ball is then reset with the pause flag, started with zero
        // vectors, and its rolling audio is played.
        if (m_IsRePlayCash)
        {
            m_IsrePlayCollisionHurdle = true;
        }
        else
        {
            bowlingBall.Replay();
        }

        bowlingBall.Reset(isPause);
        bowlingBall.StartBall(Vector3.zero, Vector3.zero);

        bowlingBall.PlayBowlingRushBallAudio();
    }

    private void PopupPauseleaveGame()
    {
        // Set first, so every callback that fires during or after this teardown returns early.
        m_IsLeave = true;

        // Reports the end of the run with zero for every value, then registers the handler for the
        // end acknowledgement.
        BKNetwork.Instance.EndBowlingRushGameReq(0, 0, 0, 0, 0);

        BKNetwork.Instance.EndBowlingRushAck = new BKNetwork.EndBowlingRushGameAckDelegate(EndBowlingRushGameAck);

        // The menu mode is recorded before switching to the generic MiniGame mode and changing to
        // the main menu phase.
        PanelMiniGamesMenu._eMiniGameMode = CommonDefine.MiniGameMode.MinigameRolltheBall;
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
    }

    void EndBowlingRushGameAck(int i32ErrorCode, int i32TotalScore, int i32TotalChip)
    {
    }

    void Update()
    {
        if (m_IsrePlayCollisionHurdle == true)
        {
            // For example, at 60 frames per second deltaTime is about 0.0167, so about 180 frames
            // pass before the 3.0 threshold is reached and the ball is replayed.
            m_RePlayCollisionHurdleTime += Time.deltaTime;

            if (m_RePlayCollisionHurdleTime >= 3.0f)
            {
                m_IsrePlayCollisionHurdle = false;
                m_RePlayCollisionHurdleTime = 0.0f;
                bowlingBall.Replay();
            }
        }
    }

    void StopUI()
    {
        gameUI.StopUI(true);
    }

    void Stop()
    {
        if (m_IsLeave == true)
            return;
        // _isComplete is set to 1 before either popup, whichever of the two is shown.
        PanelBowlingRushResult._isComplete = 1;
        // No continue accepted yet: offer one. Already continued this entry: show the result.
        if (m_IsRePlayCash == false)
            gameUI.PlayContinuePopup();
        else
            gameUI.PlayResult();

    }

    void HurdleSpeedUp()
    {
        if (m_IsLeave == true)
            return;

        gameUI.HurdleSpeedUp();
    }

    void BallStart()
    {
        if (m_IsLeave == true)
            return;

        gameUI.StopTutorialHand();

        if (m_IsTutorialTilt == false)
        {
            // The tilt tutorial appears only when the account's play count is exactly 1, and only
            // after the first BallStart of the entry.
            if (AccountManager.Instance.BowlingRushPlayCount == 1)
            {
                gameUI.PlayTutorialTilt();
                m_IsTutorialTilt = true;
            }
        }

    }
    void OnApplicationPause(bool isPause)
    {
        // Moving to the background opens the leave/pause popup; returning to the foreground does
        // nothing here.
        if (isPause == true)
        {
            gameUI.OnClickLeaveGamePausePopup();
        }
    }
    #endregion
}
