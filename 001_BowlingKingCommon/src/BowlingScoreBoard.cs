using System.Collections.Generic;

/// <summary>
/// 한 플레이어의 점수판. Ten-pin scoring over MaxFrame frames (five-frame and other short games
/// exist) of MaxPinCount pins (10, or 100 in the 100-pin mode): a strike scores the pins plus the
/// next two throws, a spare the pins plus the next throw, and the last frame gets its bonus
/// throws in the frame itself. The extra (death match) round is kept apart in ExtraScore.
/// </summary>
public class BowlingScoreBoard
{
    public class FrameInfo
    {
        public class RoundInfo
        {
            public int pinFallCount;
            public bool isStrike;
            public bool isSpare;
            public bool isGutter;
        }

        List<RoundInfo> m_roundInfos = new List<RoundInfo>();
        int m_pinCount;
        bool m_isLastFrame;
        int m_standingCount;        // 다음 투구에 서 있는 핀 수
        int m_score;
        bool m_isScoreComplete;

        public FrameInfo(int pinCount, bool isLastFrame)
        {
            m_pinCount = pinCount;
            m_isLastFrame = isLastFrame;
            m_standingCount = pinCount;
        }

        public List<RoundInfo> RoundInfos { get { return m_roundInfos; } }
        public int PinCount { get { return m_pinCount; } }
        public int ThrowCount { get { return m_roundInfos.Count; } }

        /// <summary>
        /// This frame's points with the bonus throws made so far; final once IsScoreComplete.
        /// </summary>
        public int Score { get { return m_score; } }
        public bool IsScoreComplete { get { return m_isScoreComplete; } }

        public bool IsLastStrike { get { return ThrowCount > 0 && m_roundInfos[ThrowCount - 1].isStrike; } }
        public bool IsLastSpare { get { return ThrowCount > 0 && m_roundInfos[ThrowCount - 1].isSpare; } }

        /// <summary>
        /// Last frame only: a strike or a spare has earned the frame its third throw.
        /// </summary>
        public bool IsBonusThrow
        {
            get { return m_isLastFrame && ThrowCount > 0 && (m_roundInfos[0].isStrike || (ThrowCount > 1 && m_roundInfos[1].isSpare)); }
        }

        public bool IsComplete
        {
            get
            {
                if (m_isLastFrame == false)
                {
                    return ThrowCount >= BowlingDefine.throwCount || (ThrowCount > 0 && m_roundInfos[0].isStrike);
                }
                return ThrowCount >= BowlingDefine.maxRoundThrowCount || (ThrowCount == BowlingDefine.throwCount && IsBonusThrow == false);
            }
        }

        public void AddRound(int pinFallCount, bool isGutter)
        {
            RoundInfo roundInfo = new RoundInfo();
            roundInfo.pinFallCount = System.Math.Max(0, System.Math.Min(pinFallCount, m_standingCount));
            roundInfo.isGutter = isGutter;

            bool isFullRack = m_standingCount == m_pinCount;
            m_standingCount -= roundInfo.pinFallCount;
            if (m_standingCount == 0)
            {
                roundInfo.isStrike = isFullRack;
                roundInfo.isSpare = !isFullRack;
                // 마지막 프레임은 다시 세운다
                m_standingCount = m_pinCount;
            }
            m_roundInfos.Add(roundInfo);
        }

        /// <summary>
        /// Throws still owed to this frame from later frames: 2 after a strike, 1 after a spare.
        /// </summary>
        public int BonusThrowCount
        {
            get
            {
                if (m_isLastFrame || ThrowCount == 0) return 0;
                if (m_roundInfos[0].isStrike) return 2;
                return IsLastSpare ? 1 : 0;
            }
        }

        public int PinFallTotal
        {
            get
            {
                int total = 0;
                for (int i = 0; i < m_roundInfos.Count; i++)
                {
                    total += m_roundInfos[i].pinFallCount;
                }
                return total;
            }
        }

        public void SetScore(int score, bool isScoreComplete)
        {
            m_score = score;
            m_isScoreComplete = isScoreComplete;
        }
    }

    List<FrameInfo> m_frameInfos = new List<FrameInfo>();
    int m_maxFrame;
    int m_maxPinCount = BowlingDefine.defaultPinCount;
    int m_extraScore;

    public BowlingScoreBoard(int maxFrame)
    {
        m_maxFrame = maxFrame;
    }

    public int MaxFrame { get { return m_maxFrame; } }

    /// <summary>
    /// Pins racked for the current frame (or the extra round).
    /// </summary>
    public int MaxPinCount { get { return m_maxPinCount; } }

