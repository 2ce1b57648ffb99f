/*
 * Shows a finished daily ranking season passed in by SetData. It uses one view when the season
 * gave a ranking reward and another, with only the tier reward, when it did not, and each view
 * shows the rank and the reward icons and amounts. It also offers Facebook and Twitter posts, each
 * with a reward balloon while a reward is configured. Twitter failure handlers are added on open
 * and removed in OnOut, and the login-succeeded handler removes itself on the next login success
 * or failure.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelPopupDailyRankEnds : UIPopupPanel
{
	public GameObject goReward;
	public UILabel labelRanking;

	public GameObject spriteChip;
	public GameObject spriteCash;
	public GameObject spriteTicket;
	public GameObject spriteItem;
	public UILabel labelAmount;
	public GameObject spritePlayChip;
	public GameObject spritePlayCash;
	public GameObject spritePlayTicket;
	public GameObject spritePlayItem;
	public UILabel labelPlayAmount;

	public GameObject goNoReward;
	public UILabel labelNoRanking;

	public GameObject spriteNoRewardPlayChip;
	public GameObject spriteNoRewardPlayCash;
	public GameObject spriteNoRewardPlayTicket;
	public GameObject spriteNoRewardPlayItem;
	public UILabel labelNoRewardPlayAmount;

	public GameObject btnOk;
	public GameObject btnFBShare;
	public GameObject goFBShareBalloon;
	public GameObject spriteFBShareCash;
	public GameObject spriteFBShareChip;
	public GameObject spriteFBShareTicket;
	public UILabel labelFBShareReward;
	public GameObject btnTWShare;
	public GameObject goTWShareBalloon;
	public GameObject spriteTWShareCash;
	public GameObject spriteTWShareChip;
	public GameObject spriteTWShareTicket;
	public UILabel labelTWShareReward;

	/// <summary>
	/// Must be set by SetData before opening, because OnIn closes the popup at once when it is
	/// null.
	/// </summary>
	private CRankingUserHistory m_info = null;
	/// <summary>
	/// Twitter reward last drawn, so UpdateTwitterShare redraws only when the reward order changes.
	/// </summary>
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

	private void Awake()
	{
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
		UIEventListener.Get(btnOk).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		if(m_info == null)
		{
			Out();
			return;
		}

		// Exactly one of the two views is active, chosen by whether the ranking reward type is
		// None.
		goReward.SetActive(m_info.RankingReward.Type != RewardType.None);
		goNoReward.SetActive(m_info.RankingReward.Type == RewardType.None);

		if(m_info.RankingReward.Type == RewardType.None)
		{
			labelNoRanking.text = CommonDefine.NumberToRankString(m_info.Ranking);
			// Each reward type lights only its own icon. A type outside these four leaves all
			// icons off.
			spriteNoRewardPlayChip.SetActive(m_info.TierReward.Type == RewardType.Chip);
			spriteNoRewardPlayCash.SetActive(m_info.TierReward.Type == RewardType.Cash);
			spriteNoRewardPlayTicket.SetActive(m_info.TierReward.Type == RewardType.Ticket);
			spriteNoRewardPlayItem.SetActive(m_info.TierReward.Type == RewardType.Item);
			labelNoRewardPlayAmount.text = Localization.instance.Get("NumberX", m_info.TierReward.Value);
		}
		else
		{
			labelRanking.text = CommonDefine.NumberToRankString(m_info.Ranking);
			spriteChip.SetActive(m_info.RankingReward.Type == RewardType.Chip);
			spriteCash.SetActive(m_info.RankingReward.Type == RewardType.Cash);
			spriteTicket.SetActive(m_info.RankingReward.Type == RewardType.Ticket);
			spriteItem.SetActive(m_info.RankingReward.Type == RewardType.Item);
			labelAmount.text = Localization.instance.Get("NumberX", m_info.RankingReward.Value);
			spritePlayChip.SetActive(m_info.TierReward.Type == RewardType.Chip);
			spritePlayCash.SetActive(m_info.TierReward.Type == RewardType.Cash);
			spritePlayTicket.SetActive(m_info.TierReward.Type == RewardType.Ticket);
			spritePlayItem.SetActive(m_info.TierReward.Type == RewardType.Item);
			labelPlayAmount.text = Localization.instance.Get("NumberX", m_info.TierReward.Value);
		}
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
	/// Last removal point for the per-post handler if the popup is destroyed while a tweet is
	/// pending.
	/// </summary>
	private void OnDestroy()
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}

	public void SetData(CRankingUserHistory info)
	{
		m_info = info;
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnOk)
		{
			Out();
		}
		else if(go == btnFBShare)
		{
			if(AccountManager.Instance.IsFacebookLogin)
			{
				FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"), Localization.instance.Get("SNSFeed_LinkName_SingleSeasonEnds"), Localization.instance.Get("SNSFeed_Description_SingleSeasonEnds", m_info.Ranking), Localization.instance.Get("SNSFeed_PictureUrl_SingleSeasonEnds"), AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
			}
			else
			{
				// Logs in with no callback, so the player has to press share again to post.
				FacebookManager.Instance.Login(null);
			}
		}
		else if(go == btnTWShare)
		{
			if(TwitterAndroid.isLoggedIn())
			{
				// Added once per post. It is removed on a non-screenshot success, on a failed
				// request, or when the popup is destroyed.
				TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
				string sntText = Localization.instance.Get("SNSFeed_Description_SingleSeasonEnds", m_info.Ranking);
				sntText += Localization.instance.Get("TwitterPost_Suffix");
				TwitterAndroid.postStatusUpdate(sntText);
			}
			else
			{
				TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				TwitterAndroid.showLoginDialog();
			}
		}
	}

	void OnFacebookFeedComplete(bool success)
	{
		if(success)
		{
			BKNetwork.Instance.NotifyFacebookFeedMsg();
			Out();
		}
	}

	void OnTwitterLoginSucceeded(string username)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;

		// The server notice is sent only while the Twitter login reward can still be claimed.
		if(AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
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
		bool isManualTweet = false;
		// results is cast directly to a string-keyed dictionary, and its "text" entry is checked.
		Dictionary<string, object> dict = (Dictionary<string, object>)results;
		object outVal = null;
		if(dict.TryGetValue("text", out outVal))
		{
			string text = System.Convert.ToString(outVal);
			// A tweet whose text contains TwitterPostScreenShot's marker is treated as that
			// feature's post, so this handler stays subscribed and the popup stays open.
			if(text.Contains(TwitterPostScreenShot.m_postTextParts))
			{
				isManualTweet = true;
			}
		}
		if(!isManualTweet)
		{
			TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
			// The server is told of the post only while a periodic Twitter reward is current. The
			// popup closes either way.
			AccountPeriodicRewardInfo periodicRewardInfo = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
			if(periodicRewardInfo != null)
			{
				BKNetwork.Instance.NotifyTwitterFeedMsg(0);
			}
			Out();
		}
	}

	void OnTwitterRequestFailed(string error)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}

	private void UpdateFacebookShare()
	{
		// With no Facebook feed reward the balloon is hidden. Otherwise the Gold cost type lights
		// the cash icon, and Chip and Ticket light their own icons.
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);
		if(rewardInfo == null)
		{
			goFBShareBalloon.SetActive(false);
			return;
		}
		goFBShareBalloon.SetActive(true);
		spriteFBShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteFBShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteFBShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
		labelFBShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
	}

	private void UpdateTwitterShare()
	{
		// Periodic reward info is refreshed before the current Twitter reward is read.
		AccountRewardManager.Instance.UpdatePeriodicRewardInfo();
		AccountPeriodicRewardInfo currentRewardInfo = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
		if(currentRewardInfo == null)
		{
			goTWShareBalloon.SetActive(false);
			return;
		}

		// The same rewardOrder as last drawn means the balloon already shows this reward.
		if(m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == currentRewardInfo.rewardOrder)
		{
			return;
		}
		m_prevTwShareRewardInfo = currentRewardInfo;

		goTWShareBalloon.SetActive(true);
		spriteTWShareCash.SetActive(currentRewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteTWShareChip.SetActive(currentRewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteTWShareTicket.SetActive(currentRewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
		labelTWShareReward.text = Localization.instance.Get("Number", currentRewardInfo.rewardCost);
	}
}
