/*
 * Runs each ball as a cycle. PlayRound resets the rack and the ball, UpdateBall reports the roll
 * to the UI and the server, UpdateRound waits for the ball to settle plus a delay, and EndRound
 * sends the pin result. The next PlayRound comes only from the server's acknowledgement.
 * OnNotifyQuickFireResult sets m_isEndGame so a late acknowledgement starts no ball, then records
 * statistics and achievements and moves to GameResult. OnEnter attaches the network handlers and
 * OnLeave detaches them; OnLeave also hides the opponent's pins and ball.
 */
using UnityEngine;

/// <summary>
/// Quick-fire game: both players bowl on their own lanes against the clock, each ball on a fresh
/// rack of ten pins. The local player's result goes to the server, which answers with the running
/// totals of both sides and ends the game; PanelQuickFireGameTop hooks UpdateQuickfireScore and
/// StartQuickfireTimer to show them.
/// </summary>
public class PhaseQuickfire : PhaseBase
{
	public delegate void UpdateQuickfireScoreDelegate(bool bIsMine, int nScore);
	public delegate void StartQuickfireTimerDelegate();

	/// <summary>
	/// These are static and nothing in this class assigns them, so every call first checks for
	/// null.
	/// </summary>
	public static UpdateQuickfireScoreDelegate	UpdateQuickfireScore;
	public static StartQuickfireTimerDelegate	StartQuickfireTimer;

	public GameObject		m_ObjLoading;
	public GameUIBase		gameUI;
	public GameUIScoreBase	gameUIScore;
	public AudioClip		bgmAudioClip;

	// 공이 멈춘 뒤 결과를 보내기까지의 시간
	const float			endRoundDelayTime = 1.0f;

	/// <summary>
	/// Latches the first frame bowlingBall.IsProcessed is seen, so the delay and the ProcessedBall
	/// calls happen once per ball; PlayRound resets it.
	/// </summary>
	bool				m_isProcessed;
	/// <summary>
	/// Gates UpdateRound. PlayRound is the only place that sets it true; EndRound, game end and
	/// OnLeave clear it.
	/// </summary>
	bool				m_isRounding;
	/// <summary>
	/// Last seen IsRoll value, so UpdateBall acts only when it changes.
	/// </summary>
	bool				m_isRollBall;
	bool				m_isEndGame;
	/// <summary>
	/// Zero means no end is pending; otherwise it holds the time at which EndRound runs.
	/// </summary>
	float				m_endRoundTime;

	BowlingPlayer		m_currentPlayer;

