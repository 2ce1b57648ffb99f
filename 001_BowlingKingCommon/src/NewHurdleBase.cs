/*
 * Drives one obstacle object: its model, effect object, looped or one-shot animation, background
 * audio clip and collision sounds. SetData binds a NewHurdleInfo and a position ID, picks the
 * animation state by index, starts the background clip and registers the obstacle with
 * HurdleManager. Until SetData has run, the effect getters return 0. InitHurdle returns the object
 * to its starting state, and the collision methods play each sound once until InitAudio clears the
 * flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewHurdleBase : MonoBehaviourObject
{
	public Transform m_RootTrans;

	public CommonDefine.eNewHurdleEffectType EffectType;
	public Animation m_Animation;
	public GameObject m_ModelObject;
	public GameObject m_EffectObject;

	public float m_EffectPlayTime;

	public AudioClip m_BgmAudio;
	public List<AudioClip> m_CollisonAudio = new List<AudioClip>();
	/// <summary>
	/// Holds one played-flag per collision clip, sized in Awake to match m_CollisonAudio; clips
	/// added after Awake have no flag and are played without the once-only check.
	/// </summary>
	private List<bool> m_isCollisionAudio = new List<bool>() ;

	private int m_PosID;
	private bool m_isPlayBGM;

	private NewHurdleInfo m_HurdleInfo;
	private AnimationState m_SelectAnimationState;
	private Collider[] m_TriggerCollider;

	void Awake ()
	{
		// Caches every collider on this object so that SetVisibleModel can switch collision off
		// while the model is hidden.
		m_TriggerCollider = _gameObject.GetComponents<Collider>();

		if(m_CollisonAudio.Count > 0)
		{
			m_isCollisionAudio.Clear();
			for(int i = 0 ; i < m_CollisonAudio.Count ;i++)
			{
				m_isCollisionAudio.Add(false);
			}
		}
	}

	void OnDisable ()
	{
		if(null != AudioManager.Instance && null != m_BgmAudio)
		{
			AudioManager.Instance.StopAudioClip(m_BgmAudio);
		}
	}

	public int GetHurdleInfoPosID ()
	{
		return m_PosID;
	}

	public NewHurdleInfo GetHurdleInfo ()
	{
		return m_HurdleInfo;
	}

	public float GetEffectValue (int index)
	{
		if(null == m_HurdleInfo) return 0f;
		// A missing info or an out-of-range index returns 0 instead of throwing. GetEffectTime
		// follows the same rule, so a 0 delay there shows the effect at once.
		if(index < 0 || index >= m_HurdleInfo.EffectValue.Length) return 0f;

		return m_HurdleInfo.EffectValue[index];
	}

	public float GetEffectTime (int index)
	{
		if(null == m_HurdleInfo) return 0f;
		if(index < 0 || index >= m_HurdleInfo.EffectTime.Length) return 0f;

		return m_HurdleInfo.EffectTime[index];
	}

	public void SetData (int posID, NewHurdleInfo info)
	{
		if(null == info) return;

		m_PosID = posID;
		m_HurdleInfo = info;

		EffectType = (CommonDefine.eNewHurdleEffectType)info.EffectType;

		if(null != m_Animation)
		{
			int animation_index = 0;
			// Counts non-null states in the Animation component's order and selects the one at
			// AniIndex. If the index is past the end, no state is selected and the play calls
			// below are skipped.
			foreach(AnimationState animation in m_Animation)
			{
				if(null == animation) continue;

				if(animation_index == info.AniIndex)
				{
					m_SelectAnimationState = animation;
					break;
				}

				animation_index ++;
			}

			// An AniLoop above 0 sets the clip to loop, plays it and hands its state to
			// HurdleManager. Otherwise the clip is stopped and only runs later through
			// PlayAnimation.
			if(info.AniLoop > 0)
			{
				m_Animation.playAutomatically = true;

				if(null != m_SelectAnimationState)
				{
					m_SelectAnimationState.wrapMode = WrapMode.Loop;
				
					// 애니메이션을 플레이한다.
					m_Animation.Play( m_SelectAnimationState.name );
					
					// 플레이된 애니메이션을 매니져에 연결시킨다.
					HurdleManager.Instance.AddHurdleLoopAnimation( m_SelectAnimationState);
				}
			}
			else
			{
				if(null != m_SelectAnimationState)
				{
					m_SelectAnimationState.wrapMode = WrapMode.Default;
				}

				m_Animation.playAutomatically = false;
				m_Animation.Stop();
			}

		}

		PlayBGM();

		if(null != m_RootTrans)
		{
			m_RootTrans.localScale = new Vector3(info.ObjScale, info.ObjScale, info.ObjScale);
		}

		HurdleManager.Instance.AddNewHurdleBase( m_PosID, this);
	}

	public void SetVisibleModel (bool visible)
	{
		// Does nothing on an inactive object or when the model already has the requested
		// visibility, so repeated calls do not restart the background clip.
		if(false == _gameObject.activeSelf) return;
		if(null == m_ModelObject) return;

		if(m_ModelObject.activeSelf == visible) return;

		if(null != m_TriggerCollider && m_TriggerCollider.Length > 0)
		{
			for(int i = 0 ; i < m_TriggerCollider.Length ; i++)
			{
				if(null == m_TriggerCollider[i]) continue;

				m_TriggerCollider[i].enabled = visible;
			}
		}

		m_ModelObject.SetActive( visible );

		if(visible)
		{
			PlayBGM();
		}
		else
		{
			StopBGM();
		}
	}

	public void SetVisibleEffect (bool visible, int effecttime_index)
	{
		float effect_time = GetEffectTime( effecttime_index );

		StartCoroutine(EffectVisibleCoroutine(effect_time, visible));
	}

	private IEnumerator EffectVisibleCoroutine (float time, bool visible)
	{
		// The delay comes from the info's EffectTime entry. After showing, the effect hides again
		// once m_EffectPlayTime has passed: with 0.5 and 2, it waits 0.5 s, shows, waits 2 s, then
		// hides.
		if(false == _gameObject.activeSelf) yield break;
		if(null == m_EffectObject) yield break;

		if(time > 0f)
		{
			yield return new WaitForSeconds( time );
		}

		m_EffectObject.SetActive( visible );

		if(visible && m_EffectPlayTime > 0f)
		{
			yield return new WaitForSeconds( m_EffectPlayTime );
			m_EffectObject.SetActive( false );
		}
	}

	// 애니메이션 플레이 시키기
	public void PlayAnimation ()
	{
		if(null == m_Animation || null == m_SelectAnimationState) return;

		m_SelectAnimationState.time = 0f;
		m_Animation.Stop( m_SelectAnimationState.name );
		m_Animation.Play( m_SelectAnimationState.name );
	}

	public void StopAnimation (float ani_time = -1f)
	{
		if(null == m_Animation || null == m_SelectAnimationState) return;

		// A negative time, which is the default, holds the clip's current time. All clips are
		// stopped and the selected clip is sampled at that time, freezing that pose on the object.
		if(ani_time < 0f)
		{
			ani_time = m_SelectAnimationState.time;
		}

		m_Animation.Stop();
		m_SelectAnimationState.clip.SampleAnimation( m_Animation.gameObject, ani_time);
	}

	// 장애물 초기화
	public void InitHurdle ()
	{
		if(null != m_Animation && null != m_SelectAnimationState)
		{
			// Looping clips are kept running, while non-looping ones are rewound and sampled at
			// time 0 so that the model shows its first pose.
			if(m_SelectAnimationState.wrapMode == WrapMode.Loop)
			{
				if(false == m_Animation.isPlaying)
				{
					m_Animation.Play( m_SelectAnimationState.name );
				}
			}
			else
			{
				m_SelectAnimationState.time = 0f;
				m_Animation.Stop( m_SelectAnimationState.name );
				m_SelectAnimationState.clip.SampleAnimation( m_Animation.gameObject, 0f);
			}
		}

		SetVisibleModel(true);

		if(null != m_EffectObject)
		{
			m_EffectObject.SetActive(false);
		}

		InitAudio();
	}

	public void InitAudio ()
	{

		for(int i = 0 ; i < m_isCollisionAudio.Count ; i++)
		{
			m_isCollisionAudio[i] = false;
		}

		// Restarts the background clip only if a collision or a hide stopped it.
		if(false == m_isPlayBGM)
		{
			PlayBGM();
		}
	}

	// 충돌시 사운드 플레이 :: 중복보다는 모두 플레이
	public void CollisonAudioPlayAll (bool bgm_off)
	{
		if(null == m_CollisonAudio) return;

		for(int i = 0 ; i < m_CollisonAudio.Count ; i++)
		{
			// A set flag means this clip has already played since the last InitAudio, so it is
			// skipped.
			if(i < m_isCollisionAudio.Count)
			{
				if(m_isCollisionAudio[i]) continue;
				
				m_isCollisionAudio[i] = true;
			}		

			// A clip that is already sounding is not started a second time.
			if(AudioManager.Instance.IsPlaying( m_CollisonAudio[i] ) == false)
			{
				AudioManager.Instance.PlayAudioClip( m_CollisonAudio[i], AudioType.Effect );
			}
		}

		if(bgm_off)
		{
			StopBGM();
		}
	}

	public void CollisonAudioPlay (int index = 0, bool bgm_off = false)
	{
		if(index >= m_CollisonAudio.Count || index < 0) return;
		if(null == m_CollisonAudio[index]) return;

		if(index >= 0 && index < m_isCollisionAudio.Count)
		{
			if(m_isCollisionAudio[index] == false)
			{
				m_isCollisionAudio[index] = true;
			}
			else
			{
				return;
			}
		}

		if(AudioManager.Instance.IsPlaying(m_CollisonAudio[index]) == false)
		{
			AudioManager.Instance.PlayAudioClip(m_CollisonAudio[index], AudioType.Effect);
		}

		if(bgm_off)
		{
			StopBGM();
		}
	}

	// 사운드 stop
	private void StopBGM ()
	{
		m_isPlayBGM = false;

		if(null != m_BgmAudio)
		{
			AudioManager.Instance.StopAudioClip(m_BgmAudio);
		}
	}

	private void PlayBGM ()
	{
		m_isPlayBGM = true;

		if(null != m_BgmAudio)
		{
			// The clip is stopped before it is played again, so a call made while it is already
			// sounding restarts it.
			AudioManager.Instance.StopAudioClip(m_BgmAudio);
			AudioManager.Instance.PlayAudioClip(m_BgmAudio, true, AudioType.Effect);
		}
	}
}
