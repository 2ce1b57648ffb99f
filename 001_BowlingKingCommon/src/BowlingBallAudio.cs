/*
 * Chooses and controls the bowling ball's sound effects from its trigger contacts and per-frame
 * motion, with a separate path for the MinigameRolltheBall mode. Update records the ball's last
 * position and per-frame displacement, which PlayPinAudio later uses to aim a ray and estimate
 * speed, and it stops or re-pitches the rolling loop as the ball slows. OnTriggerEnter and
 * OnTriggerExit react to collider tags: "bottom" starts the rolling sounds and arms pin-fall
 * audio, "pinarea" picks a pin crash clip and later disarms it, and hurdle tags map obstacle types
 * to clips. All playback goes through AudioManager, which is also queried to avoid restarting
 * clips that are already playing.
 */
using UnityEngine;
using System;

public class BowlingBallAudio : MonoBehaviourObject
{
    /// <summary>
    /// One candidate pin crash sound; PlayPinAudio plays every entry whose inclusive pin count and
    /// speed ranges both contain the measured values.
    /// </summary>
    [Serializable]
    public class PinAudioClip
    {
        public AudioClip audioClip;
        public int minPinCount;
        public int maxPinCount;
        public float minSpeed;
        public float maxSpeed = 1000.0f;
        public bool isGoodAudio = false; // "Nice Pin~" 과 같은 추임새를 넣을 audio인지
    }
    /// <summary>
    /// 볼 소리
    /// </summary>
    public AudioClip ballAudioClip;
    /// <summary>
    /// BowlingRush 볼 소리
    /// </summary>
    public AudioClip BowlingRushBallAudioClip;
    /// <summary>
    /// BowlingRush 볼 초반 던질때 소리
    /// </summary>
    public AudioClip BowlingRushBallThrowAudioClip;

    /// <summary>
    /// 볼 떨어지는 소리
    /// </summary>
    public AudioClip dropAudioClip;
    /// <summary>
    /// 볼 주변 소리
    /// </summary>
    public AudioClip ballAmbienceAudioClip;
    /// <summary>
    /// 핀 관련 소리
    /// </summary>
    public PinAudioClip[] pinAudioClips;
    /// <summary>
    /// pin이 쓰러진 후 Good~ 과 같은 혼자 떠드는 소리
    /// </summary>
    public AudioClip[] pinGoodAudioClips;
    /// <summary>
    /// 볼 거터 소리
    /// </summary>
    public AudioClip gutterAudioClip;
    /// <summary>
    /// 못 맞췄을 떼 핀 떨어지지 않는 소리
    /// </summary>
    public AudioClip noPinAudioClip;

    public AudioClip hurdleJumpAudioClip;
    public AudioClip hurdleTriangleAudioClip;
    public AudioClip hurdleCylinderAudioClip;
    public AudioClip hurdleHammerAudioClip;
    public AudioClip hurdleMetalDoorAudioClip;
    public AudioClip hurdleJump2AudioClip;
    public AudioClip hurdleDiamodAudioClip;
    public AudioClip hurdleHitRockAudioClip;

    public AudioClip[] hurdleBowlingRushPinAudioClip;

    public BowlingBall bowlingBall;

    /// <summary>
    /// pinarea와 충돌시 공과 핀 사이의 Ray 거리
    /// </summary>
    public const float pinSphearDistance = 10.0f;
    /// <summary>
    /// pinarea와 충돌시 공과 핀 사이의 Ray 반지름
    /// </summary>
    public const float pinSphearRadius = 0.3f;
    /// <summary>
    /// 핀 추임새 효과음 재생 확률
    /// </summary>
    public float goodAudioPercent = 1f;

    /// <summary>
    /// 마지막 포지션
    /// </summary>
    private Vector3 m_lastPosition;
    /// <summary>
    /// 방향
    /// </summary>
    private Vector3 m_lastDirection;

    /// <summary>
    /// 핀 관련 사운드 재생 여부
    /// </summary>
    private bool m_PinFallAudio;


    /// <summary>
    /// Last lane speed ratio read from the lane controller; the looping roll sound plays at pitch 1
    /// + ratio, so a ratio of 0.3 gives pitch 1.3.
    /// </summary>
    private float m_bowlingRushRollspeedRatio;

    /// <summary>
    /// Source of the looping roll sound, looked up right after it starts so Update can change its
    /// pitch while it plays.
    /// </summary>
    private AudioSource m_BowlingRushAudio;

    /// <summary>
    /// Volume for most clips here; the hurdle switch in OnTriggerEnter uses its own volume instead.
    /// </summary>
    public float fVolume = 1.0f;

