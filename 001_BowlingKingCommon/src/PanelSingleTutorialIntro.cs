/*
 * Tutorial intro popup: Play shows it, plays the open sound and fills the stage description with
 * the tutorial's clear score; tapping the button closes it at once.
 */
using UnityEngine;

public class PanelSingleTutorialIntro : UIPopupPanel
{
	public UnityEngine.GameObject btnTap;
	public AudioClip openAudioClip;
	public UILabel m_LBStageDesc;
		
	void Awake()
	{
		UIEventListener.Get(btnTap).onClick = OnClickFunction;
	}

	public void Play()
	{
		this.gameObject.SetActive(true);
		AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);
		
		int nScore = ShardConfigInfo.Instance.TutorialChallengeClearScore;
		m_LBStageDesc.text	= Localization.Get ("PanelSingleIntro_StageDesc", nScore);
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnTap)
		{
			OutNow();
		}
	}
}
