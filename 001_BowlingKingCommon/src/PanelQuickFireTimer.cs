/*
 * Shows the quick-fire countdown. Init loads the stage time limit and resets the label. PlayGames
 * then runs a per-frame coroutine that recomputes the time left from server time until the game
 * stops playing, adding a warning animation and counting sounds in the last seconds.
 */
using UnityEngine;
using System.Collections;

public class PanelQuickFireTimer : MonoBehaviour 
{
	public AudioClip[] TimeAudioClip;
	public AudioClip TimeSignalAudioClip;
	
	public Animation m_AniWarning;
    public UILabel labelTimer;

    float m_fPlayLimitPeriod;

    Color OrgColor;
	int m_nOldIndex;

    void Awake()
    {
        OrgColor = labelTimer.color;
    }

    public void Init()
    {
        // The limit is multiplied by 0.001, so 60000 displays as 60.00.
        m_fPlayLimitPeriod = StageManager.Instance.CurrentStageInfo.timeLimit * 0.001f;
        labelTimer.text = m_fPlayLimitPeriod.ToString("00.00");
        labelTimer.color = OrgColor;
        m_nOldIndex = -1;
    }

	public void PlayGames()
    { 
		gameObject.SetActive(true);
        StartCoroutine(GameTimer());
    }
	
	void OnDisable()
    {
        // Disabling stops the countdown coroutine; PlayGames must be called again to restart it.
        StopAllCoroutines();
    }

    IEnumerator GameTimer()
    {
		bool  bWarning = true;

        while (BowlingGameSystem.Instance.IsPlaying)
        {
            yield return null;

            // Remaining time is recomputed from server time each frame rather than counted down
            // locally, and is clamped at zero.
            float fNow = m_fPlayLimitPeriod - (float)(BKNetwork.Instance.ServerTime - BowlingGameSystem.Instance.dtQuickfireStartTime).TotalSeconds;

            if (fNow < 0f)
                fNow = 0f;

            labelTimer.text = fNow.ToString("00.00");
			
			if (fNow < 11)
			{
				if(bWarning)
				{
					bWarning = false;
					m_AniWarning.Stop();
					m_AniWarning.Play();
				}
				
				// Example: 9.4 s left gives index 8. Each index plays its sound once and only
				// indices 0 to 9 play, which covers just under 11 s down to 1 s.
				int clipIndex = (int)fNow - 1;
				if (m_nOldIndex != clipIndex && 9 >= clipIndex && 0 <= clipIndex)
				{
					AudioManager.Instance.PlayAudioClip(TimeAudioClip[clipIndex],AudioType.Effect);
					AudioManager.Instance.PlayAudioClip(TimeSignalAudioClip,AudioType.Effect);
					m_nOldIndex = clipIndex;
				}
			}
        }

        m_fPlayLimitPeriod = 0f;
        labelTimer.text = m_fPlayLimitPeriod.ToString("00.00");
    }

}
