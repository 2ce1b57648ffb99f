using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays every sound of the game from AudioSources on its own GameObject: one source for the
/// out-game music, one for the in-game music, and a pool for effects and voices that grows as
/// needed. OptionManager switches each group on and off.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private class AudioSourceInfo
	{
		public AudioSource	source;
		public AudioType	type;
	}

	private AudioSource				m_outgameBGM;
	private AudioSource				m_ingameBGM;
	private List<AudioSourceInfo>	m_listAudioSource = new List<AudioSourceInfo>();

	private bool m_isOutgameBGMOn	= true;
	private bool m_isIngameBGMOn	= true;
	private bool m_isEffectOn		= true;
	private bool m_isVoiceOn		= true;

	private static AudioManager s_instance;

	public static AudioManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = Utility.EditmodeCreateGameObject<AudioManager>("AudioManager");
			}
			return s_instance;
		}
	}

	private void Awake()
	{
		s_instance = this;

		m_outgameBGM = gameObject.AddComponent<AudioSource>();
		m_outgameBGM.loop = true;
		m_ingameBGM = gameObject.AddComponent<AudioSource>();
		m_ingameBGM.loop = true;
	}

	/// <summary>
	/// Stops every effect and voice; the music keeps playing.
	/// </summary>
	public void Initialize()
	{
		foreach (AudioSourceInfo info in m_listAudioSource)
		{
			info.source.Stop();
			info.source.clip = null;
		}
	}

	#region Effect / Voice
	public void PlayAudioClip(AudioClip clip, AudioType type = AudioType.Effect)
	{
		PlayAudioClip(clip, false, type, 1f, 1f);
	}

	public void PlayAudioClip(AudioClip clip, float volume, AudioType type)
	{
		PlayAudioClip(clip, false, type, volume, 1f);
	}

	/// <summary>
	/// Nothing plays for a null clip or while the clip's group is off. A free source is reused,
	/// otherwise a new one is added.
	/// </summary>
	public void PlayAudioClip(AudioClip clip, bool loop, AudioType type, float volume = 1f, float pitch = 1f)
	{
		if (clip == null || IsOn(type) == false)
			return;

		AudioSourceInfo info = null;
		foreach (AudioSourceInfo item in m_listAudioSource)
		{
			if (item.source.isPlaying == false)
			{
				info = item;
				break;
			}
		}
		if (info == null)
		{
			info = new AudioSourceInfo();
			info.source = gameObject.AddComponent<AudioSource>();
			m_listAudioSource.Add(info);
		}

		info.type = type;
		info.source.clip = clip;
		info.source.loop = loop;
		info.source.volume = volume;
		info.source.pitch = pitch;
		info.source.Play();
	}

	public void StopAudioClip(AudioClip clip)
	{
		foreach (AudioSource source in FindSources(clip))
		{
			source.Stop();
		}
	}

	/// <summary>
	/// Gives the first source that holds the clip, or null.
	/// </summary>
	public void FindAudioSource(AudioClip clip, out AudioSource audioSource)
	{
		audioSource = null;
		foreach (AudioSource source in FindSources(clip))
		{
			audioSource = source;
			break;
		}
	}

	/// <summary>
	/// Music sources count too, so this also tells whether a music clip is on.
	/// </summary>
	public bool IsPlaying(AudioClip clip)
	{
		foreach (AudioSource source in FindSources(clip))
		{
			if (source.isPlaying)
				return true;
		}
		return false;
	}

	public float GetVolume(AudioClip clip)
	{
		foreach (AudioSource source in FindSources(clip))
		{
			return source.volume;
		}
		return 0f;
	}

	public void SetVolume(AudioClip clip, float volume)
	{
		foreach (AudioSource source in FindSources(clip))
		{
			source.volume = volume;
		}
	}
	#endregion

	#region BGM
	/// <summary>
	/// Replaces the out-game music. It starts only while out-game music is on; the clip is kept
	/// either way so switching the option on plays it.
	/// </summary>
	public void PlayOutgameBGMClip(AudioClip clip, bool immediate)
	{
		PlayBGM(m_outgameBGM, clip, m_isOutgameBGMOn);
	}

	public void StopOutgameBGM()
	{
		m_outgameBGM.Stop();
	}

	public void PlayIngameBGMClip(AudioClip clip, bool immediate)
	{
		PlayBGM(m_ingameBGM, clip, m_isIngameBGMOn);
	}

	public void StopIngameBGM()
	{
		m_ingameBGM.Stop();
	}

	public void PauseIngameBGM()
	{
		m_ingameBGM.Pause();
	}

	public void ResumeIngameBGM()
	{
		if (m_isIngameBGMOn && m_ingameBGM.clip != null)
			m_ingameBGM.UnPause();
	}

	private void PlayBGM(AudioSource source, AudioClip clip, bool isOn)
	{
		source.Stop();
		source.clip = clip;
		source.volume = 1f;
		if (clip != null && isOn)
			source.Play();
	}
	#endregion

	#region Option
	public void OutgameBGMOnOff(bool isOn)
	{
		m_isOutgameBGMOn = isOn;
		SetBGMOnOff(m_outgameBGM, isOn);
	}

	public void IngameBGMOnOff(bool isOn)
	{
		m_isIngameBGMOn = isOn;
		SetBGMOnOff(m_ingameBGM, isOn);
	}

	public void EffectOnOff(bool isOn)
	{
		m_isEffectOn = isOn;
		StopGroup(AudioType.Effect, isOn);
	}

	public void VoiceOnOff(bool isOn)
	{
		m_isVoiceOn = isOn;
		StopGroup(AudioType.Voice, isOn);
	}

	private void SetBGMOnOff(AudioSource source, bool isOn)
	{
		if (isOn == false)
			source.Stop();
		else if (source.clip != null && source.isPlaying == false)
			source.Play();
	}

	private void StopGroup(AudioType type, bool isOn)
	{
		if (isOn)
			return;
		foreach (AudioSourceInfo info in m_listAudioSource)
		{
			if (info.type == type)
				info.source.Stop();
		}
	}

	private bool IsOn(AudioType type)
	{
		return type == AudioType.Voice ? m_isVoiceOn : m_isEffectOn;
	}
	#endregion

	private IEnumerable<AudioSource> FindSources(AudioClip clip)
	{
		if (clip == null)
			yield break;
		if (m_outgameBGM != null && m_outgameBGM.clip == clip)
			yield return m_outgameBGM;
		if (m_ingameBGM != null && m_ingameBGM.clip == clip)
			yield return m_ingameBGM;
		foreach (AudioSourceInfo info in m_listAudioSource)
		{
			if (info.source.clip == clip)
				yield return info.source;
		}
	}
}