    /// <summary>
    /// Pins of the last extra-round throw; a strike when it reaches MaxPinCount.
    /// </summary>
    public int ExtraScore { get { return m_extraScore; } }

    /// <summary>
    /// Frames started so far, in order.
    /// </summary>
    public FrameInfo[] FrameInfos { get { return m_frameInfos.ToArray(); } }

    public int FrameCount { get { return m_frameInfos.Count; } }

    public FrameInfo CurrentFrameInfo
    {
        get { return m_frameInfos.Count > 0 ? m_frameInfos[m_frameInfos.Count - 1] : null; }
    }

    /// <summary>
    /// The most recent frame whose throws are done; it is the current frame until the next one starts.
    /// </summary>
    public FrameInfo LastFrameInfo
    {
        get
        {
            for (int i = m_frameInfos.Count - 1; i >= 0; i--)
            {
                if (m_frameInfos[i].IsComplete)
                {
                    return m_frameInfos[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Throws made in the current frame; 0 before its first throw and again once it is complete.
    /// </summary>
    public int CurrentRound
    {
        get
        {
            FrameInfo frameInfo = CurrentFrameInfo;
            if (frameInfo == null || frameInfo.IsComplete)
            {
                return 0;
            }
            return frameInfo.ThrowCount;
        }
    }

    public int TotalScore
    {
        get
        {
            int total = 0;
            for (int i = 0; i < m_frameInfos.Count; i++)
            {
                total += m_frameInfos[i].Score;
            }
            return total;
        }
    }

    public bool IsPerfectGame
    {
        get
        {
            if (m_frameInfos.Count == 0 || m_frameInfos.Count < m_maxFrame || CurrentFrameInfo.IsComplete == false)
            {
                return false;
            }
            foreach (FrameInfo frameInfo in m_frameInfos)
            {
                foreach (FrameInfo.RoundInfo roundInfo in frameInfo.RoundInfos)
                {
                    if (roundInfo.isStrike == false) return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Strikes in a row, counted back from the latest throw.
    /// </summary>
    public int StrikeComboCount
    {
        get
        {
            int count = 0;
            for (int i = m_frameInfos.Count - 1; i >= 0; i--)
            {
                List<FrameInfo.RoundInfo> roundInfos = m_frameInfos[i].RoundInfos;
                for (int j = roundInfos.Count - 1; j >= 0; j--)
                {
                    if (roundInfos[j].isStrike == false) return count;
                    count++;
                }
            }
            return count;
        }
    }

    public void PlayFrame(int pinCount)
    {
        m_maxPinCount = pinCount;
        m_frameInfos.Add(new FrameInfo(pinCount, m_frameInfos.Count + 1 >= m_maxFrame));
    }

    /// <summary>
    /// Records the throw in the current frame; false (nothing recorded) when no frame is open.
    /// </summary>
    public bool EndRound(int pinFallCount, bool isGutter)
    {
        FrameInfo frameInfo = CurrentFrameInfo;
        if (frameInfo == null || frameInfo.IsComplete)
        {
            return false;
        }
        frameInfo.AddRound(pinFallCount, isGutter);
        UpdateScore();
        return true;
    }

    public void PlayExtraFrame(int pinCount)
    {
        m_maxPinCount = pinCount;
    }

    public void EndExtraRound(int pinFallCount)
    {
        m_extraScore = pinFallCount;
    }

    public void InitExtraScore()
    {
        m_extraScore = 0;
    }

    /// <summary>
    /// Drops the frames from frameIndex (0-based) on, so that frame is played again.
    /// </summary>
    public void RewindFrame(int frameIndex)
    {
        if (frameIndex < 0) frameIndex = 0;
        if (frameIndex < m_frameInfos.Count)
        {
            m_frameInfos.RemoveRange(frameIndex, m_frameInfos.Count - frameIndex);
        }
        UpdateScore();
    }

    void UpdateScore()
    {
        for (int i = 0; i < m_frameInfos.Count; i++)
        {
            FrameInfo frameInfo = m_frameInfos[i];
            int bonusCount = frameInfo.BonusThrowCount;
            int bonus = 0;
            for (int j = i + 1; j < m_frameInfos.Count && bonusCount > 0; j++)
            {
                List<FrameInfo.RoundInfo> roundInfos = m_frameInfos[j].RoundInfos;
                for (int k = 0; k < roundInfos.Count && bonusCount > 0; k++)
                {
                    bonus += roundInfos[k].pinFallCount;
                    bonusCount--;
                }
            }
            frameInfo.SetScore(frameInfo.PinFallTotal + bonus, frameInfo.IsComplete && bonusCount == 0);
        }
    }
}
