/*
 * Shows the end-of-season result for one ranking history entry: the tier badge, the ranking and
 * tier rewards, and Facebook and Twitter share buttons with reward balloons. SetData must supply
 * the entry before the popup opens, and OnIn closes the popup at once when none was given. Which
 * reward group is visible depends on whether a ranking reward exists, and the Update methods fill
 * each group's icon and amount. Share results come back through Facebook callbacks and static
 * TwitterManager events. A post that counts notifies the server and closes the popup.
 */
using UnityEngine;
using Prime31;
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelPopupSeasonEnds : UIPopupPanel
{
	public UISprite spriteTier; // 티어 문양

	public GameObject reward1_1; // 등급 보상 UI
	public GameObject reward1_2; // 티어 보상 UI
	public GameObject reward2; // 잔여 시간 만료 보상 UI

	public GameObject spriteChip1_1; // 등급 보상 칩
	public GameObject spriteTicket1_1; // 등급 보상 티켓
	public GameObject spriteCash1_1; // 등급 보상 캐시
	public UITexture texBall1_1; // 등급 보상 볼
	public UILabel labelAmount1_1; // 등급 보상치

	public GameObject spriteChip1_2; // 티어 보상 칩
	public GameObject spriteTicket1_2; // 티어 보상 티켓
	public GameObject spriteCash1_2; // 티어 보상 캐시
	public UITexture texBall1_2; // 티어 보상 볼
	public UILabel labelAmount1_2; // 티어 보상치

	public GameObject spriteChip2; // 잔여 시간 만료 보상 칩
	public GameObject spriteTicket2; //잔여 시간 만료 보상 티켓
	public GameObject spriteCash2; // 잔여 시간 만료 보상 캐시
	public UITexture texBall2; // 잔여 시간 만료 보상 볼
	public UILabel labelAmount2; // 잔여 시간 만료 보상치

	public GameObject btnFBShare; //페이스북 공유하기 버튼
	public GameObject goFBShareBalloon; // 페이스북 보상 있을때 뜨는 말풍선 오브젝트
	public GameObject spriteFBShareCash;
	public GameObject spriteFBShareChip;
	public GameObject spriteFBShareTicket;
	public UILabel labelFBShareReward; // 페이스북 공유하기 보상 설정
 
	public GameObject btnTWShare;// 트위터 공유하기 버튼
	public GameObject goTWShareBalloon; // 트위터 보상 있을때 뜨는 말풍선 오브젝트
	public GameObject spriteTWShareCash;
	public GameObject spriteTWShareChip;
	public GameObject spriteTWShareTicket;
	public UILabel labelTWShareReward; // 트위터 공유하기 보상 설정

	public GameObject btnGetReward;

	/// <summary>
	/// Set in OnIn from whether RankingReward has a type other than None; it chooses between the
	/// 1_1/1_2 groups and the reward2 group.
	/// </summary>
	private bool m_isRecvRankReward; // 등급 보상을 받았는가? true:승급, false: 현재유지
	private CRankingUserHistory m_info;
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

	/// <summary>
	/// Buttons are wired once per object here, so reopening the popup does not wire them again.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
		UIEventListener.Get(btnGetReward).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		// Without data from SetData there is nothing to show, so the popup closes immediately.
		if (m_info == null)
		{
			Out();
			return;
		}

		m_isRecvRankReward = (m_info.RankingReward.Type != RewardType.None);
		spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(m_info.Tier);

		// Example: a Chip ranking reward shows reward1_1 and reward1_2 and hides reward2; a None
		// ranking reward shows only reward2, which UpdateTierReward fills from the tier reward.
		reward1_1.SetActive(m_isRecvRankReward);
		reward1_2.SetActive(m_isRecvRankReward);
		reward2.SetActive(!m_isRecvRankReward);

		UpdateRankReward();
		UpdateTierReward();
		UpdateFacebookShare();

		TwitterManager.loginFailedEvent += OnTwitterLoginFailed;
		TwitterManager.requestDidFailEvent += OnTwitterRequestFailed;

		btnTWShare.SetActive(true);
		UpdateTwitterShare();
	}
	protected override void OnOut()
	{
		TwitterManager.loginFailedEvent -= OnTwitterLoginFailed;
		TwitterManager.requestDidFailEvent -= OnTwitterRequestFailed;
	}

	/// <summary>
	/// Removes the request handler, which can stay subscribed past OnOut while screenshot posts are
	/// being skipped.
	/// </summary>
	private void OnDestroy()
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}

	/// <summary>
	/// Polls every frame so the Twitter balloon follows changes in the active periodic reward.
	/// </summary>
	protected override void OnUpdate()
	{
		UpdateTwitterShare();
	}

	public void SetData(CRankingUserHistory info)
	{
		m_info = info;
	}
