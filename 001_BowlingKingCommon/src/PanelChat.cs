/*
 * Shows a localized chat bubble with a sound; Update hides it once TimeHelper.time passes the stop
 * time set by Play.
 */
using UnityEngine;

public class PanelChat : MonoBehaviourObject {
	public UILabel labelChat;
	public AudioClip audioClip;
	float m_stopTime;

	void Update()
	{
		if(TimeHelper.time > m_stopTime)
		{
			Stop();
		}
	}

	public void Play(string chat, float durationTime)
	{
		SetActive(true);
		labelChat.text = Localization.Get(chat);
		m_stopTime = TimeHelper.time + durationTime;
		AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
	}

	public void Stop()
	{
		SetActive(false);
	}
}
