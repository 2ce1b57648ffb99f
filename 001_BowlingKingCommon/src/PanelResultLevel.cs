/*
 * Shows the experience gained after a game. Play fills in the gained-exp label and the previous
 * and next level numbers, shows the chip, cash and ticket reward objects whose reward for the next
 * level is above zero, then starts GaugeAnim. GaugeAnim redraws the gauge every frame from
 * GetCurrentGauge, timed by TimeHelper.time against the start time Play stores. It starts the loop
 * sound once the delay has passed and plays the finishing clips at the end. Disabling the object
 * stops the animation.
 */
using UnityEngine;
using System.Collections;

public class PanelResultLevel : MonoBehaviour
{
	public UILabel 		labelAddExp = null;

	public UISprite		spriteExpGauge = null;
	public UILabel		labelLevel = null;
	public UILabel		labelNextLevel = null;

	public GameObject	chipReward = null;
	public GameObject	cashReward = null;
	public GameObject	ticketReward = null;

	public AudioClip	gaugeUpAudioClip = null;
	public AudioClip[]	gaugeUpEndAudioClips = null;
	public AudioClip	gaugeUpAudioLoop = null;

	// 연출 시간
	public const float gaugeStartTime	= 3.0f;
	/// <summary>
	/// The gauge holds its starting fill for gaugeStartTime seconds, then moves to its final fill
	/// over gaugeAnimTime, so a full run takes 3.65 s.
	/// </summary>
	public const float gaugeAnimTime	= 0.65f;

	// 플레이 시간.
	float m_playTime = 0.0f;

	// 이전 레벨.
	int m_level = 0;

	// 플레이 시작
	public void Play()
	{
		gameObject.SetActive(true);

		labelAddExp.text = Localization.Get("Result_AddExp", ChangedAccountManager.Instance.ChangeExp);
		
		// 이전 레벨.
		m_level = AccountManager.Instance.Level - ChangedAccountManager.Instance.ChangeLevel;
		
		// m_level is the level before this game: the current level minus the levels gained, e.g.
		// level 7 after gaining 1 gives 6, so the labels show 6 and 7.
		labelLevel.text = m_level.ToString();
		labelNextLevel.text = (m_level + 1).ToString();

		// GaugeAnim and GetCurrentGauge both measure elapsed time from this value, so it is set
		// before the coroutine starts.
		m_playTime = TimeHelper.time;


		int chip = 0;
		int cash = 0;
		int ticket = 0;

		// The rewards looked up are the ones for reaching the next level, m_level + 1.
		AccountInfoManager.Instance.GetLevelUpReward(m_level + 1, out chip, out cash, out ticket);

		if (chipReward != null)
		{
			chipReward.SetActive(chip > 0);
		}
		
		if (cashReward != null)
		{
			cashReward.SetActive(cash > 0);
		}
		
		if (ticketReward != null)
		{
			ticketReward.SetActive(ticket > 0);
		}

		StartCoroutine(GaugeAnim());
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}

	IEnumerator GaugeAnim()
	{
		bool isGaugeStart = false;

		AudioManager.Instance.PlayAudioClip(gaugeUpAudioClip, AudioType.Effect);

		while (TimeHelper.time <= m_playTime + gaugeStartTime + gaugeAnimTime)
		{
			float curGauge = GetCurrentGauge();
			spriteExpGauge.fillAmount = curGauge;

			// The loop clip starts only once, on the first frame after the delay.
			if (!isGaugeStart && TimeHelper.time - m_playTime > gaugeStartTime)
			{
				AudioManager.Instance.PlayAudioClip(gaugeUpAudioLoop, AudioType.Effect);
				isGaugeStart = true;
			}

			yield return 0;
		}

		// Set once more after the loop so the gauge ends at its final fill, because delta is
		// clamped to 1.
		spriteExpGauge.fillAmount = GetCurrentGauge();

		AudioManager.Instance.StopAudioClip(gaugeUpAudioLoop);

		foreach (var audioClip in gaugeUpEndAudioClips)
		{
			AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
		}
	}

	float GetCurrentGauge()
	{
		float passTime = TimeHelper.time - (m_playTime + gaugeStartTime);
		// During the delay passTime is negative, so delta clamps to 0 and the gauge sits at
		// prevPoint.
		float delta = Mathf.Clamp01(passTime / gaugeAnimTime);
		int maxLevelExp = AccountInfoManager.Instance.GetLevelMaxExp(m_level);
		// After a level-up the bar is measured against the previous level's maximum and fills
		// completely. Otherwise it uses the current exp, e.g. max 200, exp 150, gain 50 gives
		// prevPoint 0.5 and curPoint 0.75, and 0.625 halfway through.
		int currentExp = ChangedAccountManager.Instance.ChangeLevel > 0 ? maxLevelExp : AccountManager.Instance.Exp;
		float prevPoint = (float)(currentExp - ChangedAccountManager.Instance.ChangeExp) / maxLevelExp;
		float curPoint = (float)(currentExp) / maxLevelExp;
		return (curPoint - prevPoint) * delta + prevPoint;
	}
}
