/*
 * Level-up popup. On opening it shows the player's level, gets the chip, cash and ticket rewards
 * for that level, and shows one localized count string in either the chip layout or the
 * cash/ticket layout. It subscribes to the Twitter failure events in OnIn and removes them in
 * OnOut. The share handlers post to Facebook or Twitter when the player is logged in, and start a
 * login otherwise. A successful post notifies the server, closes the popup and reports a share
 * event.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLevelUp : UIPopupPanel
{
	[SerializeField]	public UILabel	labelLevel;
	[SerializeField]	public GameObject	cashTicketObject;
	[SerializeField]	public UILabel	labelCashTicketRewardCount;
	[SerializeField]	public GameObject	chipObject;
	[SerializeField]	public UILabel	labelChipRewardCount;
	[SerializeField]	public UILabel	labelChipRewardCountLong;
	[SerializeField]	public GameObject	chipCountObject;
	[SerializeField]	public GameObject	chipCountObjectLong;
	[SerializeField]	public GameObject	btnFBShare;
	[SerializeField]	public GameObject	goFBShareBalloon;
	[SerializeField]	public GameObject	spriteFBShareCash;
	[SerializeField]	public GameObject	spriteFBShareChip;
	[SerializeField]	public GameObject	spriteFBShareTicket;
	[SerializeField]	public UILabel	labelFBShareReward;
	[SerializeField]	public GameObject	btnTWShare;
	[SerializeField]	public GameObject	goTWShareBalloon;
	[SerializeField]	public GameObject	spriteTWShareCash;
	[SerializeField]	public GameObject	spriteTWShareChip;
	[SerializeField]	public GameObject	spriteTWShareTicket;
	[SerializeField]	public UILabel	labelTWShareReward;

    /// <summary>
    /// A count string of 9 or more characters goes to the long chip label instead of the normal
    /// one.
    /// </summary>
    private const int chipLabelLongLength = 9;

	private	bool					m_bGoliathShare;
	private	AccountPeriodicRewardInfo	m_prevTwShareRewardInfo;

	protected override void OnIn(bool isFirstCall)
	{
		// The handlers are assigned with = rather than added, so reopening the popup does not
		// stack them.
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;

		labelLevel.text = AccountManager.Instance.Level.ToString();

		int	rewardChip;
		int	rewardCash;
		int	rewardTicket;

		AccountInfoManager.Instance.GetLevelUpReward(AccountManager.Instance.Level, out rewardChip, out rewardCash, out rewardTicket);

        // One count string is built from the largest of the three rewards. For example, chip 500,
        // cash 0 and ticket 0 gives a count of 500.
        string rewardString = Localization.Get("PopupLevelUp_RewardCount", Mathf.Max(rewardChip, rewardCash, rewardTicket));
        if (rewardChip > 0)
		{
			chipObject.SetActive(true);
			cashTicketObject.SetActive(false);

            bool isLongText = rewardString.Length >= chipLabelLongLength;
			labelChipRewardCount.text = isLongText ? string.Empty : rewardString;
			labelChipRewardCountLong.text = isLongText ? rewardString : string.Empty;
			chipCountObject.SetActive(!isLongText);
			chipCountObjectLong.SetActive(isLongText);
		}

		// This check runs after the chip block, so when both chips and cash or tickets are
		// positive, the cash/ticket layout wins. If all three are 0, neither block runs and both
		// layouts keep their prior state.
		if (rewardCash > 0 || rewardTicket > 0)
		{
			chipObject.SetActive(false);
			cashTicketObject.SetActive(true);
			labelCashTicketRewardCount.text = rewardString;
		}

		// These subscriptions must stay matched with the removals in OnOut, or handlers build up
		// across openings.
		Prime31.TwitterManager.loginFailedEvent += OnTwitterLoginFailed;
		Prime31.TwitterManager.requestDidFailEvent += OnTwitterRequestFailed;

		btnTWShare.SetActive(true);
		// After these lines, both share buttons are inactive.
		btnFBShare.SetActive(false);

		btnTWShare.SetActive(false);//! 트위터 보상 없애
	}
	
	protected override void OnOut()
	{
		Prime31.TwitterManager.loginFailedEvent -= OnTwitterLoginFailed;
		Prime31.TwitterManager.requestDidFailEvent -= OnTwitterRequestFailed;
	}
	
	protected override void OnUpdate()
	{

	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnFBShare)
		{
			if (AccountManager.Instance.IsFacebookLogin)
			{
				string linkURL = Localization.Get("SNSFeed_LinkURL");
                string linkName = Localization.Get("SNSFeed_LinkName_LevelUp");
                string description = Localization.Get("SNSFeed_Description_LevelUp", AccountManager.Instance.Level);
                string pictureUrl = Localization.Get("SNSFeed_PictureUrl");
				FacebookManager.Instance.Feed(linkURL, linkName, description, pictureUrl, AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
			}
			else
			{
				FacebookManager.Instance.Login(null, true);
			}
		}
		else if (go == btnTWShare)
		{
			if (Prime31.TwitterAndroid.isLoggedIn())
			{
				// The handler is removed before it is added, so repeated taps register it only
				// once.
				Prime31.TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				Prime31.TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
                string twitterMessage = Localization.Get("SNSFeed_Description_LevelUp", AccountManager.Instance.Level) + Localization.Get("TwitterPost_Suffix");
				Prime31.TwitterAndroid.postStatusUpdate(twitterMessage);
			}
			else
			{
				// This handler is added on each tap and removed by both the login success handler
				// and the login failure handler.
				Prime31.TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				Prime31.TwitterAndroid.showLoginDialog(false);
			}
		}
	}

	void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			BKNetwork.Instance.NotifyFacebookFeedMsg();
			Out();
			
			m_bGoliathShare = true;
			GameGoliath.Instance.EventShare(true, "facebook", "level_up");
		}
	}

	void OnTwitterLoginSucceeded(string username)
	{
		Prime31.TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
		// The server is told about the Twitter login only while that reward can still be claimed.
		if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
		{
			BKNetwork.Instance.NotifyTwitterLogin();
		}
	}
	
	void OnTwitterLoginFailed(string error)
	{
		Prime31.TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
	}
	
	void OnTwitterRequestSucceeded(object results)
	{
		Prime31.TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
		BKNetwork.Instance.NotifyTwitterFeedMsg(0);
		Out();
		
		m_bGoliathShare = true;
		GameGoliath.Instance.EventShare(true, "twitter", "level_up");
	}

	void OnTwitterRequestFailed(string error)
	{
		// A failed request also removes the success handler, so a later request that finishes does
		// not count as this share.
		Prime31.TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}
}
