/*
 * Drives the shop button's decorations: a sale marker or a buy-count badge, plus a limited-time
 * countdown with its animation. Setup runs in OnEnable, but bAwake skips the first enable, so the
 * work starts only from the second activation on. OnDisable stops the coroutines, and the next
 * enable starts them again.
 */
using UnityEngine;
using System;
using System.Collections;

public class PanelBtnOptionShop : MonoBehaviour
{
	public GameObject	shopCountObject;
	public UILabel		labelShopCount;

	public GameObject	shopSaleObject;

	public UILabel		labelLimitedTime;
	public Animation	timeAnimation;
	public string		timeAnimationName;
	public string		noTimeAnimationName;

	const float			updateTime = 1f;

	bool				bAwake = false;
	int					m_prevCount = -1;

	void OnEnable()
	{
		if(bAwake)
		{
			bool hasSaleItem = ShopManager.Instance.HasSaleItem();
			if(hasSaleItem)
			{
				shopSaleObject.SetActive(true);
				shopCountObject.SetActive(false);
				// Reset to -1 so a later UpdateCount always redraws the badge on its first pass.
				m_prevCount = -1;
			}
			else
			{
				shopSaleObject.SetActive(false);
				StartCoroutine(UpdateCount());
			}

			TimeSpan t = TimeSpan.Zero;
			// The first lookup wins; the second one is tried only when the first finds no
			// remaining time.
			if(ShopManager.Instance.TryGetShortRemainTime(out t)){
				StartCoroutine(UpdateLimitedTime(t));
			}
			else if(ShopManager.Instance.TryGetShortRemainTimeNonpu(out t))
			{
				StartCoroutine(UpdateLimitedTime(t));
			}
			else
			{
				timeAnimation.Play(noTimeAnimationName);
			}
		}
		bAwake = true;
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}

	IEnumerator UpdateCount()
	{
		while(true)
		{
			int count = ShopManager.Instance.GetPossibleBuyCount();
			if(m_prevCount != count)
			{
				shopCountObject.SetActive(count > 0);
				labelShopCount.text = count.ToString();
				m_prevCount = count;
			}
			yield return new WaitForSeconds(updateTime);
		}
	}
	IEnumerator UpdateLimitedTime(TimeSpan ts)
	{
		timeAnimation.Play(timeAnimationName);
		DateTime endTime = DateTime.Now + ts;
		while(true)
		{
			// Counting against a fixed end time keeps the countdown tied to the clock rather than
			// to the number of loop passes.
			TimeSpan t = endTime - DateTime.Now;
			if(t.TotalSeconds <= 0d)
			{
				break;
			}

			labelLimitedTime.text = Localization.Get("BtnOption_Shop_RemainTime", t.Days, t.Hours, t.Minutes, t.Seconds);

			yield return new WaitForSeconds(updateTime);
		}

		timeAnimation.Play(noTimeAnimationName);
	}
}
