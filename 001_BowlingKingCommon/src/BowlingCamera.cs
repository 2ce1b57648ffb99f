/*
 * Runs the bowling camera as a small state machine that plays named Animation clips and, in the
 * Follow state, moves or aims the camera at the ball each frame. Init must run first: it registers
 * lobby clips and stores two clip sets, one for the local player's throws and one for watching
 * another player. StartRound picks a set and enters Ready. A trigger then calls StartFollowBall,
 * which records the camera-to-ball offset and enters Follow, and StopFollowBall or
 * StopFollowEndBall leave it. SetShakeScreen adds a random jitter to the followed position on some
 * frames.
 */
using UnityEngine;


public class BowlingCamera : MonoBehaviourObject
{
    /// <summary>
    /// The shake offset is applied on every third follow frame (counter 0, 3, 6, ...); the frames
    /// between use the plain position.
    /// </summary>
    public const int shakeCycle = 3;
    public Transform cameraTransform;
    public AnimationClip[] singleIntroAnims = null;
    
    const string lobbyAnim = "lobby";
    const string introAnim = "cameracharacter_Intro";
    const string throwReady = "ThrowReady";
    const string throwAnimName = "Throw";
    const string singleIntroAnimName = "single_intro";
    const string vsPlayIntroAnimName = "1on1_intro";
    const string strikeandSpareAnimName = "StrikeCam";

    const string readyAnim = "ready";
    const string followAnim = "follow";
    const string followEndAnim = "followend";
    const string vsPlayResultAnimName = "result0";

    /// <summary>
    /// Starts as Lobby, the enum's first value; only Follow makes Update call UpdateFollow.
    /// </summary>
    State m_state;
    /// <summary>
    /// Pose captured in Awake; Reset restores it, and the shake while watching jitters around
    /// m_awakePosition.
    /// </summary>
    Vector3 m_awakePosition;
    Quaternion m_awakeRotation;
    Vector3 m_awakeScale;
    /// <summary>
    /// Camera position minus ball position (x zeroed), taken in StartFollowBall and kept while
    /// following the own ball.
    /// </summary>
    Vector3 m_cameraVector;

    AnimationClip[] m_lobbyAnims = null;
    GameAnimation m_currentGameAnimation = null;
    /// <summary>
    /// StartRound uses the default set when isMine is true and the view set otherwise; both
    /// register under the same clip names.
    /// </summary>
    GameAnimation m_defaultAnimation = new GameAnimation();
    GameAnimation m_viewAnimation = new GameAnimation();

    public BowlingBall bowlingBall
    {
        get { return PrefabManager.Instance.bowlingBall; }
    }

    public float blendTime      = 0.2f;
    /// <summary>
    /// Lowest y the camera may take while following the own ball.
    /// </summary>
    public float followLimitLowY = 1.65f;

    float m_Scalar              = 0.2f;
    int m_shakeCameraUpdateCount = 0;
    bool m_isShakeScreen         = false;
    bool m_isMine                = false;

    void Awake()
    {
        m_awakePosition = _position;
        m_awakeRotation = _transform.localRotation;
        m_awakeScale = _transform.localScale;
    }

    void Update()
    {
        if (m_state == State.Follow)
        {
            UpdateFollow();
        }

    }

    public void StopFollow()
    {
        // Only cuts the follow clip when watching, and only if the current set has a follow clip
        // and that clip is playing.
        if (!m_isMine)
        {
            if (m_currentGameAnimation != null && null != m_currentGameAnimation.followAnim)
            {
                if (_animation.IsPlaying(followAnim))
                {
                    _animation.Stop();
                }
            }
        }
    }

    void UpdateFollow()
    {
        if (m_isMine)
        {
            // Example: ball at (0.4, 0.1, -12) gives (0, 0.1, -12); with offset (0, 1.5, 3) the
            // camera goes to (0, 1.6, -9), then y is raised to followLimitLowY 1.65.
            Vector3 position = BowlingBallPosition + m_cameraVector;
            position.y = Mathf.Max(position.y, followLimitLowY);

            if (m_isShakeScreen)
            {
                if (m_shakeCameraUpdateCount % shakeCycle == 0)
                {
                    // Integer Random.Range excludes the upper bound, so xPos and yPos lie in
                    // -100..99. Example: (30, -40, 1) normalizes to about (0.6, -0.8, 0.02), and
                    // fScale 0.1 gives the offset (0.06, -0.08, 0.002).
                    int xPos = Random.Range(-100, 100);
                    int yPos = Random.Range(-100, 100);

                    Vector3 shakeVector = new Vector3(xPos, yPos, 1f);
                    shakeVector.Normalize();
                    float fScale = Random.Range(0f, m_Scalar);
                    shakeVector.Scale(new Vector3(fScale, fScale, fScale));

                    _position = new Vector3(position.x + shakeVector.x, position.y + shakeVector.y, position.z + shakeVector.z);
                }
                else
                {
                    _position = position;
                }

                ++m_shakeCameraUpdateCount;
            }
            else
            {
                _position = position;
            }
        }
        else
        {
            // When watching, the camera does not move with the ball and only turns to face it; the
            // shake below jitters around the Awake position.
            cameraTransform.rotation = Quaternion.LookRotation(BowlingBallPosition - cameraTransform.position);

            if (m_isShakeScreen)
            {
                if (m_shakeCameraUpdateCount % shakeCycle == 0)
                {
                    int xPos = Random.Range(-100, 100);
                    int yPos = Random.Range(-100, 100);

                    Vector3 shakeVector = new Vector3(xPos, yPos, 1f);
                    shakeVector.Normalize();
                    float fScale = Random.Range(0f, m_Scalar);
                    shakeVector.Scale(new Vector3(fScale, fScale, fScale));

                    _position = new Vector3(m_awakePosition.x + shakeVector.x, m_awakePosition.y + shakeVector.y, m_awakePosition.z + shakeVector.z);
                }
                else
                {
                    _position = m_awakePosition;
                }

                ++m_shakeCameraUpdateCount;
            }
        }
    }

