/*
 * The state chooses both the animation clip, named after the enum, and whether the camera follows
 * the ball. InitCamera restores the start position and measures the z gap to the ball. LateUpdate
 * then keeps that gap in every frame where the state is not None.
 */
using UnityEngine;

/// <summary>
/// Bowling Rush camera. It plays the clip named after its state and follows the ball down the
/// lane at the distance it started from.
/// </summary>
public class MinigameRolltheBallCamera : MonoBehaviourObject
{
    public enum State
    {
        None,
        Ready,
        RePlayReady,
    }

    State m_state = State.None;
    Vector3 m_resetPosition;
    float m_followDistance;

    void Awake()
    {
        m_resetPosition = _transform.localPosition;
    }

    public void InitCamera()
    {
        m_state = State.None;
        _transform.localPosition = m_resetPosition;
        BowlingBall ball = PrefabManager.Instance.bowlingBall;
        // Example: camera z 10 and ball z 0 give a gap of 10, so at ball z -30 the camera sits at
        // -20. With no ball the gap is 0.
        m_followDistance = null != ball ? _position.z - ball._position.z : 0f;
    }

    public void SetCameraState(State state)
    {
        m_state = state;
        if (null != _animation)
        {
            // A clip must be named exactly as the state, for example "Ready".
            _animation.Play(state.ToString());
        }
    }

    public float GetAnimationLength(State state)
    {
        if (null == _animation)
        {
            return 0f;
        }
        AnimationClip clip = _animation.GetClip(state.ToString());
        return null != clip ? clip.length : 0f;
    }

    void LateUpdate()
    {
        BowlingBall ball = PrefabManager.Instance.bowlingBall;
        if (m_state == State.None || null == ball)
        {
            return;
        }
        Vector3 position = _position;
        // Only z follows the ball; x and y keep their current values.
        position.z = ball._position.z + m_followDistance;
        _position = position;
    }
}
