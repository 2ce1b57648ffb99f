using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BowlingBallController : MonoBehaviourObject
{
    /// <summary>
    /// 볼링공 상태
    /// </summary>
	private enum State
	{
		None,
		Ready,
		Catch,
		Throw,
	}
	
	/// <summary>
	/// 카메라
	/// </summary>
	public Camera gameCamera
	{
		get { return PrefabManager.Instance.GameCamera; }
	}
    /// <summary>
    /// 볼링공
    /// </summary>
    public BowlingNetworkObject ballNetworkObject;
    public BowlingBall m_bowlingBall;
	/// <summary>
	/// 터치를 무시하는 Layer 설정
	/// </summary>
	public LayerMask uiLayerMask;
    /// <summary>
    /// 투구 팔 최대 후방 각도
    /// </summary>
    public float maxBackAngle = -80.0f;
    /// <summary>
    /// 투구 팔 최대 전방 각도
    /// </summary>
    public float maxFrontAngle = 15.0f;
    
    /// <summary>
    /// 볼링장 라인 X 최소
    /// </summary>
    public float minX = 0.5f;
    /// <summary>
    /// 볼링장 라인 X 최대
    /// </summary>
    public float maxX = -0.5f;
    /// <summary>
    /// 투구 팔 회전 민감도
    /// </summary>
    public float rotateSpeed = 1000.0f;

    private float m_throwPowerMin = 750;
    private float m_throwPowerMax = 1000;
    /// <summary>
    /// 투핑 파워 비율
    /// - 큰 값의 비율만큼 더 멀리 나감.
    /// - 이 값은 기존 비율의 몇배인가 설정하는 수치 값임.
    /// </summary>
    private float m_tiltPowerBonusLeft = 1f;
    private float m_tiltPowerBonusRight = 1f;
    /// <summary>
    /// 볼링공 밀림 비율
    /// </summary>
    public float forceRatio = 0.1f;
    /// <summary>
    /// 틸트 강도 업데이트 딜레이
    /// </summary>
    private float tileUpdateDelay = 0.1f;
    
    /// <summary>
    /// 틸트 공식 강도
    /// </summary>
    public float tiltPower = 10;
    /// <summary>
    /// 마우스 틸트 강도
    /// </summary>
    public float mouseTiltPower = 0.3f;

    /// <summary>
    /// 마우스 조정 강도가 감소하는 시간
    /// </summary>
    public float mouseDeadZone = 0.1f;

    /// <summary>
    /// 제한 시간 경고 시간
    /// </summary>
    public float controlTimeWarning = 5.0f;
    /// <summary>
    /// 제한 시간 경고 오디오 클립
    /// </summary>
    public AudioClip controlTimeWarningAudioClip;
    /// <summary>
    /// 제한 시간 경고 오디오 클립(Ticking)
    /// </summary>
    public AudioClip controlTimeTickingWarningAudioClip;
    /// <summary>
    /// 상태
    /// </summary>
    private State m_state;
    /// <summary>
    /// 터치 시작 좌표
    /// </summary>
    private Vector3 m_touchStartPos;
    /// <summary>
    /// 터치 시작 X축 좌표
    /// </summary>
    private float m_touchStartObjectPosX;
    /// <summary>
    /// 터치 시작 회전 각도
    /// </summary>
    private float m_touchStartRotation;
    /// <summary>
    /// 시작 틸트 값
    /// </summary>
    private float m_startTilt;
    /// <summary>
    /// 다음 틸트 업데이트 시간
    /// </summary>
    private float m_nextTiltUpdateTime;
    /// <summary>
    /// 현재 볼링공이 받은 누적 강도
    /// </summary>
    private float m_currentTiltPowerTotal;
    /// <summary>
    /// 현재 회전 각도
    /// </summary>
    private float m_currentRotateX;
    /// <summary>
    /// 지난 회전 각도
    /// </summary>
    private float m_lastRotateX;
    /// <summary>
    /// 볼링공 위로 힘
    /// </summary>
    private float m_throwUp = 0;
    /// <summary>
    /// 틸트 방향 반전
    /// </summary>
    private bool m_isTiltReverse = false;
    /// <summary>
    /// 시간 경과 체크
    /// </summary>
    bool m_bIsTimeTicking = false;

	Vector3 m_resetPosition;
	Quaternion m_resetRotation;

    #region 매크로 체크용
    private const int m_MacroCheckCount = 3;    //매크로 의심 기준 횟수
    private const float m_MinForce = 7.5f;     //보정 최소값
    private const float m_Range = 5.0f;     //보정 범위
    private int m_MacroPlayCount = 0;
    private bool m_MacroCheck = false;
    private bool m_MacroStrikeCheck = false;
    public class MacroInfo
    {
        public int m_Count = 0;
        public float m_MinForce = 0;
    }
    private Dictionary<Vector3, Dictionary<Vector3, MacroInfo>> m_MacroCheckInfo = new Dictionary<Vector3, Dictionary<Vector3, MacroInfo>>();
    #endregion

    private void Awake()
	{
		m_resetPosition = _position;
		m_resetRotation = _rotation;
    }

    private void Update()
	{
		if (m_state == State.Ready)
		{
			if (InputHelper.IsPressed) 
			{
				StartCatch();
			}
		}
		else if (m_state == State.Catch)
		{
			if (InputHelper.IsPress)
			{
				UpdateCatch();
			}
			else
			{
				StopCatch();
			}
		}
		else if (m_state == State.Throw)
		{
			UpdateTilt();
		}
	}

	/// <summary>
	/// 볼링공을 잡기 시작함.
	/// </summary>
	private void StartCatch()
	{
		if (m_bowlingBall == null)
		{
			return;
		}

		if (m_bowlingBall.IsInProcess || m_bowlingBall.IsProcessed == true)
		{
			return;
		}

        // UI 터치인지 검사.
        if (IsUITouch(InputHelper.TouchPos))
        {
            return;
        } // end if

        m_touchStartPos = InputHelper.TouchPos01;
		m_touchStartRotation = _transform.eulerAngles.x;
		m_touchStartObjectPosX = _position.x;

        // 각도 변화에 따른 화면 회전 버그를 제거한다.
		if (m_touchStartRotation > maxFrontAngle + 0.01f)
		{
			m_touchStartRotation -= 360;
		}
        else if (m_touchStartRotation < maxBackAngle - 0.01f)
        {
            m_touchStartRotation += 360;
        } // end if

		m_state = State.Catch;
	}

	/// <summary>
	/// 볼링공을 놓음.
	/// </summary>
	private void StopCatch()
	{
		m_state = State.Ready;
	}

	/// <summary>
	/// 볼링공을 놓으려 함.
	/// </summary>
	private void UpdateCatch()
	{
		if (m_state != State.Catch)
		{
			return;
		}
        
        Vector3 TouchCurrPos = InputHelper.TouchPos01;

        // 회전각 계산 및 적용.
		float angle = Mathf.Clamp(m_touchStartRotation + (TouchCurrPos.y - m_touchStartPos.y) * rotateSpeed, maxBackAngle, maxFrontAngle);
		Quaternion rotY = Quaternion.Euler(new Vector3(angle, 0, 0));
		// Records the angle whenever the arm moves back or passes the furthest back point so far,
		// so it holds where the forward swing began. GetForce turns this angle into throw power.
		if (m_currentRotateX > angle || m_lastRotateX > angle)
		{
			m_currentRotateX = angle;
		}

		m_lastRotateX = angle;
		_transform.rotation = rotY;

        // 볼링공 X 좌표 계산 및 적용.
		float posZ = Mathf.Clamp(m_touchStartObjectPosX + (maxX - minX) * (TouchCurrPos.x - m_touchStartPos.x), maxX, minX);
		Vector3 position = _position;
		position.x = posZ;
		_position = position;
		 
        // Only throws once the arm reaches the front limit while the drag is moving up.
        if (angle >= maxFrontAngle)
        {
            if (DragHelper.CurrentDragVector.y > 0 )
		    {
			    Throw();
		    }
        }
	}

	/// <summary>
	/// 기울기 값을 샘플링해서 볼링공 강도 계산
	/// </summary>
	private void UpdateTilt()
	{
		if (m_bowlingBall == null)
		{
			return;
		}

		// Samples are taken once per tileUpdateDelay, not every frame.
		if (m_bowlingBall.IsInProcess == false || (m_nextTiltUpdateTime > 0 && m_nextTiltUpdateTime > TimeHelper.time))
		{
			return;
		}
		
		if (m_bowlingBall.IsRoll == false)
		{
			return;
		}

		Vector3 tilt = InputHelper.tilt;

        float power;
		if ( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall )
		{
			power = tilt.x * 2.0f;
		}
		else
		{
			// Tilt is measured from the value captured at the throw. Roll the Ball uses the raw
			// tilt instead.
			power = (tilt.x - m_startTilt) * 2.0f;
		}

        power = Mathf.Clamp(power, -1.0f, 1.0f);
		// Squaring with the sign kept softens small tilts. A delta of 0.25 becomes 0.5, then 0.25,
		// giving f = 2.5 at tiltPower 10.
		if (power > 0)
		{
			power = power * power;
		}
		else
		{
			power = -(power * power);
		}

		float f = tiltPower * power;
        // The left or right bonus is picked by sign before any reversal is applied.
        f *= f < 0 ? m_tiltPowerBonusLeft : m_tiltPowerBonusRight; // 슬라이딩 비율

		if (m_isTiltReverse)
		{
			f *= -1;
		}
		m_bowlingBall.AddTiltForce(f);
		m_currentTiltPowerTotal += Mathf.Abs(f);

		m_nextTiltUpdateTime = TimeHelper.time + tileUpdateDelay;
	}

	
	/// <summary>
	/// 볼링공 던짐.
	/// </summary>
	private void Throw()
	{
		if (m_state != State.Catch)
		{
			return;
		}

		if (DragHelper.CurrentDragTime <= 0)
		{
			return;
		}

        Vector3 force = GetForce();
        // The nudge applies only when SetMacroPlay enabled checking for this throw.
        if(m_MacroCheck)
        {
            SetThrowInfo(ref force);
        }

        m_bowlingBall.StartBall(force, new Vector3(-1000 , 0, 0));
		m_startTilt = InputHelper.tilt.x;
		m_nextTiltUpdateTime = TimeHelper.time + tileUpdateDelay;
		m_currentTiltPowerTotal = 0;
		m_state = State.Throw;

		// Ends the time-warning coroutine so the warning does not start after the ball is thrown.
		StopAllCoroutines();
	}



	/// <summary>
	/// 볼링공에 가해야하는 힘 계산
	/// </summary>
	/// <returns>볼링공에 가해야하는 힘</returns>
	private Vector3 GetForce()
	{
		Vector3 force = DragHelper.CurrentDragVector;
		// A swing from maxBackAngle gives ratio 1 and one from maxFrontAngle gives 0. With the
		// defaults, a swing from -32.5 gives ratio 0.5 and power 250 * 0.5 + 750 = 875.
		float ratio = (m_currentRotateX - maxFrontAngle) / (maxBackAngle - maxFrontAngle);
		float power = (m_throwPowerMax - m_throwPowerMin) * ratio + m_throwPowerMin;

		force = new Vector3(-force.x * forceRatio, 0, -force.y);
		// Normalizing keeps only the drag's direction, so drag length does not change power.
		// Sideways drag counts at forceRatio (0.1) of forward drag.
		force.Normalize();
		// The lift is set after normalizing, so vertical force ends up as m_throwUp * ratio *
		// power, not a share of the unit vector.
		force.y = m_throwUp * ratio;
		force *= power;
		
		force *= m_bowlingBall.CurrentMassScale;

		return force;
	}

	/// <summary>
	/// 터치한 지점이 UI 영역인지 check.
	/// </summary>
	bool IsUITouch(Vector3 touchPos)
	{
		// 2D UI Camera에게 ray를 쏜다.
		Camera Camera2D = PrefabManager.Instance.UI2DCamera;
		if( Physics.Raycast(Camera2D.ScreenPointToRay(InputHelper.TouchPos), float.MaxValue, (int)uiLayerMask) )
		{
			return true;
		} // end if
		
		Camera Camera3D = PrefabManager.Instance.UI3DCamera;
		if( Physics.Raycast(Camera3D.ScreenPointToRay(InputHelper.TouchPos), float.MaxValue, (int)uiLayerMask) )
		{
			return true;
		} // end if

		return false;
	}
    
	public void SetMyBallId(int ballID)
	{
		var ballInfo = EquipmentInfoManager.Instance.GetBallInfo(ballID);
		m_throwPowerMin = ballInfo.throwPowerMin;
		m_throwPowerMax = ballInfo.throwPowerMax;
		m_tiltPowerBonusLeft = ballInfo.tiltPowerLeft;
		m_tiltPowerBonusRight = ballInfo.tiltPowerRight;
		m_throwUp = ballInfo.throwHeight;
		BowlingBall eqiupBowlingBall = this.gameObject.GetComponentInChildren<BowlingBall>();
		// Mass is set only if a BowlingBall child exists. The other values apply regardless.
		if( null != eqiupBowlingBall )
		{
			eqiupBowlingBall.SetDefaultMass(ballInfo.ballMass);
		}
	}

    // Tilt 속도를 설정하기 위한 상수.
    public static float tileUpdateDelayJackpotking  = 0.1f;
    public static float tileUpdateDelayPin100       = 0.1f;
    public static float tileUpdateDelayTrickShot    = 0.1f;
    public static float tileUpdateDelayNormal       = 0.1f;

    public void Control(bool isTiltReverse)
	{
        // 볼 켄트롤 방법 초기화.
		if (null != m_bowlingBall)
		{
			m_bowlingBall.isStartFallPin = false;
		}

        if( GameManager.Instance.IsTrickShot() == true )
        {
            tileUpdateDelay = tileUpdateDelayTrickShot;
        } // end if
        else if( GameManager.Instance.IsJackpotKing() == true )
        {
            tileUpdateDelay = tileUpdateDelayJackpotking;
        } // end if
        else if( GameManager.Instance.IsMatchingPin100() == true )
        {
            tileUpdateDelay = tileUpdateDelayPin100;
        } // end if 
        else
        {
            // default
            tileUpdateDelay = tileUpdateDelayNormal;
        } // end 

		_position = m_resetPosition;
		_rotation = m_resetRotation;
		m_isTiltReverse = isTiltReverse;
		m_state = State.Ready;
		// Quickfire, single and Jackpot King modes get no time warning.
		if (GameManager.Instance.IsQuickfire() == false 
            && GameManager.Instance.IsSingleMode() == false 
            && GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.MinigameJackpotKing)
		{
			StartCoroutine(ControlTimeWarningAudio());
		}
	}
    
	public void Stop()
	{
        if (m_bIsTimeTicking)
        {
            AudioManager.Instance.StopAudioClip(controlTimeTickingWarningAudioClip);
            m_bIsTimeTicking = false;
        }

        _position = m_resetPosition;
		_rotation = m_resetRotation;
		m_state = State.None;
		if (m_bowlingBall != null)
		{
			m_bowlingBall.Reset(false);
		}
		m_isTiltReverse = false;
		StopAllCoroutines();
	}

	public void TiltReverse()
	{
		m_isTiltReverse = true;
	}

    public void SetMacroPlay(bool isMine, bool isStrike)
    {
        CommonDefine.GameMode eGameMode = GameManager.Instance.CurrentGameMode;

        // Repeat checking runs only in these modes and only for the local player's throws.
        if(eGameMode == CommonDefine.GameMode.Single
            || eGameMode == CommonDefine.GameMode.Tournament
            || eGameMode == CommonDefine.GameMode.PlayWithFriends
            || eGameMode == CommonDefine.GameMode.MinigameJackpotKing
            || eGameMode == CommonDefine.GameMode.Quickfire
            )
        {
            m_MacroCheck = isMine;
        }
        else
        {
            m_MacroCheck = false;            
        }

        m_MacroStrikeCheck = isStrike;
    }

    public int GetDoubtMacroPlayer()
    {
        return m_MacroPlayCount;
    }

    //매크로 정보 초기화
    public void InitMacroInfo()
    {
        foreach(var dic in m_MacroCheckInfo.Values)
        {
            dic.Clear();
        }   //end foreach

        m_MacroCheckInfo.Clear();
        m_MacroPlayCount = 0;
    }

    /// <summary>
    /// 볼링공에 가해지는 힘 보정 계산
    /// 시도 횟수, 방향, 강도가 일치할 경우 반복 플레이로 확인
    /// 반복 플레이 시간 보정
    /// 스트라이크 시 최소값 보정
    /// 최소값~(최소값 + 범위) 사이의 랜덤값 보정
    /// 왼쪽~오른쪽 랜덤 보정
    /// </summary>
    /// <param name="force"></param>
    private void SetThrowInfo(ref Vector3 force)
    {
        Vector3 key1;
        key1 = new Vector3();
        // Keys truncate each value times 100 to an int, so touches 0.4512 and 0.4587 both key to
        // 45. Throws that round alike count as the same throw.
        key1.x = (int)(m_touchStartPos.x * 100);
        key1.y = (int)(m_touchStartPos.y * 100);
        key1.z = (int)(m_touchStartPos.z * 100);

        Vector3 key2;
        key2 = new Vector3();
        key2.x = (int)(force.x * 100);
        key2.y = (int)(force.y * 100);
        key2.z = (int)(force.z * 100);

        //터치 위치 검색
        if (m_MacroCheckInfo.ContainsKey(key1))
        {
            //회전력 검색
            if (m_MacroCheckInfo[key1].ContainsKey(key2))
            {
                m_MacroCheckInfo[key1][key2].m_Count++;
            }
            else
            {
                MacroInfo info = new MacroInfo();
                info.m_Count = 1;
                info.m_MinForce = m_MinForce;

                m_MacroCheckInfo[key1].Add(key2, info);
            }
        }
        else
        {
            //회전력
            Dictionary<Vector3, MacroInfo> info = new Dictionary<Vector3, MacroInfo>();

            MacroInfo mInfo = new MacroInfo();
            mInfo.m_Count = 1;
            mInfo.m_MinForce = m_MinForce;

            info.Add(key2, mInfo);
            m_MacroCheckInfo.Add(key1, info);
        }

        //반복 플레이 체크
        if (m_MacroCheckInfo[key1][key2].m_Count >= m_MacroCheckCount)
        {
            AccountManager.Instance.IsMacroBallTraceChange = true;

            m_MacroPlayCount++;
        }

        if (AccountManager.Instance.IsMacroCheckOnOff)
        {
            if (AccountManager.Instance.IsMacroBallTraceChange)
            {
               
                //스트라이크일 경우 최소값 보정 체크
                if (m_MacroStrikeCheck)
                {
                    // Each strike raises this throw's minimum by 3.75, so the nudge grows with
                    // repeated strikes.
                    m_MacroCheckInfo[key1][key2].m_MinForce += 15.0f / 4.0f;
                }

                float forceMin = m_MacroCheckInfo[key1][key2].m_MinForce;
                float forceMax = forceMin + m_Range;
                // The first nudge is between 7.5 and 12.5, applied to the left or right at random.
                // The int Range(0, 2) gives only 0 or 1.
                float randomForce = UnityEngine.Random.Range(forceMin, forceMax);
                int randomDirection = UnityEngine.Random.Range(0, 2);

                if (randomDirection == 0)
                {
                    force.x -= randomForce;
                }
                else
                {
                    force.x += randomForce;
                }
            }
        }
    }


	IEnumerator ControlTimeWarningAudio()
	{
        float fRemainTime = 0;

        // 튜토리얼 턴 시간 보정
        if ( AccountManager.Instance.IsNewInstaller == true && AccountManager.Instance.ClearBeginnerTutorial == false )
        {
            // Waits 65% of the round limit before warning. With a 20-second limit the warning
            // starts at 13 seconds. New players still in the tutorial get the limit scaled by the
            // bonus rate.
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod * ShardConfigInfo.Instance.TutorialTurnTimeBonusRate * 0.65f;
            yield return new WaitForSeconds(fRemainTime);
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod * ShardConfigInfo.Instance.TutorialTurnTimeBonusRate - fRemainTime;
        } // end if
        else
        {
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod * 0.65f;
            yield return new WaitForSeconds(fRemainTime);
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod - fRemainTime;
        } // end else

        if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.MinigameRolltheBall)
		{
			AudioManager.Instance.PlayAudioClip(controlTimeWarningAudioClip, AudioType.Voice);
			AudioManager.Instance.PlayAudioClip(controlTimeTickingWarningAudioClip, true, AudioType.Effect);
		}

        // Stop uses this flag to end the looping tick.
        m_bIsTimeTicking = true;
    }
}
