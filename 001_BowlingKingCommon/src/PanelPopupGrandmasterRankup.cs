/*
 * Shows a rank-change popup for league ranking index 2, with the current and previous ranking side
 * by side and Facebook and Twitter share buttons that carry reward balloons. OnIn loads both
 * ranking records, fills the labels and balloons, and subscribes to the Twitter failure events;
 * OnOut removes those subscriptions. OnUpdate re-reads the Twitter reward on each update. A share
 * click either posts or starts a login. A successful post notifies the server, closes the popup
 * and reports a share event. Success handlers unsubscribe themselves, so each post or login result
 * is handled once.
 */
using UnityEngine;
using Prime31;
using BKNetworkFrameworkCS;

public class PanelPopupGrandmasterRankup : UIPopupPanel
{
	public UILabel labelCurRanking;
	public UILabel labelPrevRanking;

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

	public GameObject btnOk;	

	/// <summary>
	/// Set to true after a successful share through either network.
	/// </summary>
	private bool m_bGoliathShare = false;
	private CRankingInfo m_curInfo;
	private CRankingInfo m_prevInfo;

	/// <summary>
	/// Twitter reward the balloon last drew; UpdateTwitterShare compares its rewardOrder to skip
	/// redrawing while the same reward is still the next one.
	/// </summary>
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;


	/// <summary>
	/// All three buttons go to one handler that branches on the sender; using = replaces any
	/// earlier onClick on these buttons.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get(btnFBShare).onClick = this.OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = this.OnClickFunction;
		UIEventListener.Get(btnOk).onClick = this.OnClickFunction;
	}
	

	protected override void OnIn(bool isFirstCall)
	{
		m_curInfo = RankManager.Instance.MyInfo(RankingType.League, 2); // league(2);//중급리그 2
		m_prevInfo = RankManager.Instance.MyPrevInfo(RankingType.League, 2); // league(2);

		// Both labels read m_curInfo and m_prevInfo, so the two loads above must come first.
		UpdateRankingLabel();
		UpdateFacebookShare();

		// Failure events stay subscribed while the panel is open and are removed in OnOut; the
		// success events are added per click instead.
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

	protected override void OnUpdate()
	{
		// 트위터 피드를 해서 리워드를 받을 때마다 리워드 인덱스가 올라가기 때문에, 리워드 정보를 다시 읽어옵니다.
		UpdateTwitterShare();
	}

	void OnClickFunction(GameObject go)
	{
		if (go == this.btnFBShare)
		{
			if (AccountManager.Instance.IsFacebookLogin)
				FacebookManager.Instance.Feed(
					Localization.Get("SNSFeed_LinkURL"),
					Localization.Get("SNSFeed_LinkName_TierUp"),
					Localization.Get("SNSFeed_Description_TopTierRankingUp", m_curInfo.Ranking),
					Localization.Get("SNSFeed_PictureUrl"),
					AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
			else
				FacebookManager.Instance.Login(null, true); // 로긴할때 피드하고 24시간 체크X
		}
		else if (go == this.btnTWShare)
		{
			if (TwitterAndroid.isLoggedIn())
			{
				// Removing before adding keeps at most one subscription when the button is pressed
				// again before a reply arrives.
				TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
				string strShare = Localization.Get("SNSFeed_Description_TopTierRankingUp", m_curInfo.Ranking) + Localization.Get("TwitterPost_Suffix");
				TwitterAndroid.postStatusUpdate(strShare);
			}
			else
			{
				// Removed again by either OnTwitterLoginSucceeded or OnTwitterLoginFailed; a login
				// does not post, so the user has to press share again.
				TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				TwitterAndroid.showLoginDialog(false);
			}
		}
		else if (go == this.btnOk)
		{
			Out();
		}
	}

	/// <summary>
	/// Only success has an effect; a failed or cancelled feed leaves the popup open.
	/// </summary>
	void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			BKNetwork.Instance.NotifyFacebookFeedMsg();
			Out();
			m_bGoliathShare = true;

			GameGoliath.Instance.EventShare(true, "facebook", "rank_up");
		}
	}

	/// <summary>
	/// Asks the server for the login reward only while the reward manager still reports it as
	/// claimable.
	/// </summary>
	void OnTwitterLoginSucceeded(string username) // TwitterLogin
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
		if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
			BKNetwork.Instance.NotifyTwitterLogin();
	}

	void OnTwitterLoginFailed(string error)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
	}

	/// <summary>
	/// The reward count is used as the index of the next TwitterFeed reward. The server is notified
	/// only when a reward exists at that index, but the popup closes and the share is reported
	/// either way.
	/// </summary>
	void OnTwitterRequestSucceeded(object results) // TwitterFeed
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;

		int count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
		AccountPeriodicRewardInfo info = AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, count);
		if (info != null)
			BKNetwork.Instance.NotifyTwitterFeedMsg(0);

		Out();
		m_bGoliathShare = true;

		GameGoliath.Instance.EventShare(true, "twitter", "rank_up");
	}

	/// <summary>
	/// Drops the success handler so a failed request leaves no stale subscription for the next
	/// click.
	/// </summary>
	void OnTwitterRequestFailed(string error)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}

	void UpdateRankingLabel()
	{
		labelCurRanking.text = CommonDefine.NumberToRankString(m_curInfo.Ranking);
		labelPrevRanking.text = CommonDefine.NumberToRankString(m_prevInfo.Ranking);
	}

	void UpdateFacebookShare()
	{		
		// The balloon shows only when the shard config allows Facebook feed rewards and the reward
		// manager returns an entry; otherwise it is hidden.
		AccountRewardInfo info = ShardConfigInfo.Instance.CanRecvFacebookFeedReward ? AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg) : null;	
		if (info == null)
		{
			goFBShareBalloon.SetActive(false);
		}
		else
		{
			goFBShareBalloon.SetActive(true);
			// At most one icon is active for a given cost type; cost types other than these three
			// hide all of them.
			spriteFBShareCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteFBShareChip.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteFBShareTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelFBShareReward.text = Localization.Get("Number", info.rewardCost);
		}
	}

	void UpdateTwitterShare()
	{
		// The current TwitterFeed count is passed as the index, so after each rewarded feed the
		// next call looks up the following reward.
		int count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
		AccountPeriodicRewardInfo info = ShardConfigInfo.Instance.CanRecvReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, count) : null;
		if (info == null)
		{
			goTWShareBalloon.SetActive(false);
		}
		else
		{
			// Skips the redraw while rewardOrder is unchanged, which keeps the per-update calls
			// cheap. A null reward hides the balloon but leaves the stored info as it was.
			if(m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == info.rewardOrder)
				return;

			m_prevTwShareRewardInfo = info;

			goTWShareBalloon.SetActive(true);
			spriteTWShareCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteTWShareChip.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteTWShareTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelTWShareReward.text = Localization.Get("Number", info.rewardCost);
		}
	}
}
