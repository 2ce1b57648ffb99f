/*
 * Holds one participant's profile, mode records and score board, and routes the lane actions of
 * their turn. SetInfo and SetModeRecord fill the profile from received data, and the read-only
 * properties serve it back, with win percentages worked out on each read. The score methods
 * forward to the BowlingScoreBoard, which PlayGame replaces for each game. The lane methods act on
 * the scene's shared controller, ball and pins through PrefabManager, and the ones that steer the
 * ball do so only when IsControl holds, so a rival's turn leaves the shared controller alone.
 */
using UnityEngine;

/// <summary>
/// 게임에 참가한 한 플레이어: the profile the panels show, the score board, and the turn on the
/// lane (the local player's turn drives BowlingBallController; a rival's ball comes over the
/// network).
/// </summary>
public class BowlingPlayer
{
    /// <summary>
    /// Marks a player whose turn is not driven by local input even when IsMine holds; see
    /// IsControl.
    /// </summary>
    bool m_isAutoPlayer;
    string m_uid;
    /// <summary>
    /// Set only by the constructor; IsMine depends on it, and BowlingNetworkObjects matches relayed
    /// paths against it or ActorID.
    /// </summary>
    int m_pid;
    int m_actorID;
    int m_level;
    int m_exp;
    string m_name;
    long m_chip;
    string m_countryCode;
    int m_ballId;
    int m_pinId;
    int m_laneId;
    int m_interiorID;
    int m_winCount;
    int m_playCount;
    int m_currentWinStreak;
    int m_maxWinStreak;
    long m_totalWinningChip;
    bool m_isFacebookLogin;
    /// <summary>
    /// Kept so SetInfo asks for a rival's picture only when the id differs from the one already
    /// stored.
    /// </summary>
    string m_facebookId;
    byte m_rankingTier;
    public int m_i32MainLeagueID;

    int m_tournamentPlayCnt;
    int m_tournamentWonCnt;
    int m_trickShotPlayCnt;
    int m_trickShotWonCnt;
    int m_quickFirePlayCnt;
    int m_quickFireWonCnt;
    int m_pin100PlayCnt;
    int m_pin100WonCnt;

    /// <summary>
    /// Stays null until a profile request succeeds; a failed request leaves the previous texture in
    /// place.
    /// </summary>
    Texture2D m_profileTexture;
    int m_ping;
    int m_chatCount;
    /// <summary>
    /// These three flags describe the last result and are cleared by PlayGame.
    /// </summary>
    bool m_isOut;
    bool m_isRematch;
    bool m_isAllin;

    /// <summary>
    /// Replaced by PlayGame, so a caller that keeps this reference across games holds the old
    /// board.
    /// </summary>
    BowlingScoreBoard m_scoreBoard;

    /// <summary>
    /// The board exists from construction, so score properties work at once; the profile stays at
    /// defaults until SetInfo.
    /// </summary>
    public BowlingPlayer(int pid, int maxFrame)
    {
        m_pid = pid;
        m_scoreBoard = new BowlingScoreBoard(maxFrame);
    }

    #region info
    public void SetInfo(bool isAutoPlayer, string uid, int level, int exp, string name, long chip, string countryCode,
        int ballId, int pinId, int laneId, int interiorID, int winCount, int playCount, int currentWinStreak, int maxWinStreak,
        long totalWinningChip, bool isFacebookLogin, string facebookId, byte rankingTier, int mainLeagueID, int actorID)
    {
        m_isAutoPlayer = isAutoPlayer;
        m_uid = uid;
        m_level = level;
        m_exp = exp;
        m_name = name;
        m_chip = chip;
        m_countryCode = countryCode;
        m_ballId = ballId;
        m_pinId = pinId;
        m_laneId = laneId;
        m_interiorID = interiorID;
        m_winCount = winCount;
        m_playCount = playCount;
        m_currentWinStreak = currentWinStreak;
        m_maxWinStreak = maxWinStreak;
        m_totalWinningChip = totalWinningChip;
        m_rankingTier = rankingTier;
        m_i32MainLeagueID = mainLeagueID;
        m_actorID = actorID;

        // 상대 페이스북 사진은 한 번만 요청한다
        if (m_facebookId != facebookId && IsMine == false && string.IsNullOrEmpty(facebookId) == false)
        {
            // The local player is skipped because ProfileTexture returns the account's picture for
            // them.
            FacebookManager.Instance.GetUserProfileTexture(facebookId, GetUserProfileTextureCallback);
        }
        // Stored only after the comparison above, which needs the previous id; storing it first
        // would block every request.
        m_isFacebookLogin = isFacebookLogin;
        m_facebookId = facebookId;
    }

