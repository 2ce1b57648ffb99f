/*
 * Collects the local player's throws per frame through one shared, lazily created instance. Calls
 * must come in order: PlayGame clears and opens recording, PlayFrame appends a frame, PlayRound
 * arms one throw, StopRound appends it to the newest frame, and StopGame closes recording so later
 * calls add nothing.
 */
using System.Collections.Generic;

/// <summary>
/// 내 투구 기록: for each of the local player's frames, the hurdle and every throw (pins down,
/// pins left, gutter, item, ball). A game's record is closed by StopGame only when it was played
/// to the end.
/// </summary>
public class BowlingPlayRecorder
{
    public class RoundRecord
    {
        public int fallCount;
        public bool[] pinStates;
        public bool isGutter;
        public bool isPlayItem;
        public int itemId;
        public int ballId;
    }

    public class FrameRecord
    {
        public int hurdleId;
        public List<RoundRecord> rounds = new List<RoundRecord>();
    }

    static BowlingPlayRecorder s_instance = null;

    List<FrameRecord> m_frames = new List<FrameRecord>();
    bool m_isRecording;
    bool m_isRoundRecording;

    public static BowlingPlayRecorder Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new BowlingPlayRecorder();
            }
            return s_instance;
        }
    }

    public void PlayGame()
    {
        m_frames.Clear();
        m_isRecording = true;
        m_isRoundRecording = false;
    }

    public void PlayFrame(int hurdleId)
    {
        // Frames are dropped unless PlayGame opened recording and StopGame has not closed it.
        if (m_isRecording == false) return;

        FrameRecord frame = new FrameRecord();
        frame.hurdleId = hurdleId;
        m_frames.Add(frame);
    }

    public void PlayRound()
    {
        // Arming needs an open game and at least one frame, so StopRound always has a last frame
        // to write into.
        m_isRoundRecording = m_isRecording && m_frames.Count > 0;
    }

    public void StopRound(int fallCount, bool[] pinStates, bool isGutter, bool isPlayItem, int itemId, int ballId)
    {
        if (m_isRoundRecording == false) return;

        RoundRecord round = new RoundRecord();
        round.fallCount = fallCount;
        // Copied, so later changes to the caller's array leave the stored throw unchanged.
        round.pinStates = pinStates == null ? null : (bool[])pinStates.Clone();
        round.isGutter = isGutter;
        round.isPlayItem = isPlayItem;
        round.itemId = itemId;
        round.ballId = ballId;
        m_frames[m_frames.Count - 1].rounds.Add(round);
        // Disarms, so a repeated StopRound without a new PlayRound is ignored.
        m_isRoundRecording = false;
    }

    public void StopGame()
    {
        m_isRecording = false;
        m_isRoundRecording = false;
    }
}
