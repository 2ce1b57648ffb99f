/*
 * Shows the player's single-ranking standing on the result screen: time left in the current
 * season, the current rank and how many places it rose, and the reward that rank earns. Play fills
 * all three once, and Update then refreshes only the remaining-time text, and only when its hour
 * or minute changes. A rise of ten or more places starts a looping count-up coroutine, which
 * OnDisable stops.
 */
using UnityEngine;
using System.Collections;
using System;

public class PanelSingleResultRankInformation : MonoBehaviour
{
	/// <summary>
	/// Seconds of real time the count-up takes to climb from 0 to the full rise.
	/// </summary>
	private const float IncreaseAnimationTime = 1.0f;
	
	public UILabel			labelEndRemainTime;

	public GameObject		spriteIncreaseArrow;
	public UILabel			labelIncreaseRanking;
	public UILabel			labelRanking;

	public UILabel			labelDailyEndsReward;
	public GameObject		spriteChip;
	public GameObject		spriteCash;
	public GameObject		spriteTicket;
	public GameObject		spriteItem;
	public UILabel			labelChip;
	public UILabel			labelNoChip;

	/// <summary>
	/// Remaining time last drawn; it stays zero until Play, so Update redraws nothing before then.
	/// </summary>
	private TimeSpan		m_lastSeasonEndRemainTime;

	void OnDisable()
	{
		StopAllCoroutines();
	}
	
	void Update()
	{
		TimeSpan currentTime = RankManager.Instance.CurrentSeasonEndTime(BKNetworkFrameworkCS.RankingType.Single) - DateTime.Now;
		// Skips negative time (season over) and any time not below the last drawn value.
		if (currentTime.TotalMilliseconds >= 0 && currentTime < m_lastSeasonEndRemainTime)
		{
			// Only the Hours and Minutes components are compared, so 2:15:30 to 2:15:10 is skipped
			// but 2:14:59 redraws.
			if (currentTime.Hours != m_lastSeasonEndRemainTime.Hours || currentTime.Minutes  != m_lastSeasonEndRemainTime.Minutes)
			{
				UpdateSeasonEndRemainTime(currentTime);
			}
		}
	}
	