    public void SetModeRecord(int tournamentPlayCnt, int tournamentWonCnt, int trickShotPlayCnt, int trickShotWonCnt,
        int quickFirePlayCnt, int quickFireWonCnt, int pin100PlayCnt, int pin100WonCnt)
    {
        m_tournamentPlayCnt = tournamentPlayCnt;
        m_tournamentWonCnt = tournamentWonCnt;
        m_trickShotPlayCnt = trickShotPlayCnt;
        m_trickShotWonCnt = trickShotWonCnt;
        m_quickFirePlayCnt = quickFirePlayCnt;
        m_quickFireWonCnt = quickFireWonCnt;
        m_pin100PlayCnt = pin100PlayCnt;
        m_pin100WonCnt = pin100WonCnt;
    }

    void GetUserProfileTextureCallback(bool success, Texture2D tex)
    {
        if (success)
        {
            m_profileTexture = tex;
        }
    }

    /// <summary>
    /// Compares the constructor's pid with the logged-in account's PID.
    /// </summary>
    public bool IsMine { get { return m_pid == AccountManager.Instance.PID; } }
    public bool IsAutoPlayer { get { return m_isAutoPlayer; } }
    public string UID { get { return m_uid; } }
    public int PID { get { return m_pid; } }
    public int ActorID { get { return m_actorID; } }
    public string Name { get { return m_name; } }
    public int Level { get { return m_level; } }
    public int Exp { get { return m_exp; } }
    public int MaxExp { get { return AccountInfoManager.Instance.GetLevelMaxExp(m_level); } }
    public long Chip { get { return m_chip; } }
    public string CountryCode { get { return m_countryCode; } }
    public int BallId { get { return m_ballId; } }
    public int PinId { get { return m_pinId; } }
    public int LaneId { get { return m_laneId; } }
    public int InteriroID { get { return m_interiorID; } }
    public int WinCount { get { return m_winCount; } }
    public int PlayCount { get { return m_playCount; } }
    public int CurrentWinStreak { get { return m_currentWinStreak; } }
    public int MaxWinStreak { get { return m_maxWinStreak; } }
    public long TotalWinningChip { get { return m_totalWinningChip; } }
    public bool IsFacebookLogin { get { return m_isFacebookLogin; } }
    public string FacebookId { get { return m_facebookId; } }
    public byte RankingTier { get { return m_rankingTier; } }

    public int TotalTournamentPlayCnt { get { return m_tournamentPlayCnt; } }
    public int TotalTournamentWonCnt { get { return m_tournamentWonCnt; } }
    public float TournamentWinPercent { get { return WinPercent(m_tournamentWonCnt, m_tournamentPlayCnt); } }
    public int TotalTrickShotPlayCnt { get { return m_trickShotPlayCnt; } }
    public int TotalTrickShotWonCnt { get { return m_trickShotWonCnt; } }
    public float TrickShotWinPercent { get { return WinPercent(m_trickShotWonCnt, m_trickShotPlayCnt); } }
    public int QuickFirePlayCnt { get { return m_quickFirePlayCnt; } }
    public int QuickFireWonCnt { get { return m_quickFireWonCnt; } }
    public float QuickFireWinPercent { get { return WinPercent(m_quickFireWonCnt, m_quickFirePlayCnt); } }
    public int Pin100PlayCnt { get { return m_pin100PlayCnt; } }
    public int Pin100WonCnt { get { return m_pin100WonCnt; } }
    public float Pin100WinPercent { get { return WinPercent(m_pin100WonCnt, m_pin100PlayCnt); } }

