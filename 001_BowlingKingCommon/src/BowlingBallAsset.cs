using UnityEngine;

public class BowlingBallAsset : MonoBehaviourObject
{
    /// <summary>
    /// 기본 회전 속도
    /// </summary>
    public float defaultRotateSpeed = 360.0f;

    /// <summary>
    /// 회전 스피드
    /// </summary>
    private float m_rotateSpeed = 1.0f;

    /// <summary>
    /// 회전 스피드 변화 값
    /// </summary>
    private float m_rotateSpeedVariable = 1.2f;
    
    private float m_BowlingRushBallRotateSpeed = 50.0f;
    /// <summary>
    /// 회전 상태
    /// </summary>
    private bool m_isRoll;
    /// <summary>
    /// 마지막 포지션
    /// </summary>
    private Vector3 m_lastPosition;

	private void LateUpdate()
	{
		if (m_isRoll)
		{
			UpdateRoll();
		}

		// Storing the position after rolling makes the next frame's delta exactly one frame of
		// motion.
		m_lastPosition = _position;
	}

	/// <summary>
	/// 회전
	/// </summary>
	private void UpdateRoll()
	{
        // Roll the Ball spins about a fixed axis, up x (0,0,-0.3) = (-0.3,0,0). The angle is
        // applied per frame, not per second.
        if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
        {
            Vector3 SideForce = new Vector3(0,0,-0.3f);

            float angle = m_BowlingRushBallRotateSpeed * m_rotateSpeed;
            Vector3 crossRot = Vector3.Cross(Vector3.up, SideForce);
            _transform.Rotate(crossRot, angle, Space.World);
        }
        else
        {
            var rollDirection = _position - m_lastPosition;
            // Spin speed grows by 1.2 per second. After 2 seconds it is 3.4, or 3.4 * 360 = 1224
            // degrees per second.
            m_rotateSpeed += Time.deltaTime * m_rotateSpeedVariable;
            float angle = m_rotateSpeed * defaultRotateSpeed * TimeHelper.updateDeltaTime;
            // The axis is perpendicular to travel, so the spin matches the rolling direction.
            Vector3 crossRot = Vector3.Cross(Vector3.up, rollDirection);
            _transform.Rotate(crossRot, angle, Space.World);
        }

    }

	/// <summary>
	/// 롤 스피드 설정
	/// </summary>
	/// <param name="speed">롤 스피드</param>
	public void SetRollSpeed(float speed)
	{
		m_rotateSpeed = speed;
	}

	/// <summary>
	/// 롤
	/// </summary>
	public void Roll()
	{
		m_rotateSpeed = 1.0f;
		m_isRoll = true;
	}

	/// <summary>
	/// 롤 정지
	/// </summary>
	public void Stop()
	{
		m_isRoll = false;
	}
    
}
