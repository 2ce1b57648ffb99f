using UnityEngine;

/// <summary>
/// 볼링공. Thrown by BowlingBallController (StartBall) it rolls under the engine's physics; it is
/// processed when it reaches the pit (a trigger tagged "end"), when it slows below
/// BowlingDefine.ballMinimumSpeed, or after processTimeOut seconds. Triggers tell it about the
/// gutter and the pins on the way.
/// </summary>
public class BowlingBall : MonoBehaviourObject
{
    /// <summary>
    /// 공 반지름
    /// </summary>
    public float m_BallRadius = 0.11f;
    /// <summary>
    /// 공이 닿기 전에 핀이 쓰러지기 시작했다 (set by the pins, cleared by the controller).
    /// </summary>
    public bool isStartFallPin = false;
    /// <summary>
    /// A ball still rolling after this long is processed anyway.
    /// </summary>
    public float processTimeOut = 12.0f;
    /// <summary>
    /// Time after the throw before a slow ball counts as stopped.
    /// </summary>
    public float stopCheckDelay = 1.0f;

    Vector3 m_resetPosition;
    Quaternion m_resetRotation;
    Vector3 m_resetScale;

    float m_defaultMass = 1f;
    float m_massScale = 1f;

    bool m_isRoll;
    bool m_isProcessed;
    bool m_isGutter;
    bool m_isNoGutter;
    bool m_isCollisionPin;
    bool m_isBallStop;
    bool m_isPause;
    bool m_isPassHurdle;

    float m_rollTime;
    float m_speed;
    Vector3 m_lastPosition;
    Vector3 m_pauseVelocity;
    GameObject m_splitBall;

    void Awake()
    {
        m_resetPosition = _transform.localPosition;
        m_resetRotation = _transform.localRotation;
        m_resetScale = _transform.localScale;
    }

    #region state
    /// <summary>
    /// Thrown and not yet reset.
    /// </summary>
    public bool IsRoll { get { return m_isRoll; } }
    public bool IsInProcess { get { return m_isRoll && !m_isProcessed; } }
    public bool IsProcessed { get { return m_isProcessed; } }
    public bool IsResultGutter { get { return m_isGutter && !m_isNoGutter; } }
    public bool IsCollisionPin { get { return m_isCollisionPin; } }
    public bool IsBallStop { get { return m_isBallStop; } }

    /// <summary>
    /// Force multiplier that keeps a heavier (sized-up) ball as fast as the plain one.
    /// </summary>
    public float CurrentMassScale { get { return m_massScale; } }

    float Mass { get { return m_defaultMass * m_massScale; } }
    #endregion