    static float WinPercent(int won, int played)
    {
        // The cast comes before the division, so 3 wins of 4 give 75 rather than an integer 0; no
        // plays returns 0 instead of dividing by zero.
        return played == 0 ? 0f : (float)won / played * 100f;
    }

    /// <summary>
    /// The local player's picture is the account's; a rival's arrives from Facebook, null until then.
    /// </summary>
    public Texture2D ProfileTexture
    {
        get { return IsMine ? AccountManager.Instance.ProfileTexture : m_profileTexture; }
    }

    public int Ping { get { return m_ping; } }
    public void SetPing(int ping) { m_ping = ping; }

    public int ChatCount { get { return m_chatCount; } }
    public void Chat() { m_chatCount++; }

    public bool IsOut { get { return m_isOut; } }
    public void Out() { m_isOut = true; }

    public bool IsRematch { get { return m_isRematch; } }
    public bool IsAllin { get { return m_isAllin; } }
    public void ReMatch(bool isAllIn)
    {
        m_isRematch = true;
        m_isAllin = isAllIn;
    }

    public void ChangeChip(long chip) { m_chip = chip; }
    public void ChangeLane(int laneId) { m_laneId = laneId; }
    #endregion

    #region score
    public BowlingScoreBoard ScoreBoard { get { return m_scoreBoard; } }

    /// <summary>
    /// Frame being played, from 1; 0 before the first frame.
    /// </summary>
    public int CurrentFrame { get { return m_scoreBoard.FrameCount; } }

    /// <summary>
    /// With a max of 10, this is true from the moment the board counts frame 10.
    /// </summary>
    public bool IsMaxFrame { get { return m_scoreBoard.FrameCount >= m_scoreBoard.MaxFrame; } }

    public bool IsFrameComplete
    {
        // False before the first frame, when the board has no current frame info.
        get { return m_scoreBoard.CurrentFrameInfo != null && m_scoreBoard.CurrentFrameInfo.IsComplete; }
    }

    /// <summary>
    /// A new game: a fresh board and the flags of the last result cleared.
    /// </summary>
    public void PlayGame(int maxFrame, long entryChip)
    {
        m_scoreBoard = new BowlingScoreBoard(maxFrame);
        // The entry is taken locally and floored at zero: 500 chips with an 800 entry leave 0, not
        // -300.
        m_chip = System.Math.Max(0L, m_chip - entryChip);
        m_isOut = false;
        m_isRematch = false;
        m_isAllin = false;
    }

    public void PlayFrame(int pinCount)
    {
        m_scoreBoard.PlayFrame(pinCount);
    }

    /// <summary>
    /// The throw on the board; the local player's strike or spare goes to the profile's record and
    /// to the achievements, which take the record's totals.
    /// </summary>
    public void EndRound(int pinFallCount, bool isGutter)
    {
        // A throw the board turns down, or any throw by another player, touches no profile
        // statistics.
        if (m_scoreBoard.EndRound(pinFallCount, isGutter) == false || IsMine == false)
        {
            return;
        }

        // Only one of strike or spare is recorded per throw.
        if (m_scoreBoard.CurrentFrameInfo.IsLastStrike)
        {
            AccountStatisticsManager.Instance.Strike(m_scoreBoard.StrikeComboCount);
            // Runs after Strike, so the achievements receive totals that already include this
            // throw.
            GALNEVEX.AchievementManager.Instance.Strike(AccountStatisticsManager.Instance.StrikeCount);
            GALNEVEX.AchievementManager.Instance.StrikeCombo(AccountStatisticsManager.Instance.StrikeCombo);
        }
        else if (m_scoreBoard.CurrentFrameInfo.IsLastSpare)
        {
            AccountStatisticsManager.Instance.Spare();
            // As with strikes, the total is read after Spare has counted this throw.
            GALNEVEX.AchievementManager.Instance.Spare(AccountStatisticsManager.Instance.SpareCount);
        }
    }