    void Reset()
    {
        _position = m_awakePosition;
        _transform.localRotation = m_awakeRotation;
        _transform.localScale = m_awakeScale;

        _animation.Stop();
    }

    /// <summary>
    /// Must run before m_lobbyAnims is replaced, because the registered lobby names come from the
    /// indices of the old array; SetGameAnimationClip(null) unregisters the current ready, follow
    /// and end clips.
    /// </summary>
    void ClearAnimation()
    {
        if (m_lobbyAnims != null)
        {
            for (int i = 0, max = m_lobbyAnims.Length; i < max; ++i)
            {
                RemoveAnimationClip(m_lobbyAnims[i], lobbyAnimationName(i));
            }
        }
        SetGameAnimationClip(null);

        m_lobbyAnims = null;
        m_defaultAnimation.readyAnim = null;
        m_defaultAnimation.followAnim = null;
        m_defaultAnimation.followEndAnim = null;
        m_viewAnimation.readyAnim = null;
        m_viewAnimation.followAnim = null;
        m_viewAnimation.followEndAnim = null;
    }

    void PlayAnimation(State state)
    {
        AnimationClip clip = null;
        string name = string.Empty;
        switch (state)
        {
        case State.Lobby:
            if (m_lobbyAnims != null && m_lobbyAnims.Length > 0)
            {
                // Integer Random.Range excludes the max, so the index stays within the array; Init
                // registered this clip as "lobby" plus the index.
                int signelModelIndex = Random.Range(0, m_lobbyAnims.Length);
                clip = m_lobbyAnims[signelModelIndex];
                name = lobbyAnimationName(signelModelIndex);
            }
            break;
        case State.Ready:
            clip = m_currentGameAnimation.readyAnim;
            name = readyAnim;
            break;
        case State.SingleModeIntro:
            if (singleIntroAnims != null && singleIntroAnims.Length > 0)
            {
                int signelModelIndex = Random.Range(0, singleIntroAnims.Length);
                clip = singleIntroAnims[signelModelIndex];
                name = singleIntroName(signelModelIndex);
            }
            break;
        case State.TrickShotModeMyIntro:
            if (singleIntroAnims != null && singleIntroAnims.Length > 0)
            {
                // Trick-shot intros use fixed clips: index 1 for the local player's turn, index 0
                // for the rival's.
                clip = singleIntroAnims[1];
                name = singleIntroName(1);
            }
            break;
        case State.TrickShotModeRivalIntro:
            if (singleIntroAnims != null && singleIntroAnims.Length > 0)
            {
                clip = singleIntroAnims[0];
                name = singleIntroName(0);
            }
            break;
        case State.SagaModeIntro:
            if (singleIntroAnims != null && singleIntroAnims.Length > 0)
            {
                int signelModelIndex = Random.Range(0, singleIntroAnims.Length);
                clip = singleIntroAnims[signelModelIndex];
                name = singleIntroName(signelModelIndex);
            }
            break;
        case State.Follow:
        case State.FollowEnd:
            clip = m_currentGameAnimation.followAnim;
            name = followAnim;
            break;
        case State.End:
            clip = m_currentGameAnimation.followEndAnim;
            name = followEndAnim;
            break;
        }
        // clip only confirms that a clip exists; playback goes by the registered name. FollowEnd
        // stops whatever is playing instead of starting a clip, so follow ends without the
        // follow-end clip.
        if (clip != null && !string.IsNullOrEmpty(name))
        {
            if (state == State.FollowEnd)
            {
                _animation.Stop();
            }
            else
            {
                _animation.Play(name);
            }
        }
    }

    void AddAnimationClip(AnimationClip clip, string name)
    {
        if (clip != null)
        {
            _animation.AddClip(clip, name);
        }
    }

    void RemoveAnimationClip(AnimationClip clip, string name)
    {
        // Removes by name only for non-null clips, matching AddAnimationClip, which never
        // registers a null clip.
        if (clip != null)
        {
            _animation.RemoveClip(name);
        }
    }