	#region components
	public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
	public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }
	public BowlingCamera bowlingCamera { get { return PrefabManager.Instance.bowlingCamera; } }
	public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
	public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
	public BowlingPinsOpponent bowlingPinsOpponent { get { return PrefabManager.Instance.bowlingPinsOpponent; } }
	public BowlingBallOpponentCtr bowlingBallOpponentCtr { get { return PrefabManager.Instance.bowlingBallOpponentCtr; } }
	#endregion

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		bowlingPins.SetActiveNetworkObject(true);
		AccountManager.Instance.PlayGame();
		StageManager.Instance.PlayGame();

		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		ChangedAccountManager.Instance.UpdateAccountManager();

		// The handlers are registered before the first ball, so its acknowledgement has somewhere
		// to go.
		BKNetwork.Instance.NotifyPlayQuickFireResult = OnNotifyPlayQuickFireResult;
		BKNetwork.Instance.NotifyOpponentPlayQuickFireResult = OnNotifyOpponentPlayQuickFireResult;
		BKNetwork.Instance.NotifyQuickFireResult = OnNotifyQuickFireResult;

		BowlingGameSystem.Instance.PlayGame();
		m_currentPlayer = BowlingPlayerManager.Instance.CurrentPlayer;
		m_isEndGame = false;

		// gameUI.Play sets up the quick-fire top panel, which hooks the score and timer here.
		gameUI.Play();
		gameUIScore.Play();

		if (StartQuickfireTimer != null)
			StartQuickfireTimer();

		PlayRound();
		StageLoader.Instance.StagePlayerTurn(true);

		AudioManager.Instance.PlayIngameBGMClip(bgmAudioClip, true);

		if (m_ObjLoading != null)
			m_ObjLoading.SetActive(false);
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		BKNetwork.Instance.NotifyPlayQuickFireResult = null;
		BKNetwork.Instance.NotifyOpponentPlayQuickFireResult = null;
		BKNetwork.Instance.NotifyQuickFireResult = null;

		// Stops UpdateRound from calling EndRound after the phase is left.
		m_isRounding = false;
		bowlingRail.StopGutterDefence();
		bowlingNetworkObjects.StopControl();
		bowlingCamera.EndGame();
		StageLoader.Instance.StageEndGame(false);

		gameUI.Stop();
		gameUIScore.Stop();
		AccountManager.Instance.EndGame();
		ChangedAccountManager.Instance.UpdateAccountManager();

		// 상대방 핀과 공은 퀵파이어에서만 쓴다.
		bowlingPins.SetActiveNetworkObject(false);
		bowlingPinsOpponent.SetActiveNetworkObject(false);
		bowlingPinsOpponent.gameObject.SetActive(false);
		bowlingBallOpponentCtr.gameObject.SetActive(false);
	}

	void Update()
	{
		if (m_isRounding)
			UpdateRound();

		// Runs every frame, even between rounds, so a change in the ball's roll state is caught
		// whenever it happens.
		UpdateBall();
	}

	/// <summary>
	/// Ends the round endRoundDelayTime after the ball is processed.
	/// </summary>
	void UpdateRound()
	{
		if (!m_isProcessed && bowlingBall.IsProcessed)
		{
			// For example, if the ball is processed at time 12.3, EndRound runs at 13.3.
			m_endRoundTime = TimeHelper.time + endRoundDelayTime;
			m_isProcessed = true;

			gameUI.ProcessedBall();
			gameUIScore.ProcessedBall();
		}

		// The greater-than-zero test skips the idle value. Resetting to zero before EndRound makes
		// it fire once.
		if (m_endRoundTime > 0 && m_endRoundTime <= TimeHelper.time)
		{
			m_endRoundTime = 0;
			EndRound();
		}
	}

	void UpdateBall()
	{
		if (m_isRollBall != bowlingBall.IsRoll)
		{
			if (bowlingBall.IsRoll)
			{
				gameUI.RollBall();
				gameUIScore.RollBall();
				// StartRound is sent only when rolling begins; when it ends, only m_isRollBall is
				// updated.
				BKNetwork.Instance.StartRound();
			}

			m_isRollBall = bowlingBall.IsRoll;
		}
	}

	/// <summary>
	/// Every ball is thrown at a full rack of ten pins.
	/// </summary>
	void PlayRound()
	{
		bowlingRail.StopGutterDefence();

		m_currentPlayer.PlayFrame(10);
		bowlingPins.SetPinSet(0);
		bowlingPins.Reset(true);
		// The game system takes the pin state after the reset, so it starts from the fresh rack.
		BowlingGameSystem.Instance.SetPinState(bowlingPins.PinState);

		bowlingNetworkObjects.Control(false);
		m_currentPlayer.SetPlayerLane();
		gameUIScore.PlayRound(false);

		bowlingBall.Reset(false);
		bowlingCamera.StartRound(true);
		BowlingGameSystem.Instance.PlayRound();

		// The per-ball flags are cleared before the ball can be thrown.
		m_isProcessed = false;
		m_isRounding = true;
		m_endRoundTime = 0;

		m_currentPlayer.PlayBall();
		bowlingRail.PlayRound();

		gameUI.PlayRound();
		gameUIScore.PlayStrikeUpdatePlayer();
	}

	/// <summary>
	/// Sends the ball's result; the next ball starts when the server has counted it.
	/// </summary>
	void EndRound()
	{
		m_isRounding = false;
		// Called before FallCount and PinState are read for the send below.
		bowlingPins.UpdatePins();
		bool isGutter = bowlingBall.IsResultGutter;
		bowlingRail.StopGutterDefence();
		m_currentPlayer.Stop();

		BKNetwork.Instance.SendScore_QuickFire(bowlingPins.FallCount, bowlingPins.PinState, isGutter);
		bowlingNetworkObjects.StopControl();
	}

	#region Network
	private void OnNotifyPlayQuickFireResult(int nPID, byte btPinFallCount, bool bIsGutter, int i32TotalScore)
	{
		if (UpdateQuickfireScore != null)
			UpdateQuickfireScore(true, i32TotalScore);

		// Once the end notice has arrived, an acknowledgement only updates the score.
		if (m_isEndGame == false)
			PlayRound();
	}

	private void OnNotifyOpponentPlayQuickFireResult(int nPID, int i32OpponentPID, int i32OpponentTotalScore)
	{
		if (UpdateQuickfireScore != null)
			UpdateQuickfireScore(false, i32OpponentTotalScore);
	}

	private void OnNotifyQuickFireResult(BowlingKingCommon.eLaneEndType btEndType, int i32WinnerPID, int i32WinnerScore, int i32LoserPID, int i32LoserScore, long i64NextReBattleEntryFee)
	{
		m_isEndGame = true;
		m_isRounding = false;

		// For example, if the winner PID is 7 with 150 and the loser has 120, a player with PID 7
		// gets myScore 150 and oppoScore 120; any other PID gets them swapped.
		bool isMyWin = i32WinnerPID == AccountManager.Instance.PID;
		int myScore = isMyWin ? i32WinnerScore : i32LoserScore;
		int oppoScore = isMyWin ? i32LoserScore : i32WinnerScore;

		// Only a ShowDown end counts as fully played.
		BowlingGameSystem.Instance.EndGame(myScore, oppoScore, false, btEndType == BowlingKingCommon.eLaneEndType.eLaneEndType_ShowDown, i32WinnerPID);
		BowlingGameSystem.Instance.SetNextGameEntryChip(i64NextReBattleEntryFee);
		BowlingPlayerManager.Instance.EndGame(false);

		// 전적과 업적 (PhaseGame 처럼)
		BowlingPlayer rival = System.Array.Find(BowlingPlayerManager.Instance.AllPlayers, player => player.IsMine == false);
		AccountStatisticsManager.Instance.EndGame(BowlingGameSystem.Instance.IsLastAllPlayed, BowlingGameSystem.Instance.IsLastGameRematch, myScore,
			BowlingGameSystem.Instance.IsLastWin, BowlingGameSystem.Instance.IsLastDraw, false, StageManager.Instance.CurrentStageInfo.maxFrame,
			BowlingGameSystem.Instance.CurrentGameFinalWinChip, rival != null && rival.IsFacebookLogin, rival != null ? rival.FacebookId : string.Empty, rival != null ? rival.Name : string.Empty);
		GALNEVEX.AchievementManager.Instance.EndGame(BowlingGameSystem.Instance.IsLastWin, AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.CurrentWinStreak);
		GALNEVEX.AchievementManager.Instance.TotalWinning((int)AccountStatisticsManager.Instance.TotalWinningChip);

		bowlingNetworkObjects.StopControl();
		gameUI.Stop();
		gameUIScore.Stop();
		AudioManager.Instance.StopIngameBGM();

		// The phase changes last, after control, UI and BGM have stopped; OnLeave then clears the
		// handlers and hides the opponent objects.
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameResult);
	}
	#endregion
}
