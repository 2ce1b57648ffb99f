using UnityEngine;

/// <summary>
/// 볼링러시 레인: carries the ball forward at the run speed, which rises every speed period up to
/// its limit, counts the distance (banked across continues) and the items picked up, and tells
/// the phase when the ball starts and when it stops.
/// </summary>
public class MinigameRolltheBallLaneController : MonoBehaviourObject
{
    public delegate void VoidDelegate();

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

        // 공은 -z 방향으로 달린다
        ball._position += Vector3.back * (m_speed * TimeHelper.updateDeltaTime);
        m_distance = m_startZ - ball._position.z;

        float limit = ShardConfigInfo.Instance.BowlingRush_ball_speed_limit;
        if (TimeHelper.time >= m_nextSpeedUpTime && m_speed < limit)
        {
            m_speed = System.Math.Min(limit, m_speed + ShardConfigInfo.Instance.BowlingRush_ball_speed_increase);
            m_nextSpeedUpTime = TimeHelper.time + ShardConfigInfo.Instance.BowlingRush_ball_speed_period;
            if (null != m_hurdleSpeedUp) m_hurdleSpeedUp();
        }
    }
}