    /// <summary>
    /// BowlingRushLaneController
    /// </summary>
    public MinigameRolltheBallLaneController BowlingRushLaneController
    {
        get
        {
            return PrefabManager.Instance.minigameRolltheBallLaneController;
        }
    }

    private void Update()
    {
        if ( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
        {
            // Stops the loop once the ball has stopped, or when the ball moves along -z slower
            // than 1.5 (or moves toward +z); a z velocity of exactly zero is excluded from the
            // speed test.
            if ((bowlingBall != null && bowlingBall.IsBallStop) || (AudioManager.Instance.IsPlaying(BowlingRushBallAudioClip) && _rigidbody.velocity.z != 0 && -_rigidbody.velocity.z < 1.5f))
            {
                AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
            }

            // BowlingRush 볼링장에서 던져지지 않았을때는 사운드가 들리지 않았음 예외 처리 추가.
            if (AudioManager.Instance.IsPlaying(BowlingRushBallAudioClip) && bowlingBall != null && !bowlingBall.IsRoll)
            {
                AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
            }
            // 속도 관련 처리
            else if (m_BowlingRushAudio != null && m_BowlingRushAudio.isPlaying)
            {
                // Pitch is only rewritten when the ratio changes, keeping the cached ratio and the
                // source's pitch in step.
                float BowlingRushBallRollSpeedRatio = BowlingRushLaneController.GetBallSoundRatio;
                if (m_bowlingRushRollspeedRatio != BowlingRushBallRollSpeedRatio)
                {
                    m_bowlingRushRollspeedRatio = BowlingRushBallRollSpeedRatio;
                    m_BowlingRushAudio.pitch = 1f + m_bowlingRushRollspeedRatio; // pitch 피치 , speed 1f를 때리면 가만 있는거
                }
            }
        }
        else
        {
            if ((bowlingBall != null && bowlingBall.IsBallStop) || (AudioManager.Instance.IsPlaying(ballAudioClip) && _rigidbody.velocity.z != 0 && -_rigidbody.velocity.z < 1.5f))
            {
                AudioManager.Instance.StopAudioClip(ballAudioClip);
            }
        }

        // Displacement since the previous frame, taken before the position is overwritten; it is
        // not normalized, so PlayPinAudio uses it both as the ray direction and to derive speed.
        m_lastDirection = (_position - m_lastPosition);
        m_lastPosition = _position;
    }

	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("bottom"))
		{
            if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
            {
                // Starts the loop only while the ball is rolling and the loop is not already
                // playing, so repeated bottom contacts do not stack copies.
                if (bowlingBall != null && bowlingBall.IsRoll == true && !AudioManager.Instance.IsPlaying(BowlingRushBallAudioClip))
                {
                    float BowlingRushBallRollSpeedRatio = BowlingRushLaneController.GetBallSoundRatio;
                    if (m_bowlingRushRollspeedRatio != BowlingRushBallRollSpeedRatio)
                    {
                        m_bowlingRushRollspeedRatio = BowlingRushBallRollSpeedRatio;
                    }
                    // The roll clip loops, with pitch taken from the ratio just read.
                    AudioManager.Instance.PlayAudioClip(BowlingRushBallAudioClip, true, AudioType.Effect, fVolume, 1f + m_bowlingRushRollspeedRatio);
                    AudioManager.Instance.FindAudioSource(BowlingRushBallAudioClip, out m_BowlingRushAudio);

                    AudioManager.Instance.PlayAudioClip(BowlingRushBallThrowAudioClip, fVolume, AudioType.Effect);
                }
            }
            else
            {
                AudioManager.Instance.PlayAudioClip(ballAudioClip, fVolume, AudioType.Effect);
                AudioManager.Instance.PlayAudioClip(dropAudioClip, fVolume, AudioType.Effect);
                AudioManager.Instance.PlayAudioClip(ballAmbienceAudioClip, fVolume, AudioType.Effect);
            }

            // Set on any bottom contact in every mode; PinFallAudio plays nothing until this is
            // set, and leaving the pin area clears it.
            m_PinFallAudio = true;
		}

