/*
 * Shows one of two views of the multi league: the player's own tier or general ladder info. Two
 * buttons toggle between them. OnEnable reads the unranked and top-tier flags once, and unranked
 * players start on ladder info. Play(bool) optionally flips the view, then redraws only the active
 * one. The tier view shows the current tier, its reward, the score, a marker placed along a bar by
 * progress, and either what the next tier needs or the top three rank rewards. The ladder view
 * shows the top three rewards plus reward and cutline figures for fixed tier numbers. Update
 * refreshes the visible view's countdown.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankTotalWinningLadderInfo : MonoBehaviour
{
	public GameObject goMyTier;
	public GameObject goLadderInfo;

	// pannel state - my tier
	public UISprite spriteMyTierIcon;
	public UILabel labelMyTierName;
	public UILabel labelMyTierSeasonEndRemainTime;
	public GameObject spriteMyTierSeasonRewardCash;
	public GameObject spriteMyTierSeasonRewardChip;
	public GameObject spriteMyTierSeasonRewardTicket;
	public UITexture texMyTierSeasonRewardBall;
	public UILabel labelMyTierSeasonRewardChip;
	public GameObject btnMyTierToLadderInfo;
	public UILabel labelMyTierDescription;
	public UILabel labelMyTotalWinning;
	public Transform meSpotObject;
	public Transform meSpotStartPosition;
	public Transform meSpotEndPosition;
	public GameObject goNextTier;
	public UISprite spriteNextTierIcon;
	public UILabel labelNextTierName;
	public UILabel labelNextTierDescription;
	public UILabel labelNextTierNeedTotalWinning;
	public UILabel labelNextTierSeasonRewardChip;
	public GameObject goTopTierReward;
	public GameObject[] spriteTopTierRewardCash;
	public GameObject[] spriteTopTierRewardChip;
	public GameObject[] spriteTopTierRewardTicket;
	public UITexture[] texTopTierRewardBall;
	public UILabel[] labelTopTierReward;

	// pannel state - league top state
	public GameObject btnLadderInfoToMyTier;
	public UILabel labelLadderInfoSeasonEndRemainTime;
	public GameObject[] spriteLadderInfoRewardCash;
	public GameObject[] spriteLadderInfoRewardChips;
	public GameObject[] spriteLadderInfoRewardTicket;
	public UITexture[] texLadderInfoRewardBall;
	public UILabel[] labelLadderInfoRewardRank;
	public UILabel labelLadderInfoMaxChipRewardAmateur;
	public UILabel labelLadderInfoMaxChipRewardSemiPro;
	public UILabel labelLadderInfoMaxChipRewardPro;
	public UILabel labelLadderInfoMaxChipRewardMaster;
	public UILabel labelLadderInfoCutlineAmateur;
	public UILabel labelLadderInfoCutlineSemiPro;
	public UILabel labelLadderInfoCutlinePro;
	public UILabel labelLadderInfoCutlineMaster;

	/// <summary>
	/// Set from RankManager in OnEnable and not refreshed while the panel stays enabled.
	/// </summary>
	private bool m_isUnranked;
	private bool m_isTopTier;

	private bool m_isShowMyTier;
	/// <summary>
	/// Shared by both countdown methods. It is zero until Play draws a view, so Update does nothing
	/// before that.
	/// </summary>
	private System.TimeSpan m_lastSeasonEndRemainTime;

	#region unity messages
	void Awake()
	{
		// Both toggle buttons share one handler, which tells them apart by reference.
		UIEventListener.Get(btnMyTierToLadderInfo).onClick = OnClickFunction;
		UIEventListener.Get(btnLadderInfoToMyTier).onClick = OnClickFunction;
	}

	void OnEnable()
	{
		m_isUnranked = RankManager.Instance.Unranked(RankingType.Multi);
		m_isTopTier = RankManager.Instance.IsTopTier(RankingType.Multi);
		// An unranked player has no tier to show, so they begin on ladder info.
		m_isShowMyTier = !m_isUnranked;
	}
	void OnDisable()
	{
		StopAllCoroutines();
	}

	void Update()
	{
		System.TimeSpan tempRemainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.Multi) - System.DateTime.Now;
		// Refreshes only on a day or hour change, or a minute change in the last hour. It stops
		// once the end time has passed or the remaining time grows.
		if(tempRemainTime.TotalMilliseconds >= 0 && tempRemainTime < m_lastSeasonEndRemainTime)
		{
			if(tempRemainTime.Days != m_lastSeasonEndRemainTime.Days || tempRemainTime.Hours != m_lastSeasonEndRemainTime.Hours
				|| (tempRemainTime.TotalHours < 1 && tempRemainTime.Minutes != m_lastSeasonEndRemainTime.Minutes))
			{
				// Only the visible view's label is refreshed; the hidden one keeps older text
				// until Play redraws it.
				if(m_isShowMyTier)
					UpdateMyTierSeasonEndRemainTime(tempRemainTime);
				else
					UpdateLadderInfoSeasonEndRemainTime(tempRemainTime);
			}
		}
	}
	#endregion

	#region response function
	void OnClickFunction(GameObject go)
	{
		if(go == btnMyTierToLadderInfo)
		{
			Play(true);
		}
		else if(go == btnLadderInfoToMyTier)
		{
			// Unranked players cannot switch back to the tier view, which needs their tier data.
			if(m_isUnranked)
				return;

			Play(true);
		}
	}
	#endregion

	/// <summary>
	/// Redraws the current view without toggling.
	/// </summary>
	public void Play()
	{
		Play(false);
	}

	public void Play(bool toggleLadderInfo)
	{
		if(toggleLadderInfo)
			m_isShowMyTier = !m_isShowMyTier;

		goMyTier.SetActive(m_isShowMyTier);
		goLadderInfo.SetActive(!m_isShowMyTier);

		if(m_isShowMyTier)
		{
			// Also resets m_lastSeasonEndRemainTime, which Update compares against.
			UpdateMyTierSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.Multi) - System.DateTime.Now);

			CRankingInfo myCurrentSeasonInfo = RankManager.Instance.MyInfo(RankingType.Multi);

			RankingTierInfo myCurrentTierInfo = RankManager.Instance.MyCurrentTierInfo(RankingType.Multi);
			RankingTierInfo myNextTierInfo = RankManager.Instance.MyNextTierInfo(RankingType.Multi);

			string tierName = myCurrentTierInfo.name;
			// The icon comes from the season info's Tier number while the name comes from
			// MyCurrentTierInfo.
			spriteMyTierIcon.spriteName = RankManager.Instance.GetTierSpriteName(myCurrentSeasonInfo.Tier);
			labelMyTierName.text = tierName;

			spriteMyTierSeasonRewardCash.SetActive(myCurrentTierInfo.rewardType == RewardType.Cash);
			spriteMyTierSeasonRewardChip.SetActive(myCurrentTierInfo.rewardType == RewardType.Chip);
			spriteMyTierSeasonRewardTicket.SetActive(myCurrentTierInfo.rewardType == RewardType.Ticket);
			texMyTierSeasonRewardBall.gameObject.SetActive(myCurrentTierInfo.rewardType == RewardType.Ball);
			switch(myCurrentTierInfo.rewardType)
			{
				case RewardType.Chip:
				case RewardType.Ticket:
				case RewardType.Cash:
				labelMyTierSeasonRewardChip.text = Localization.instance.Get("Number", myCurrentTierInfo.rewardValue);
				break;
				case RewardType.Ball:
				// A Ball reward looks up its ball by rewardKey; if none is found the texture keeps
				// whatever it had.
				BallInfo equipmentInfo = EquipmentInfoManager.Instance.GetBallInfo(myCurrentTierInfo.rewardKey);
				if(equipmentInfo != null)
					texMyTierSeasonRewardBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(equipmentInfo.assetId, "icon");
				labelMyTierSeasonRewardChip.text = Localization.instance.Get("NumberX", 1);
				break;
			}
			labelMyTierSeasonRewardChip.text = Localization.instance.Get("Number", myCurrentTierInfo.rewardValue);

			labelMyTierDescription.text = Localization.instance.Get("PopupLeagueRank_Global_CurrentRankDescription", tierName);
			labelMyTotalWinning.text = CommonDefine.NumberToString(myCurrentSeasonInfo.Score, true);

			float myTotalWinningProgress = RankManager.Instance.CalcTotalRankProgress(myCurrentTierInfo, myCurrentSeasonInfo.Score);
			// Interpolates the marker's x between two anchor objects. For example, start x -100,
			// end x 300 and progress 0.25 give 400 * 0.25 - 100 = 0, while y and z stay unchanged.
			float progress = (meSpotEndPosition.position.x - meSpotStartPosition.position.x) * myTotalWinningProgress + meSpotStartPosition.position.x;
			meSpotObject.position = new Vector3(progress, meSpotObject.position.y, meSpotObject.position.z);

			// Exactly one of the next-tier block and the top-reward block is shown.
			goNextTier.SetActive(!m_isTopTier);

			goTopTierReward.SetActive(m_isTopTier);

			if(m_isTopTier)
			{
				RankingRewardInfo[] infos = RankManager.Instance.TopRewardInfos(RankingType.Multi);
				// Shows at most three rewards; each inspector array needs an element for every
				// index reached or the call throws.
				for(int i = 0; i < infos.Length && i < 3; ++i)
				{
					UpdateRankReward(infos[i], spriteTopTierRewardCash[i], spriteTopTierRewardChip[i], spriteTopTierRewardTicket[i], texTopTierRewardBall[i], labelTopTierReward[i]);
				}
			}
			else
			{
				string nextTierName = myNextTierInfo.name;
				spriteNextTierIcon.spriteName = RankManager.Instance.GetTierSpriteName(myNextTierInfo.tier);
				labelNextTierName.text = nextTierName;

				labelNextTierDescription.text = nextTierName;

				// The remaining amount is the next tier's minimum minus the current score: a
				// minimum of 5000 with a score of 3200 shows 1800.
				long needPoint = myNextTierInfo.conditionValueMin - myCurrentSeasonInfo.Score;
				labelNextTierNeedTotalWinning.text = Localization.instance.Get("PopupLeagueRank_Global_NextRankNeedTotalWinning", CommonDefine.NumberToString(needPoint));

				labelNextTierSeasonRewardChip.text = Localization.instance.Get("Number", myNextTierInfo.rewardValue);
			}
		}
		else
		{
			System.TimeSpan tempRemainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.Multi) - System.DateTime.Now;
			UpdateLadderInfoSeasonEndRemainTime(tempRemainTime);

			// Uses the same top-reward list and three-entry limit as the tier view, but fills the
			// ladder view's arrays.
			RankingRewardInfo[] infos = RankManager.Instance.TopRewardInfos(RankingType.Multi);
			for(int i = 0; i < infos.Length && i < 3; ++i)
			{
				UpdateRankReward(infos[i], spriteLadderInfoRewardCash[i], spriteLadderInfoRewardChips[i], spriteLadderInfoRewardTicket[i], texLadderInfoRewardBall[i], labelLadderInfoRewardRank[i]);
			}

			// The tier numbers here are literals, so a renumbered tier table needs them edited to
			// match.
			labelLadderInfoMaxChipRewardAmateur.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_MaxChipReward", RankManager.Instance.GetRankingTierInfo(16).rewardValue);
			labelLadderInfoMaxChipRewardSemiPro.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_MaxChipReward", RankManager.Instance.GetRankingTierInfo(11).rewardValue);
			labelLadderInfoMaxChipRewardPro.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_MaxChipReward", RankManager.Instance.GetRankingTierInfo(6).rewardValue);
			labelLadderInfoMaxChipRewardMaster.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_MaxChipReward", RankManager.Instance.GetRankingTierInfo(1).rewardValue);

			labelLadderInfoCutlineAmateur.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_CutlineUnder", CommonDefine.NumberToString(RankManager.Instance.GetRankingTierInfo(15).conditionValueMin));
			labelLadderInfoCutlineSemiPro.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_CutlineUnder", CommonDefine.NumberToString(RankManager.Instance.GetRankingTierInfo(10).conditionValueMin));
			labelLadderInfoCutlinePro.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_CutlineUnder", CommonDefine.NumberToString(RankManager.Instance.GetRankingTierInfo(5).conditionValueMin));
			// Uses the same tier 5 threshold as the Pro label but the "over" key, so both labels
			// describe one cutline from each side.
			labelLadderInfoCutlineMaster.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_CutlineOver", CommonDefine.NumberToString(RankManager.Instance.GetRankingTierInfo(5).conditionValueMin));
		}
	}

	/// <summary>
	/// Same format choice as the ladder version but writes the tier view's label; both store the
	/// value Update compares against.
	/// </summary>
	private void UpdateMyTierSeasonEndRemainTime(System.TimeSpan remainTime)
	{
		m_lastSeasonEndRemainTime = remainTime;

		if(remainTime.TotalHours < 1)
			labelMyTierSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime_Min", remainTime.Minutes);
		else if(remainTime.TotalDays < 1)
			labelMyTierSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime_Hour", remainTime.Hours);
		else
			labelMyTierSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime", remainTime.Days, remainTime.Hours);
	}

	/// <summary>
	/// Shows only the icon matching the reward type. Cash, Chip and Ticket show rewardValue with
	/// the "NumberX" key. Ball shows its icon if found and a count of 1. Item hides all four icons
	/// and leaves the label text unchanged.
	/// </summary>
	private void UpdateRankReward(RankingRewardInfo info, GameObject cashObj, GameObject chipObj, GameObject ticketObj, UITexture ballObj, UILabel labelAmount)
	{
		cashObj.SetActive(info.rewardType == RewardType.Cash);
		chipObj.SetActive(info.rewardType == RewardType.Chip);
		ticketObj.SetActive(info.rewardType == RewardType.Ticket);
		ballObj.gameObject.SetActive(info.rewardType == RewardType.Ball);
		switch(info.rewardType)
		{
			case RewardType.Cash:
			labelAmount.text = Localization.instance.Get("NumberX", info.rewardValue);
			break;
			case RewardType.Chip:
			labelAmount.text = Localization.instance.Get("NumberX", info.rewardValue);
			break;
			case RewardType.Ticket:
			labelAmount.text = Localization.instance.Get("NumberX", info.rewardValue);
			break;
			case RewardType.Ball:
			BallInfo equipmentInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardKey);
			if(equipmentInfo != null)
				ballObj.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(equipmentInfo.assetId, "icon");
			labelAmount.text = Localization.instance.Get("NumberX", 1);
			break;
			case RewardType.Item:
			break;
		}
	}

	/// <summary>
	/// Under one hour shows minutes, under one day shows hours, otherwise days and hours.
	/// </summary>
	private void UpdateLadderInfoSeasonEndRemainTime(System.TimeSpan remainTime)
	{
		m_lastSeasonEndRemainTime = remainTime;

		if(remainTime.TotalHours < 1)
			labelLadderInfoSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime_Min", remainTime.Minutes);
		else if(remainTime.TotalDays < 1)
			labelLadderInfoSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime_Hour", remainTime.Hours);
		else
			labelLadderInfoSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime", remainTime.Days, remainTime.Hours);
	}
}