// 1. 소셜 버튼
	void OnClickFunction(GameObject go)
	{
		// The reward button only closes the popup; no reward request is sent from here.
		if (go == btnGetReward)
		{
			Out();
		}
		else if (go == btnFBShare) // 페이스북
		{
			if (AccountManager.Instance.IsFacebookLogin)
			{
				string description;
				// Tier 1 posts the top tier text with tier 1's name; any other tier posts the
				// ranking, so Ranking 57 fills the season-end text with 57.
				if (m_info.Tier == 1)
				{
					description = Localization.instance.Get("SNSFeed_Description_SeasonEnds_TopTier", RankManager.Instance.GetRankingTierInfo(1).name);
				}
				else
				{
					description = Localization.instance.Get("SNSFeed_Description_SeasonEnds", m_info.Ranking);
				}

				FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"), Localization.instance.Get("SNSFeed_LinkName_SeasonEnds"),
					description,
					Localization.instance.Get("SNSFeed_PictureUrl_SeasonEnds"), AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
			}
			else
			{
				// Login passes no callback, so after logging in the user must press share again to
				// post.
				FacebookManager.Instance.Login(null);
			}
		}
		else if (go == btnTWShare)
		{
			if (TwitterAndroid.isLoggedIn())
			{
				// Subscribed per click; it stays subscribed while posts containing the screenshot
				// text are skipped, and is removed by a non-skipped result, a failure or destroying the popup.
				TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;

				string postText;
				if (m_info.Tier == 1)
				{
					postText = Localization.instance.Get("SNSFeed_Description_SeasonEnds_TopTier", RankManager.Instance.GetRankingTierInfo(1).name);
				}
				else
				{
					postText = Localization.instance.Get("SNSFeed_Description_SeasonEnds", m_info.Ranking);
				}

				postText += Localization.instance.Get("TwitterPost_Suffix");
				TwitterAndroid.postStatusUpdate(postText);
			}
			else
			{
				// Removed by OnTwitterLoginSucceeded, or by OnTwitterLoginFailed while the popup
				// is in.
				TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				TwitterAndroid.showLoginDialog();
			}
		}
	}

	void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			BKNetwork.Instance.NotifyFacebookFeedMsg();
			Out();
		}
	}
	void OnTwitterLoginSucceeded(string username)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;

		// The server is told about the login only while the TwitterLogin reward can still be
		// claimed.
		if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
		{

			BKNetwork.Instance.NotifyTwitterLogin();
		}
	}
	void OnTwitterLoginFailed(string error)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
	}
	void OnTwitterRequestSucceeded(object results)
	{
		bool bSkip = false;
		// The explicit cast requires the result to be a Dictionary<string, object>. A result whose
		// text contains TwitterPostScreenShot.m_postTextParts comes from a screenshot post and is
		// ignored, which keeps this handler subscribed for the share post.
		Dictionary<string, object> reqResults = (Dictionary<string, object>)results;
		object key = null;
		if (reqResults.TryGetValue("text", out key))
		{
			var text = System.Convert.ToString(key);
			if (text.Contains(TwitterPostScreenShot.m_postTextParts))
			{
				bSkip = true;
			}
		}
		if (!bSkip)
		{
			TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
			// The feed reward is reported only while a periodic TwitterFeed reward is active; the
			// popup closes either way.
			AccountPeriodicRewardInfo info = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
			if (info != null)
			{
				// 트위터는 캠페인 아이디 안 받는다
				BKNetwork.Instance.NotifyTwitterFeedMsg(0);
			}
			Out();
		}
	}
	void OnTwitterRequestFailed(string error)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}
	/// <summary>
	/// Fills the ranking reward into the 1_1 widgets and then, when a tier reward exists, the tier
	/// reward into the 1_2 widgets; it returns before either when there is no ranking reward.
	/// </summary>
	void UpdateRankReward()
	{
		if (m_info.RankingReward.Type == RewardType.None)
			return;

		CReward rankReward = m_info.RankingReward;

		// One icon is enabled for each of Chip, Ticket, Cash or Ball; any other type leaves all
		// four off and the amount label unchanged.
		spriteChip1_1.SetActive(rankReward.Type == RewardType.Chip);
		spriteTicket1_1.SetActive(rankReward.Type == RewardType.Ticket);
		spriteCash1_1.SetActive(rankReward.Type == RewardType.Cash);
		texBall1_1.gameObject.SetActive(rankReward.Type == RewardType.Ball);

		switch (rankReward.Type)
		{
			case RewardType.Chip:
			case RewardType.Ticket:
			case RewardType.Cash:
				labelAmount1_1.text = Localization.instance.Get("NumberX", rankReward.Value);
				break;

			case RewardType.Ball:
				{
					BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(rankReward.Key);
					if (info != null)
						texBall1_1.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(info.assetId, "icon");
					// A ball reward always shows a count of 1, and its texture is replaced only
					// when the ball info is found.
					labelAmount1_1.text = Localization.instance.Get("NumberX", 1);
				}
				break;
		}

		if (m_info.TierReward.Type == RewardType.None)
			return;

		CReward tierReward = m_info.TierReward;

		spriteChip1_2.SetActive(tierReward.Type == RewardType.Chip);
		spriteTicket1_2.SetActive(tierReward.Type == RewardType.Ticket);
		spriteCash1_2.SetActive(tierReward.Type == RewardType.Cash);
		texBall1_2.gameObject.SetActive(tierReward.Type == RewardType.Ball);

		switch (tierReward.Type)
		{
			case RewardType.Chip:
			case RewardType.Ticket:
			case RewardType.Cash:
				labelAmount1_2.text = Localization.instance.Get("NumberX", tierReward.Value);
				break;

			case RewardType.Ball:
				{
					BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(tierReward.Key);
					if (info != null)
						texBall1_2.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(info.assetId, "icon");
					labelAmount1_2.text = Localization.instance.Get("NumberX", 1);
				}
				break;
		}
	}

	/// <summary>
	/// Fills the reward2 group from the tier reward; OnIn shows that group only when there is no
	/// ranking reward.
	/// </summary>
	void UpdateTierReward()
	{
		if (m_info.TierReward.Type == RewardType.None)
			return;

		CReward reward = m_info.TierReward;

		spriteChip2.SetActive(reward.Type == RewardType.Chip);
		spriteTicket2.SetActive(reward.Type == RewardType.Ticket);
		spriteCash2.SetActive(reward.Type == RewardType.Cash);
		texBall2.gameObject.SetActive(reward.Type == RewardType.Ball);

		switch (reward.Type)
		{
			case RewardType.Chip:
			case RewardType.Ticket:
			case RewardType.Cash:
				labelAmount2.text = Localization.instance.Get("NumberX", reward.Value);
				break;

			case RewardType.Ball:
				{
					BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(reward.Key);
					if (info != null)
						texBall2.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(info.assetId, "icon");
					labelAmount2.text = Localization.instance.Get("NumberX", 1);
				}
				break;
		}
	}

	void UpdateFacebookShare()
	{
		AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);
		if (info == null)
			goFBShareBalloon.SetActive(false);
		else
		{
			goFBShareBalloon.SetActive(true);
			spriteFBShareCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteFBShareChip.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteFBShareTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelFBShareReward.text = Localization.instance.Get("Number", info.rewardCost);
		}
	}

	void UpdateTwitterShare()
	{
		
		// Called every frame. It hides the balloon when no reward is active and redraws it only
		// when the active reward's rewardOrder differs from the last one drawn.
		AccountRewardManager.Instance.UpdatePeriodicRewardInfo();
		AccountPeriodicRewardInfo info = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
		if (info == null)
			goTWShareBalloon.SetActive(false);
		else
		{
			if (m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == info.rewardOrder)
			{
				return;
			}
			m_prevTwShareRewardInfo = info;

			goTWShareBalloon.SetActive(true);
			spriteTWShareCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteTWShareChip.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteTWShareTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelTWShareReward.text = Localization.instance.Get("Number", info.rewardCost);
		}
	}
}