    public void PlayExtraFrame(int pinCount)
    {
        m_scoreBoard.PlayExtraFrame(pinCount);
    }

    public void EndExtraRound(int pinFallCount, bool isGutter)
    {
        m_scoreBoard.EndExtraRound(pinFallCount);
    }

    public void InitExtraScore()
    {
        m_scoreBoard.InitExtraScore();
    }

    public void RewindFrame(int frameIndex)
    {
        m_scoreBoard.RewindFrame(frameIndex);
    }
    #endregion

    #region lane
    /// <summary>
    /// Only a local human player steers; rivals and auto players leave the shared controller alone.
    /// </summary>
    bool IsControl { get { return IsMine && m_isAutoPlayer == false; } }

    /// <summary>
    /// 투구 시작: the local player takes the ball; a rival's ball is shown from the network.
    /// </summary>
    public void Play()
    {
        if (IsControl == false)
        {
            return;
        }

        BowlingBallController controller = PrefabManager.Instance.bowlingBallController;
        // An id the equipment table does not know is not applied, so the controller keeps the ball
        // it already has.
        if (EquipmentInfoManager.Instance.GetBallInfo(m_ballId) != null)
        {
            controller.SetMyBallId(m_ballId);
        }
        // The second flag is true while the board reports a running strike combo.
        controller.SetMacroPlay(true, m_scoreBoard.StrikeComboCount > 0);
        controller.Control(false);
    }

    public void PlayBall()
    {
        // Plain alias of Play, with the same IsControl guard.
        Play();
    }

    public void Stop()
    {
        // Guarded like Play, so a rival's stop never halts the local controller.
        if (IsControl)
        {
            PrefabManager.Instance.bowlingBallController.Stop();
        }
    }

    /// <summary>
    /// 소원의 컵 벌칙: the rolling ball's tilt is reversed.
    /// </summary>
    public void TiltReverse()
    {
        if (IsControl)
        {
            PrefabManager.Instance.bowlingBallController.TiltReverse();
        }
    }

    public void SetPin()
    {
        // Not guarded by IsMine: whichever player calls it dresses the one shared pin set in their
        // pins.
        PrefabManager.Instance.bowlingPins.SetPin(m_pinId);
    }

    public void SetPlayerLane()
    {
        // IsMine picks the player's own stage or the rival's; with no stage loaded the lane is
        // left unchanged.
        BowlingStageObject stageObject = StageLoader.Instance.GetStageObject(IsMine);
        if (stageObject != null)
        {
            stageObject.SetLaneId(m_laneId);
        }
    }

    public void BallVisible(bool isVisible)
    {
        // Acts on the shared ball whatever the player, unlike Play and Stop.
        PrefabManager.Instance.bowlingBall.SetVisible(isVisible);
    }

    /// <summary>
    /// A new obstacle hit by this player's ball: the meat grows the ball, the others play their move.
    /// </summary>
    public void HurdleEvent(NewHurdleBase hurdle, float effectValue, float aniTime)
    {
        // The meat effect changes the shared ball's size by effectValue; every other effect type
        // only plays the obstacle's animation.
        if (hurdle.EffectType == CommonDefine.eNewHurdleEffectType.Meat)
        {
            PrefabManager.Instance.bowlingBall.SizeUp(effectValue);
        }
        else
        {
            hurdle.PlayAnimation();
        }
    }
    #endregion
}