        // BowlingRush용 특수 오브젝트 작동 시 일어나는 사운드.
        if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall )
        {
            // Jump-type triggers cut the rolling loop so the jump sound is heard on its own;
            // PlayBowlingRushBallAudio can restart it.
            if (other.CompareTag("addforcezone"))
            {
                AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
                AudioManager.Instance.PlayAudioClip(hurdleJumpAudioClip, false, AudioType.Effect, fVolume);
            }

            if (other.CompareTag("jump"))
            {
                AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
                AudioManager.Instance.PlayAudioClip(hurdleJumpAudioClip, false, AudioType.Effect, fVolume);
            }
        }

        // ==============================================
        // 게임 모드별 픽스 된 사운드.

        if ( other.CompareTag("pinarea") )
		{
			PlayPinAudio();
		}
		else if ( other.CompareTag("pin") )
		{
            if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall )
            {
                // Integer Random.Range excludes the upper bound, giving indexes 0 to 4, so
                // hurdleBowlingRushPinAudioClip must hold at least five clips.
                int nRandomNum = UnityEngine.Random.Range(0, 5);
                AudioManager.Instance.PlayAudioClip(hurdleBowlingRushPinAudioClip[nRandomNum], false, AudioType.Effect, fVolume, 1.0f);
            } // end if
            else
            {
                PinFallAudio();
            }
        }
		if (other.CompareTag("gutter"))
		{
			AudioManager.Instance.PlayAudioClip(gutterAudioClip, fVolume, AudioType.Effect);
		}
        if (other.CompareTag("hurdle"))
        {
            // The hurdle component may sit on a parent of the collider that was hit, so the search
            // walks up the hierarchy.
            var hurdle = Utility.FindInParents<HurdleBase>(other.gameObject);
            // Default volume of 1 for every hurdle type except Diamond, which is set to 0.2; this
            // value does not include fVolume.
            float vol = 1;

            if (hurdle != null)
            {
                AudioClip clip = null;
                switch (hurdle.hurdleType)
                {
                    case CommonDefine.HurdleType.Jump:
                        clip = hurdleJumpAudioClip;
                        break;
                    case CommonDefine.HurdleType.Triangle:
                        clip = hurdleTriangleAudioClip;
                        break;
                    case CommonDefine.HurdleType.Cylinder:
                        // Cylinder, Hammer and MetalDoor hits in the rush mode also silence the
                        // rolling loop.
                        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
                        {
                            AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
                        }
                        clip = hurdleCylinderAudioClip;
                        break;
                    case CommonDefine.HurdleType.Hammer:
                        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
                        {
                            AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
                        }
                        clip = hurdleHammerAudioClip;
                        break;
                    case CommonDefine.HurdleType.MetalDoor:
                        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameRolltheBall)
                        {
                            AudioManager.Instance.StopAudioClip(BowlingRushBallAudioClip);
                        }
                        clip = hurdleMetalDoorAudioClip;
                        break;
                    case CommonDefine.HurdleType.Jump2:
                        clip = hurdleJump2AudioClip;
                        break;
                    case CommonDefine.HurdleType.Diamond:
                        clip = hurdleDiamodAudioClip;
                        vol = 0.2f;
                        break;
                    case CommonDefine.HurdleType.Rock:
                        clip = hurdleHitRockAudioClip;
                        break;
                    case CommonDefine.HurdleType.TriangleRock:
                        clip = hurdleHitRockAudioClip;
                        break;
                }

				// Played once, not looped, at normal pitch.
				AudioManager.Instance.PlayAudioClip(clip, false, AudioType.Effect, vol, 1f);
            }
        }

        if (other.CompareTag("NewHurdle"))
        {
            OnTriggerNewHurdle(other);
        }
    }

    private void OnTriggerNewHurdle(Collider other)
    {
        // A NewHurdleBase on the hit object itself plays its own collision audio; only when it is
        // absent are parents searched and shared clips used.
        NewHurdleBase newHurdle = other.gameObject.GetComponent<NewHurdleBase>();

        if (newHurdle != null)
        {
            switch (newHurdle.EffectType)
            {
                case CommonDefine.eNewHurdleEffectType.Cat:
                    newHurdle.CollisonAudioPlayAll(true);
                    break;
                case CommonDefine.eNewHurdleEffectType.OilHall:
                case CommonDefine.eNewHurdleEffectType.MayonnaiseHall:
                case CommonDefine.eNewHurdleEffectType.IceHall:
                case CommonDefine.eNewHurdleEffectType.TiltReverse:
                case CommonDefine.eNewHurdleEffectType.Banana:
                case CommonDefine.eNewHurdleEffectType.TarHall:
                    // These ground-effect hurdles play their first collision sound; other effect
                    // types with the component directly on the collider play nothing here.
                    newHurdle.CollisonAudioPlay(0, false);
                    break;
            }
        }
        else
        {
            newHurdle = Utility.FindInParents<NewHurdleBase>(other.gameObject);

            if (newHurdle != null)
            {
                AudioClip clip = null;

                switch (newHurdle.EffectType)
                {
                    case CommonDefine.eNewHurdleEffectType.TwinDoor:
                        clip = hurdleCylinderAudioClip;
                        break;
                    case CommonDefine.eNewHurdleEffectType.Magnet:
                    case CommonDefine.eNewHurdleEffectType.CloseWall:
                        clip = hurdleMetalDoorAudioClip;
                        break;                    
                    case CommonDefine.eNewHurdleEffectType.Cymbals:
                    case CommonDefine.eNewHurdleEffectType.Fan:
                    case CommonDefine.eNewHurdleEffectType.Coke:
                        clip = hurdleHammerAudioClip;
                        break;
                    // Effect types without a mapped clip leave the method without playing
                    // anything.
                    default:
                        return;
                }
                // Skips a clip already playing so repeated contacts with moving hurdle parts do
                // not pile up.
                if (!AudioManager.Instance.IsPlaying(clip))
                    AudioManager.Instance.PlayAudioClip(clip, fVolume, AudioType.Effect);
            }
        }
    }

    private void OnTriggerExit(Collider other)
	{
        if (other.CompareTag("bottom"))
        {
            // Outside the rush mode, leaving the lane floor ends the roll sound; in the rush mode
            // Update handles stopping.
            if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.MinigameRolltheBall)
            {
                AudioManager.Instance.StopAudioClip(ballAudioClip);
            }
        }

        if (other.CompareTag("pinarea"))
		{
			m_PinFallAudio = false;

            // Leaving the pin area without any pin contact recorded on the ball plays the
            // missed-pins sound.
            if(bowlingBall != null && !bowlingBall.IsCollisionPin)
            {
                AudioManager.Instance.PlayAudioClip(noPinAudioClip, fVolume, AudioType.Effect);
            }
		}
	}

    /// <summary>
    /// Restarts the rush roll loop with the last cached ratio, for example after a jump trigger
    /// stopped it; the playing check prevents a second loop.
    /// </summary>
    public void PlayBowlingRushBallAudio()
    {
        if ( !AudioManager.Instance.IsPlaying(BowlingRushBallAudioClip) )
        {
            AudioManager.Instance.PlayAudioClip(BowlingRushBallAudioClip, true, AudioType.Effect, fVolume, 1f + m_bowlingRushRollspeedRatio);
            AudioManager.Instance.FindAudioSource(BowlingRushBallAudioClip, out m_BowlingRushAudio);
        }
    }

    private void PlayPinAudio()
	{
		// While any pin crash clip is still playing, no new one is chosen, so quick repeated
		// pinarea entries yield one crash.
		foreach (var item in pinAudioClips)
		{
			if (AudioManager.Instance.IsPlaying(item.audioClip))
			{
				return;
			}
		}

		// The ray starts at last frame's position, lowered or raised to the ball's radius height
		// when a BowlingBall is linked.
		Vector3 castingPosition = m_lastPosition;
		if (bowlingBall != null)
		{
            castingPosition.y = bowlingBall.m_BallRadius;
		}

        // Casts along last frame's motion with no distance limit and counts every pinaudioarea
        // collider in its path, giving an estimate of how many pins lie ahead.
        RaycastHit[] hits = Physics.RaycastAll(castingPosition, m_lastDirection);
		int count = 0;
		foreach (var item in hits)
		{
			if (item.collider.CompareTag("pinaudioarea"))
			{
				++count;
			}
		}

        // Speed is displacement length over the frame time: a 0.2 unit step over 0.02 seconds
        // gives 10.
        float speed = Vector3.Distance(m_lastDirection, Vector3.zero) / TimeHelper.updateDeltaTime;

        // No pinaudioarea hit means no crash sound, regardless of speed.
        if (count == 0)
        {
            return;
        }

        // Every matching entry plays, so overlapping ranges produce several clips at once.
        foreach (var item in pinAudioClips)
		{
			if (item.minPinCount <= count && count <= item.maxPinCount && item.minSpeed <= speed && speed <= item.maxSpeed)
			{
                AudioManager.Instance.PlayAudioClip(item.audioClip, fVolume, AudioType.Effect);
                // With goodAudioPercent at 1 the random roll in 0..1 always passes, so every
                // matching "good" entry also plays one random remark clip.
                if (item.isGoodAudio && UnityEngine.Random.Range(0.0f, 1.0f) <= goodAudioPercent)
                    AudioManager.Instance.PlayAudioClip(pinGoodAudioClips[UnityEngine.Random.Range(0, pinGoodAudioClips.Length)], fVolume, AudioType.Effect);
            }
        }
    }

	private void PinFallAudio()
    {
        // Pin-fall sound only between a bottom contact and leaving the pin area.
        if (!m_PinFallAudio)
            return;
        // Played only when GameManager reports new obstacle objects for this game.
        if (!GameManager.Instance.IsNewObstacle()) // 기물 핀 falling sound 추가
            return;
        // Uses the first pin clip entry; an empty or null array plays nothing.
        if(pinAudioClips != null && pinAudioClips.Length > 0)
            AudioManager.Instance.PlayAudioClip(pinAudioClips[0].audioClip, fVolume, AudioType.Effect);
	}
}
