using System;
using UnityEngine;

/// <summary>
/// 게임 진행 상태: whether a game is on, the round counters the UI and the caster follow, the
/// pins standing for the current throw, the chips at stake, and the result of the last game
/// (win, lose or draw, scores, chips won) that the result screens read.
/// </summary>
public class BowlingGameSystem
{
    /// <summary>
    /// ExtraRoundCount starts here and grows by a half per extra throw, so each whole number is one
    /// extra round of one throw per player.
    /// </summary>
    const float extraRoundCountStart = 0.5f;

    static BowlingGameSystem s_instance = null;

    bool m_isPlaying;
    int m_totalPlayRoundCount;
    int m_totalEndRoundCount;
    BowlingPlayer m_lastRoundPlayer;
    bool[] m_pinStates;
    float m_roundStartTime;
    int m_rewindCount;

    bool m_isExtraRound;
    float m_extraRoundCount = extraRoundCountStart;
    int m_maxExtraRoundCount;

    long m_currentGameEntryChip;
    long m_currentGameWinChip;
    long m_currentGameBonusRate;
    long m_currentGameFinalWinChip;
    long m_nextGameEntryChip;
    bool m_isRematch;

    int m_lastMyScore;
    int m_lastRivalScore;
    bool m_isLastWin;
    bool m_isLastLose;
    bool m_isLastDraw;
    bool m_isLastMyPerfectGame;
    bool m_isLastAllPlayed;
    bool m_isLastGameRematch;

    public DateTime dtQuickfireStartTime;

    public static BowlingGameSystem Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new BowlingGameSystem();
            }
            return s_instance;
        }
    }

    #region game
    public bool IsPlaying { get { return m_isPlaying; } }
    public int TotalPlayRoundCount { get { return m_totalPlayRoundCount; } }
    public int TotalEndRoundCount { get { return m_totalEndRoundCount; } }
    public BowlingPlayer LastRoundPlayer { get { return m_lastRoundPlayer; } }
    public int RewindCount { get { return m_rewindCount; } }
    public bool IsExtraRound { get { return m_isExtraRound; } }
    public float ExtraRoundCount { get { return m_extraRoundCount; } }
    public int MaxExtraRoundCount { get { return m_maxExtraRoundCount; } set { m_maxExtraRoundCount = value; } }

    /// <summary>
    /// Pins standing for the current throw (true = standing), as set at the round start.
    /// </summary>
    public bool[] PinStates { get { return m_pinStates; } }

    public void PlayGame()
    {
        m_isPlaying = true;
        m_totalPlayRoundCount = 0;
        m_totalEndRoundCount = 0;
        m_lastRoundPlayer = null;
        m_rewindCount = 0;
        m_isExtraRound = false;
        m_extraRoundCount = extraRoundCountStart;
        m_maxExtraRoundCount = 0;
    }

    public void PlayRound()
    {
        m_totalPlayRoundCount++;
        m_roundStartTime = TimeHelper.time;
    }

    public void PlayExtraRound()
    {
        m_isExtraRound = true;
        m_extraRoundCount += 0.5f;
        PlayRound();
    }

    public void SetPinState(bool[] pinStates)
    {
        // A copy, so a redraw is seen as a new array.
        m_pinStates = pinStates == null ? null : (bool[])pinStates.Clone();
    }

    public void SetLastRoundInfo(BowlingPlayer player)
    {
        m_lastRoundPlayer = player;
        m_totalEndRoundCount++;
    }

    public void SetLastExtraRoundInfo(BowlingPlayer player)
    {
        SetLastRoundInfo(player);
    }

    public void ResetLastRoundPlayer()
    {
        m_lastRoundPlayer = null;
    }

    public void PlayRewind()
    {
        m_rewindCount++;
    }

    /// <summary>
    /// Share of the turn time left, 1 at the round start and 0 when it runs out.
    /// </summary>
    public float RemainRoundTime01(float addLimitTime, float multiplyTime)
    {
        float limitTime = ShardConfigInfo.Instance.RoundLimitPeriod * multiplyTime + addLimitTime;
        if (limitTime <= 0f)
        {
            return 0f;
        }
        return Mathf.Clamp01((limitTime - (TimeHelper.time - m_roundStartTime)) / limitTime);
    }

    public float RemainQuickFireRoundTime(float addLimitTime)
    {
        return RemainRoundTime01(addLimitTime, 1f);
    }

    /// <summary>
    /// 게임 종료. With a winner PID from the server the winner is that player; without one (0) the
    /// scores decide, and equal scores are a draw.
    /// </summary>
    public void EndGame(int myScore, int rivalScore, bool isPerfectGame, bool isAllPlayed, int winnerPID)
    {
        m_isPlaying = false;

        m_lastMyScore = myScore;
        m_lastRivalScore = rivalScore;
        m_isLastMyPerfectGame = isPerfectGame;
        m_isLastAllPlayed = isAllPlayed;

        if (winnerPID != 0)
        {
            m_isLastWin = winnerPID == AccountManager.Instance.PID;
            m_isLastLose = !m_isLastWin;
            m_isLastDraw = false;
        }
        else
        {
            m_isLastWin = myScore > rivalScore;
            m_isLastLose = myScore < rivalScore;
            m_isLastDraw = myScore == rivalScore;
        }

        // 이기면 판돈을 가져간다
        m_currentGameFinalWinChip = m_isLastWin ? m_currentGameWinChip : 0L;

        m_isLastGameRematch = m_isRematch;
        m_isRematch = false;
    }

    public int LastMyScore { get { return m_lastMyScore; } }
    public int LastRivalScore { get { return m_lastRivalScore; } }
    public bool IsLastWin { get { return m_isLastWin; } }
    public bool IsLastLose { get { return m_isLastLose; } }
    public bool IsLastDraw { get { return m_isLastDraw; } }
    public bool IsLastMyPerfectGame { get { return m_isLastMyPerfectGame; } }
    public bool IsLastAllPlayed { get { return m_isLastAllPlayed; } }
    public bool IsLastGameRematch { get { return m_isLastGameRematch; } }

    /// <summary>
    /// The next game is a rematch of the last one.
    /// </summary>
    public void ReMatch()
    {
        m_isRematch = true;
    }
    #endregion

    #region chip
    /// <summary>
    /// Chips of the game about to be played: each player's entry, the prize for the winner, and
    /// the bonus multiplier (more than 1 when the game carries a bonus).
    /// </summary>
    public void SetCurrentGameChip(long entryChip, long winChip, long bonusRate)
    {
        m_currentGameEntryChip = entryChip;
        m_currentGameWinChip = winChip;
        m_currentGameBonusRate = bonusRate;
        m_currentGameFinalWinChip = 0L;
    }

    public void SetNextGameEntryChip(long nextEntryChip)
    {
        m_nextGameEntryChip = nextEntryChip;
    }

    public long CurrentGameEntryChip { get { return m_currentGameEntryChip; } }
    public long CurrentGameWinChip { get { return m_currentGameWinChip; } }
    public long CurrentGameBonusRate { get { return m_currentGameBonusRate; } }
    public bool HasCurrentGameBonus { get { return m_currentGameBonusRate > 1; } }
    public long NextGameEntryChip { get { return m_nextGameEntryChip; } }

    /// <summary>
    /// Chips the local player won in the last game; a mode that pays its own reward sets it.
    /// </summary>
    public long CurrentGameFinalWinChip
    {
        get { return m_currentGameFinalWinChip; }
        set { m_currentGameFinalWinChip = value; }
    }
    #endregion
}
