using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Bowling Rush lane. It carries the ball forward at the run speed, which rises every speed period
/// up to its limit, and sideways by the tilt; lays the lane patterns of
/// New_RefBSLaneInfo/New_RefBSpos ahead of it; counts the distance (banked across continues) and
/// the items picked up, and tells the phase when the ball starts and when it stops.
/// </summary>
public class MinigameRolltheBallLaneController : MonoBehaviourObject
{
    public delegate void VoidDelegate();

    /// <summary>
    /// A lane pattern's positions: POSID 1, 2, 3 across its first row from the left, 4, 5, 6 the next row on.
    /// </summary>
    const int PosColumns = 3;

    /// <summary>
    /// The distance between two positions, across and along the lane; the rows of one pattern.
    /// </summary>
    public float m_posSpacing = 1.5f;
    public int m_laneRows = 4;

    VoidDelegate m_stop;
    VoidDelegate m_stopUI;
    VoidDelegate m_hurdleSpeedUp;
    VoidDelegate m_ballStart;

    bool m_isRun;
    float m_speed;
    float m_nextSpeedUpTime;
    float m_startZ;
    float m_distance;
    int m_increaseDistance;
    int m_itemCount;
    float m_xControl;

    int m_laneNo;
    int m_laneCount;
    Vector3 m_laneOrigin;
    float m_laidZ;

    BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }

    public void Set(VoidDelegate stop, VoidDelegate stopUI, VoidDelegate hurdleSpeedUp, VoidDelegate ballStart)
    {
        m_stop = stop;
        m_stopUI = stopUI;
        m_hurdleSpeedUp = hurdleSpeedUp;
        m_ballStart = ballStart;

        m_isRun = false;
        m_speed = ShardConfigInfo.Instance.BowlingRush_ball_start_speed;
        m_distance = 0f;
        m_increaseDistance = 0;
        m_itemCount = 0;
        m_xControl = ShardConfigInfo.Instance.BowlingRush_ball_xcontroll_start;
        m_laneNo = 0;
    }

    /// <summary>
    /// Distance of the run going on now.
    /// </summary>
    public int GetDistance { get { return (int)m_distance; } }

    /// <summary>
    /// Distance of the runs before the last continue.
    /// </summary>
    public int GetIncreaseDistance { get { return m_increaseDistance; } }

    public int GetPins { get { return m_itemCount * ShardConfigInfo.Instance.BowlingRush_object_score; } }
    public int GetChips { get { return m_itemCount * ShardConfigInfo.Instance.BowlingRush_object_chip; } }

    /// <summary>
    /// How far the speed has risen from the start speed to the limit, 0..1 (the roll sound's pitch).
    /// </summary>
    public float GetBallSoundRatio
    {
        get
        {
            float start = ShardConfigInfo.Instance.BowlingRush_ball_start_speed;
            float limit = ShardConfigInfo.Instance.BowlingRush_ball_speed_limit;
            return limit > start ? Mathf.Clamp01((m_speed - start) / (limit - start)) : 0f;
        }
    }

    /// <summary>
    /// The ball rolled over an item (pin).
    /// </summary>
    public void AddItem()
    {
        m_itemCount++;
    }

    void Update()
    {
        BowlingBall ball = bowlingBall;
        if (null == ball)
        {
            return;
        }

        if (m_isRun == false)
        {
            if (ball.IsRoll && ball.IsBallStop == false)
            {
                m_isRun = true;
                m_startZ = ball._position.z;
                m_distance = 0f;
                m_nextSpeedUpTime = TimeHelper.time + ShardConfigInfo.Instance.BowlingRush_ball_speed_period;
                // On the first start the lane is laid from the ball's starting point.
                if (m_laneNo == 0)
                {
                    m_laneNo = 1;
                    m_laneCount = 0;
                    m_laneOrigin = ball._position;
                    m_laidZ = m_laneOrigin.z;
                }
                if (null != m_ballStart) m_ballStart();
            }
            return;
        }

        if (ball.IsBallStop)
        {
            m_isRun = false;
            m_increaseDistance += (int)m_distance;
            m_distance = 0f;
            if (null != m_stopUI) m_stopUI();
            if (null != m_stop) m_stop();
            return;
        }

        // The ball runs toward -z and moves sideways by the tilt (the tilt times xcontrollmax, at the
        // sideways rate), within the outer positions.
        Vector3 position = ball._position + Vector3.back * (m_speed * TimeHelper.updateDeltaTime);
        float halfWidth = PosColumns / 2 * m_posSpacing;
        position.x = Mathf.Clamp(position.x + InputHelper.tilt.x * ShardConfigInfo.Instance.BowlingRush_ball_xcontrollmax * m_xControl * TimeHelper.updateDeltaTime, m_laneOrigin.x - halfWidth, m_laneOrigin.x + halfWidth);
        ball._position = position;
        m_distance = m_startZ - ball._position.z;

        while (ball._position.z - m_laneRows * m_posSpacing < m_laidZ)
        {
            LayLane();
        }

        float limit = ShardConfigInfo.Instance.BowlingRush_ball_speed_limit;
        if (TimeHelper.time >= m_nextSpeedUpTime && m_speed < limit)
        {
            m_speed = System.Math.Min(limit, m_speed + ShardConfigInfo.Instance.BowlingRush_ball_speed_increase);
            m_xControl = System.Math.Min(ShardConfigInfo.Instance.BowlingRush_ball_xcontroll_limit, m_xControl + ShardConfigInfo.Instance.BowlingRush_ball_xcontroll_increase);
            m_nextSpeedUpTime = TimeHelper.time + ShardConfigInfo.Instance.BowlingRush_ball_speed_period;
            if (null != m_hurdleSpeedUp) m_hurdleSpeedUp();
        }
    }

    /// <summary>
    /// The next lane pattern beyond the laid lane: a lane of the current NO of New_RefBSLaneInfo (FixRandom: its lanes in turn,
    /// else one drawn), for LaneAmount patterns before the next NO; at each of its positions in New_RefBSpos one of the objects listed.
    /// </summary>
    void LayLane()
    {
        BowlingRushLaneInfo info = RolltheBallHurdleInfoManager.Instance.GetLaninfo(m_laneNo);
        int laneId = info.isFixRandom ? info.laneID_Min + m_laneCount % (info.laneID_Max - info.laneID_Min + 1) : Random.Range(info.laneID_Min, info.laneID_Max + 1);

        foreach (KeyValuePair<int, int[]> pos in RolltheBallHurdleInfoManager.Instance.GetHurdlePosition(laneId))
        {
            int column = (pos.Key - 1) % PosColumns;
            int row = (pos.Key - 1) / PosColumns;
            Vector3 vtPos = new Vector3(m_laneOrigin.x + (column - PosColumns / 2) * m_posSpacing, m_laneOrigin.y, m_laidZ - (row + 1) * m_posSpacing);
            HurdleSetManager.Instance.LoadMinigameRolltheBallHurdleSet(pos.Value[Random.Range(0, pos.Value.Length)], vtPos);
        }

        m_laidZ -= m_laneRows * m_posSpacing;
        if (++m_laneCount >= info.laneAmount)
        {
            m_laneNo++;
            m_laneCount = 0;
        }
    }
}