    void Update()
    {
        // Roll the Ball's run is carried by its lane and stops at a hurdle, not by its speed.
        if (IsInProcess == false || m_isPause || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
        {
            return;
        }

        float deltaTime = TimeHelper.updateDeltaTime;
        m_rollTime += deltaTime;
        m_speed = deltaTime > 0f ? Vector3.Distance(_position, m_lastPosition) / deltaTime : m_speed;
        m_lastPosition = _position;

        // 공속도 체크
        if (m_rollTime > stopCheckDelay && m_speed < BowlingDefine.ballMinimumSpeed)
        {
            m_isBallStop = true;
            Processed();
        }
        else if (m_rollTime > processTimeOut)
        {
            Processed();
        }
    }

    void Processed()
    {
        // Roll the Ball runs until the lane stops it.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
        {
            return;
        }
        m_isProcessed = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("gutter"))
        {
            m_isGutter = true;
        }
        else if (other.CompareTag("pin"))
        {
            m_isCollisionPin = true;

            if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
            {
                PrefabManager.Instance.minigameRolltheBallLaneController.AddItem();
            }
        }
        else if (other.CompareTag("hurdle"))
        {
            // 볼링러시에서 장애물에 부딪히면 멈춘다
            if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall && m_isPassHurdle == false)
            {
                m_isBallStop = true;
            }
        }
        else if (other.CompareTag("end"))
        {
            Processed();
        }
    }

    #region control
    /// <summary>
    /// 투구: the controller's force (already scaled by CurrentMassScale) as one physics step's push.
    /// </summary>
    public void StartBall(Vector3 force, Vector3 torque)
    {
        m_isRoll = true;
        m_isProcessed = false;
        m_isBallStop = false;
        m_rollTime = 0f;
        m_speed = 0f;
        m_lastPosition = _position;

        if (null != _rigidbody)
        {
            _rigidbody.velocity = force * (TimeHelper.fixedDeltaTime / Mass);
        }

        foreach (BowlingBallAsset ballAsset in GetComponentsInChildren<BowlingBallAsset>())
        {
            ballAsset.Roll();
        }
    }

    /// <summary>
    /// Tilt sample from the controller: a sideways push for the rest of the roll.
    /// </summary>
    public void AddTiltForce(float force)
    {
        if (null != _rigidbody)
        {
            _rigidbody.velocity += new Vector3(force * TimeHelper.fixedDeltaTime / Mass, 0f, 0f);
        }
    }

    public void SetDefaultMass(float mass)
    {
        m_defaultMass = mass > 0f ? mass : 1f;
    }

    /// <summary>
    /// isKeepPosition keeps the ball where it is (Roll the Ball continues from there); otherwise it
    /// goes back to the start with its default size.
    /// </summary>
    public void Reset(bool isKeepPosition)
    {
        m_isRoll = false;
        m_isProcessed = false;
        m_isGutter = false;
        m_isNoGutter = false;
        m_isCollisionPin = false;
        m_isBallStop = false;
        m_isPause = false;
        m_isPassHurdle = true;
        m_rollTime = 0f;

        if (null != _rigidbody)
        {
            _rigidbody.velocity = Vector3.zero;
        }

        if (isKeepPosition == false)
        {
            _transform.localPosition = m_resetPosition;
            _transform.localRotation = m_resetRotation;
            SizeUp(GameManager.Instance.IsJackpotKing() ? BowlingDefine.defaultJackpotKingScale : BowlingDefine.defaultBallScale);
            m_massScale = 1f;
        }
        m_lastPosition = _position;

        if (null != m_splitBall)
        {
            Destroy(m_splitBall);
            m_splitBall = null;
        }

        foreach (BowlingBallAsset ballAsset in GetComponentsInChildren<BowlingBallAsset>())
        {
            ballAsset.Stop();
        }
        SetVisible(true);
    }

    /// <summary>
    /// Roll the Ball: hurdles stop the ball again (from a Reset on, it passes them: the grace after a paid continue).
    /// </summary>
    public void Replay()
    {
        m_isPassHurdle = false;
        m_isProcessed = false;
        m_rollTime = 0f;
        m_lastPosition = _position;
    }

    public void PauseStop()
    {
        m_isPause = true;
        if (null != _rigidbody)
        {
            m_pauseVelocity = _rigidbody.velocity;
            _rigidbody.velocity = Vector3.zero;
        }
    }

    public void PauseStart()
    {
        m_isPause = false;
        m_lastPosition = _position;
        if (null != _rigidbody)
        {
            _rigidbody.velocity = m_pauseVelocity;
        }
    }
    #endregion

    #region items
    /// <summary>
    /// Scale from the start size (calls don't compound); a bigger ball is heavier.
    /// </summary>
    public void SizeUp(float size)
    {
        _transform.localScale = m_resetScale * size;
        m_massScale = BowlingDefine.powerupBallMass;
    }

    /// <summary>
    /// 거터 방지: the gutter no longer counts for this throw.
    /// </summary>
    public void OnNoGutterItem()
    {
        m_isNoGutter = true;
    }

    /// <summary>
    /// 분신 공: a second ball rolls beside the first until the next reset.
    /// </summary>
    public void OnSplitBall()
    {
        BowlingBallAsset ballAsset = GetComponentInChildren<BowlingBallAsset>();
        if (null == ballAsset || null != m_splitBall)
        {
            return;
        }

        m_splitBall = Instantiate(ballAsset.gameObject);
        m_splitBall.transform.SetParent(ballAsset.transform.parent, false);
        m_splitBall.transform.localPosition = ballAsset.transform.localPosition + new Vector3(m_BallRadius * 2.5f, 0f, 0f);
    }
    #endregion

    public void SetVisible(bool isVisible)
    {
        foreach (BowlingBallAsset ballAsset in GetComponentsInChildren<BowlingBallAsset>())
        {
            Renderer renderer = ballAsset.GetComponent<Renderer>();
            if (null != renderer)
            {
                renderer.enabled = isVisible;
            }
        }
    }

    public void PlayBowlingRushBallAudio()
    {
        BowlingBallAudio ballAudio = GetComponentInChildren<BowlingBallAudio>();
        if (null != ballAudio)
        {
            ballAudio.PlayBowlingRushBallAudio();
        }
    }
}