    void SetGameAnimationClip(GameAnimation gameAnimation)
    {
        // Both clip sets share the names ready, follow and followend, so the previous set's clips
        // are removed before the new set's are added under the same names.
        if (m_currentGameAnimation != null)
        {
            RemoveAnimationClip(m_currentGameAnimation.readyAnim, readyAnim);
            RemoveAnimationClip(m_currentGameAnimation.followAnim, followAnim);
            RemoveAnimationClip(m_currentGameAnimation.followEndAnim, followEndAnim);
        }
        if (gameAnimation != null)
        {
            AddAnimationClip(gameAnimation.readyAnim, readyAnim);
            AddAnimationClip(gameAnimation.followAnim, followAnim);
            AddAnimationClip(gameAnimation.followEndAnim, followEndAnim);
        }
        m_currentGameAnimation = gameAnimation;
    }

    string lobbyAnimationName(int idx)
    {
        return lobbyAnim + idx;
    }

    string singleIntroName(int idx)
    {
        return singleIntroAnimName + idx;
    }

    void ChangeState(State state)
    {
        PlayAnimation(state);
        m_state = state;
    }

    public void Init(
        AnimationClip[] lobbyAnims,
        AnimationClip readyAnim,
        AnimationClip followAnim,
        AnimationClip followEndAnim,
        AnimationClip viewReadyAnim,
        AnimationClip viewFollowAnim,
        AnimationClip viewFollowEndAnim)
    {
        // Unregisters clips from any earlier Init before the new ones are stored.
        ClearAnimation();

        m_lobbyAnims = lobbyAnims;
        if (lobbyAnims != null)
        {
			int max = lobbyAnims.Length;
			for (int i = 0; i < max; ++i)
            {
                AddAnimationClip(lobbyAnims[i], lobbyAnimationName(i));
            }
        }

        m_defaultAnimation.readyAnim = readyAnim;
        m_defaultAnimation.followAnim = followAnim;
        m_defaultAnimation.followEndAnim = followEndAnim;

        m_viewAnimation.readyAnim = viewReadyAnim;
        m_viewAnimation.followAnim = viewFollowAnim;
        m_viewAnimation.followEndAnim = viewFollowEndAnim;

        // Restores the Awake pose and stops animation, then Lobby plays a random lobby clip.
        Reset();

        ChangeState(State.Lobby);
    }

    public void StartFollowBall()
    {
        if (bowlingBall != null)
        {
            // The offset is taken when the ball enters the trigger, and UpdateFollow adds it back
            // to the ball each frame. Follow is only entered from Ready, so a later entry does not
            // restart following, though the offset is still recomputed.
            m_cameraVector = _position - BowlingBallPosition;
        }
        if (m_state == State.Ready)
        {
            ChangeState(State.Follow);
        }
    }

    public void StopFollowBall()
    {
        if (m_state == State.Follow)
        {
            // End plays the follow-end clip; because the state is no longer Follow, Update stops
            // tracking the ball.
            ChangeState(State.End);
        }
    }

    public void StopFollowEndBall()
    {
        if (m_state == State.Follow)
        {
            ChangeState(State.FollowEnd);
        }
    }

    public void StartRound(bool isMine)
    {
        m_isMine = isMine;
        Reset();

        SetGameAnimationClip(isMine ? m_defaultAnimation : m_viewAnimation);

        ChangeState(State.Ready);
    }

    public void EndGame()
    {
        ChangeState(State.Lobby);
    }

    public void SingleIntro()
    {
        Reset();
        ChangeState(State.SingleModeIntro);
    }
    public void TrickShotIntro(bool my_turn)
    {
        Reset();
        if (my_turn)
        {
            ChangeState(State.TrickShotModeMyIntro);
        }
        else
        {
            ChangeState(State.TrickShotModeRivalIntro);
        }
    }

    public void SetShakeScreen(bool shake, float scalar = 0.2f)
    {
        m_isShakeScreen = shake;
        // Resetting the counter makes the next followed frame a shaken one.
        m_shakeCameraUpdateCount = 0;
        m_Scalar = scalar;
    }

    Vector3 BowlingBallPosition
    {
        get
        {
            // x is zeroed so the offset and look direction ignore the ball's x movement.
            Vector3 ballPos = bowlingBall._position;
            ballPos.x = 0f;
            return ballPos;
        }
    }
    enum State
    {
        Lobby,
        Ready,
        Follow,
        End,
        SingleModeIntro,
        FollowEnd,
        TrickShotModeMyIntro,
        TrickShotModeRivalIntro,
        SagaModeIntro
    }
    /// <summary>
    /// One set of ready, follow and follow-end clips; StartRound registers either
    /// m_defaultAnimation or m_viewAnimation.
    /// </summary>
    class GameAnimation
    {
        public AnimationClip readyAnim;
        public AnimationClip followAnim;
        public AnimationClip followEndAnim;
    }
};
