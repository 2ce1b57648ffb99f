/*
 * A header showing cash and chips. The cash label is refreshed directly when AccountManager's
 * value changes, while chip changes are animated. OnUpdate starts the count animation itself
 * unless StopUpdateMoney has paused it; a caller can then drive the animation through PlayChipAnim
 * with its own timing. StartChipAnim stops every running coroutine first, so a new change cancels
 * the previous animation.
 */
using UnityEngine;
using System.Collections;

public class PanelCachChip : UIPopupPanel {

	public UILabel		labelCash;
	public UILabel		labelChip;
	public Animation	chipAnimationObject;
	public string		upAnimationName;
	public string		downAnimationName;
	public string		idleAnimationName;

	public const float	chipAnimTime = 1.616f;

	bool				m_bEnableUpdateChip = false;
	long				m_lastCash;
	long				m_lastChip;
	bool				m_isUpdateMoney = true;

	void OnDisable()
	{
		StopAllCoroutines();
	}

	protected override void OnIn(bool isFirstCall)
	{
		m_bEnableUpdateChip = true;
		labelChip.text = Localization.Get("Number", AccountManager.Instance.Chip);
		m_lastChip = AccountManager.Instance.Chip;
		m_lastCash = AccountManager.Instance.Cash;
		labelCash.text = Localization.Get("Number", m_lastCash);
		chipAnimationObject.Play(idleAnimationName);
		StartUpdateMoney();
	}

	protected override void OnUpdate()
	{
		if(m_bEnableUpdateChip)
		{
			if(m_lastCash != AccountManager.Instance.Cash)
			{
				m_lastCash = AccountManager.Instance.Cash;
				labelCash.text = Localization.Get("Number", m_lastCash);
			}
			if(m_isUpdateMoney)
			{
				if(m_lastChip != AccountManager.Instance.Chip)
				{
					StartChipAnim(0f, chipAnimTime, m_lastChip, AccountManager.Instance.Chip);
					m_lastChip = AccountManager.Instance.Chip;
				}
			}
		}
	}

	public void PlayChipAnim(float startTime, float endTime, long startChip, long endChip)
	{
		if(m_bEnableUpdateChip)
		{
			StartChipAnim(startTime, endTime, startChip, endChip);
			// Storing the end value keeps OnUpdate from starting the same animation again once
			// updating resumes.
			m_lastChip = endChip;
		}
	}

	public void StartUpdateMoney()
	{
		m_isUpdateMoney = true;
	}

	public void StopUpdateMoney()
	{
		m_isUpdateMoney = false;
	}

	void StartChipAnim(float startTime, float endTime, long startChip, long endChip)
	{
		StopAllCoroutines();
		if(startChip != endChip)
		{
			// The up or down clip depends on the direction of the change; when the values are
			// equal, only the label animation runs.
			string animationName = (startChip < endChip) ? upAnimationName : downAnimationName;
			StartCoroutine(PlayChipAnim(startTime, animationName));
		}
		StartCoroutine(UIUtility.ChipLabelAnim(labelChip, startTime, endTime, startChip, endChip));
	}

	IEnumerator PlayChipAnim(float delay, string animation)
	{
		yield return new WaitForSeconds(delay);
		chipAnimationObject.Play(animation);
		// Idle is queued so the animation returns to rest after the up or down clip.
		chipAnimationObject.PlayQueued(idleAnimationName);
	}
}