	public void Play()
	{
		UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(BKNetworkFrameworkCS.RankingType.Single) - DateTime.Now);
		UpdateRanking();
		UpdateReward();
	}
	
	private void UpdateSeasonEndRemainTime(TimeSpan remainTime)
	{
		m_lastSeasonEndRemainTime = remainTime;
		// Under one hour shows minutes, otherwise the Hours component, which wraps at a day: 26
		// hours shows 2.
		if (remainTime.TotalHours < 1)
		{
			labelEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_Single_DailyEndsRemainTime_Min", remainTime.Minutes);
		}
		else
		{
			labelEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_Single_DailyEndsRemainTime_Hour", remainTime.Hours);
		}
	}
	
	private void UpdateRanking()
	{
		bool isIncrease = true;
		int increaseNum = 0;
		
		BKNetworkFrameworkCS.CRankingInfo myPrevInfo = RankManager.Instance.MyPrevInfo(BKNetworkFrameworkCS.RankingType.Single);
		BKNetworkFrameworkCS.CRankingInfo myInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Single);
		if (myPrevInfo == null || myInfo == null)
		{
			isIncrease = false;
		}
		else
		{
			// A smaller ranking number is better, so prev 25 and now 12 gives a rise of 13.
			if(myInfo.Ranking >= myPrevInfo.Ranking)
			{
				isIncrease = false;
			}
			else
			{
				increaseNum = myPrevInfo.Ranking - myInfo.Ranking;
			}
		}
		
		spriteIncreaseArrow.SetActive(isIncrease);
		labelIncreaseRanking.gameObject.SetActive(isIncrease);
		labelIncreaseRanking.text = increaseNum.ToString();
		// Rises under 10 keep the static number; 10 or more animate.
		if(isIncrease == true && increaseNum >= 10)
		{
			StartCoroutine(RankingIncreasementAnimation(increaseNum));
		}
		
		if(myInfo == null)
		{
			labelRanking.text = "-";
		}
		else
		{
			// Ranking 0 counts as unranked and shows a dash.
			if(myInfo.Ranking == 0)
			{
				labelRanking.text = "-";
			}
			else
			{
				labelRanking.text = CommonDefine.NumberToRankString(myInfo.Ranking);
			}
		}
	}
	
	/// <summary>
	/// Loops until stopped: counts from 0 up to increaseCount over IncreaseAnimationTime, holds 2
	/// seconds, then restarts from 0.
	/// </summary>
	System.Collections.IEnumerator RankingIncreasementAnimation(int increaseCount)
	{
		bool isIncreaseState = true;
		
		int increaseNumber = 0;
		float animStartTime = TimeHelper.realtimeSinceStartup;
		
		while(true)
		{
			if(isIncreaseState == true)
			{
				float curTime = TimeHelper.realtimeSinceStartup;
				if(curTime - animStartTime >= IncreaseAnimationTime)
				{
					increaseNumber = increaseCount;
					isIncreaseState = false;
				}
				else
				{	
					// Linear progress truncated to an int, e.g. increaseCount 40 at 0.5 s shows
					// 20.
					increaseNumber = (int)((float)((curTime - animStartTime) / IncreaseAnimationTime * increaseCount));
				}
				labelIncreaseRanking.text = increaseNumber.ToString();
				yield return null;
			}
			else
			{
				yield return  new WaitForSeconds(2.0f);
				isIncreaseState = true;
				increaseNumber = 0;
				animStartTime = TimeHelper.realtimeSinceStartup;
			}
		}
	}
	
	private void UpdateReward()
	{		
		bool isRewardInfoValid = false;
		
		BKNetworkFrameworkCS.CRankingInfo myInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Single);
		RankingRewardInfo rewardInfo = null;
		if(myInfo != null)
		{
			RankingRewardInfo[] infos = RankManager.Instance.TopRewardInfos(BKNetworkFrameworkCS.RankingType.Single);
		
			if(myInfo.Ranking != 0)
			{
				// Walks tiers from last to first, keeping each tier whose conditionValueMax covers
				// the rank and stopping at the first that does not; with maxima 1, 3, 10, rank 5
				// picks the max-10 tier and rank 2 the max-3 tier.
				for(int i=infos.Length-1;i>=0;i--)
				{
					if(myInfo.Ranking > infos[i].conditionValueMax)
					{
						break;
					}
					rewardInfo = infos[i];
				}
			}
			
			isRewardInfoValid = rewardInfo != null;
		}
		
		// Each icon needs a valid reward of its own type; with no reward all are hidden.
		spriteChip.SetActive(isRewardInfoValid && rewardInfo.rewardType == BKNetworkFrameworkCS.RewardType.Chip);
		spriteCash.SetActive(isRewardInfoValid && rewardInfo.rewardType == BKNetworkFrameworkCS.RewardType.Cash);
		spriteTicket.SetActive(isRewardInfoValid && rewardInfo.rewardType == BKNetworkFrameworkCS.RewardType.Ticket);
		spriteItem.SetActive(isRewardInfoValid && rewardInfo.rewardType == BKNetworkFrameworkCS.RewardType.Item);

		labelChip.gameObject.SetActive(isRewardInfoValid && rewardInfo.rewardType == BKNetworkFrameworkCS.RewardType.Chip);
		// Every non-chip reward shows its amount in labelNoChip.
		labelNoChip.gameObject.SetActive(isRewardInfoValid && rewardInfo.rewardType != BKNetworkFrameworkCS.RewardType.Chip);
		
		if(isRewardInfoValid == true)
		{
			labelDailyEndsReward.text = Localization.instance.Get("Result_Single_DailyEndsReward");
			if(rewardInfo.rewardType == BKNetworkFrameworkCS.RewardType.Chip)
			{
				labelChip.text = Localization.instance.Get("Number", rewardInfo.rewardValue);
			}
			else
			{
				labelNoChip.text = Localization.instance.Get("Number", rewardInfo.rewardValue);
			}
		}
		else
		{
			labelDailyEndsReward.text = Localization.instance.Get("Result_Single_NoDailyEndsReward");
		}
	}
}
