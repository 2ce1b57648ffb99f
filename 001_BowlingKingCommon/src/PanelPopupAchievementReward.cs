/*
 * Shows the reward popup for one achievement and lets the player share it on Facebook or Twitter.
 * OnIn reads the achievement from AchievementUI and starts the icon download. It then fills the
 * reward block for the reward type and sets up both share buttons, each with an optional balloon
 * that shows the periodic share reward; the Twitter balloon is refreshed again on every OnUpdate.
 * A share click posts if the player is logged in and otherwise starts a login, and a finished post
 * may request the periodic reward before closing the popup. OnOut removes the Twitter handlers,
 * stops the icon download keyed by m_wwwKey and tells AchievementUI the popup is closed.
 */
using System;
using UnityEngine;

public class PanelPopupAchievementReward : UIPopupPanel
{
    public UITexture texIcon;

    public UILabel labelTitle;

    public UnityEngine.GameObject goBallReward;

    public UITexture texBallRewardIcon;

    public UILabel labelBallRewardInfo;

    public UnityEngine.GameObject goChipReward;

    public UILabel labelChipRewardInfo;

    public UnityEngine.GameObject goTicketCashReward;

    public UnityEngine.GameObject spriteTicketReward;

    public UnityEngine.GameObject spriteCashReward;

    public UILabel labelTicketCashRewardInfo;

    public UnityEngine.GameObject btnFBShare;

    public UnityEngine.GameObject goFBShareBalloon;

    public UnityEngine.GameObject spriteFBShareCash;

    public UnityEngine.GameObject spriteFBShareChip;

    public UnityEngine.GameObject spriteFBShareTicket;

    public UILabel labelFBShareReward;

    public UnityEngine.GameObject btnTWShare;

    public UnityEngine.GameObject goTWShareBalloon;

    public UnityEngine.GameObject spriteTWShareCash;

    public UnityEngine.GameObject spriteTWShareChip;

    public UnityEngine.GameObject spriteTWShareTicket;

    public UILabel labelTWShareReward;

    private bool m_bGoliathShare;

    /// <summary>
    /// Achievement shown by this popup, copied from AchievementUI in OnIn. The update methods read
    /// it without a null check, so it must be set before they run.
    /// </summary>
    private AchievementInfo m_info;

    /// <summary>
    /// Key built from the icon URL by WWWManager.MakePrivateKey; OnOut passes it to StopWWW for the
    /// request started in UpdateAchievementInfo.
    /// </summary>
    private string m_wwwKey;

    private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

    protected override void OnIn(bool isFirstCall)
    {
        // Assigning onClick with = replaces any earlier handler, so repeated OnIn calls never
        // stack click handlers.
        UIEventListener.Get(this.btnFBShare).onClick = new UIEventListener.VoidDelegate(this.OnClickFunction);
        UIEventListener.Get(this.btnTWShare).onClick = new UIEventListener.VoidDelegate(this.OnClickFunction);
        // AchievementUI must hold the achievement before the popup opens, because the three update
        // calls below all read m_info.
        this.m_info = AchievementUI.Instance.CurrentPopupAchievementInfo;
        this.m_wwwKey = WWWManager.MakePrivateKey(this.m_info.iconUrl);
        this.UpdateAchievementInfo();
        this.UpdateReward();
        this.UpdateFacebookShare();
        // The failure handlers are added here for the whole time the popup is shown and removed in
        // OnOut; the success handlers are added only when a button is clicked.
        Prime31.TwitterManager.loginFailedEvent += new Action<string>(this.OnTwitterLoginFailed);
        Prime31.TwitterManager.requestDidFailEvent += new Action<string>(this.OnTwitterRequestFailed);
        this.UpdateTwitterShare();
    }

    protected override void OnOut()
    {
        // Removing a newly created delegate works because delegate equality compares the target
        // and the method, not the instance.
        Prime31.TwitterManager.loginFailedEvent -= new Action<string>(this.OnTwitterLoginFailed);
        Prime31.TwitterManager.requestDidFailEvent -= new Action<string>(this.OnTwitterRequestFailed);
        // Uses the same key as the load started in UpdateAchievementInfo.
        WWWManager.Instance.StopWWW(this.m_wwwKey);
        AchievementUI.Instance.ClosePopup();
    }

    protected override void OnUpdate()
    {
        // Rebuilt every update, so the Twitter balloon follows changes to the TwitterFeed count or
        // the shard config while the popup is open; the Facebook balloon is set only once in OnIn.
        this.UpdateTwitterShare();
    }

    private void OnClickFunction(UnityEngine.GameObject go)
    {
        if (go == this.btnFBShare)
        {
            // If logged in, the post goes out in this click. Otherwise only a login is started,
            // and the player must click again to post.
            if (AccountManager.Instance.IsFacebookLogin)
            {
                string text = string.Empty;
                string picture = string.Empty;
                // With a null m_info the description and picture stay empty, but the link URL and
                // link name still come from localization.
                if (this.m_info != null)
                {
                    text = Localization.Get("SNSFeed_Description_Achievement", new object[]
					{
						this.m_info.title
					});
                    picture = Localization.Get("SNSFeed_PictureUrl");
                }
                FacebookManager.Instance.Feed(Localization.Get("SNSFeed_LinkURL"), Localization.Get("SNSFeed_LinkName_Achievement"), text, picture, AccountManager.Instance.FacebookID, new FacebookManager.FeedCompleteDelegate(this.OnFacebookFeedComplete));
            }
            else
            {
                FacebookManager.Instance.Login(null, true);
            }
        }
        else if (go == this.btnTWShare)
        {
            // Login state and posting go straight through the Android Twitter plugin calls.
            if (Prime31.TwitterAndroid.isLoggedIn())
            {
                // Removing before adding keeps a single success handler even after several clicks.
                Prime31.TwitterManager.requestDidFinishEvent -= new Action<object>(this.OnTwitterRequestSucceeded);
                Prime31.TwitterManager.requestDidFinishEvent += new Action<object>(this.OnTwitterRequestSucceeded);
                string status = string.Empty;
                if (this.m_info != null)
                {
                    // Same localized description as the Facebook feed, with the Twitter suffix
                    // appended.
                    status = Localization.Get("SNSFeed_Description_Achievement", new object[]
					{
						this.m_info.title
					}) + Localization.Get("TwitterPost_Suffix");
                }
                Prime31.TwitterAndroid.postStatusUpdate(status);
            }
            else
            {
                // This handler lives for one login attempt: OnTwitterLoginSucceeded and
                // OnTwitterLoginFailed both remove it.
                Prime31.TwitterManager.loginSucceededEvent += new Action<string>(this.OnTwitterLoginSucceeded);
                Prime31.TwitterAndroid.showLoginDialog(false);
            }
        }
    }

    private void OnFacebookFeedComplete(bool success)
    {
        // On failure nothing happens and the popup stays open for another try.
        if (success)
        {
            // The reward request depends on the label's own activeSelf flag, not its active state
            // in the hierarchy.
            if (this.labelFBShareReward.gameObject.activeSelf)
            {
                BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.FacebookFeed, string.Empty, null);
            }
            base.Out();
            this.m_bGoliathShare = true;
            GameGoliath.Instance.EventShare(true, "facebook", "achievement_reward");
        }
    }

    private void OnTwitterLoginSucceeded(string username)
    {
        Prime31.TwitterManager.loginSucceededEvent -= new Action<string>(this.OnTwitterLoginSucceeded);
        // The server hears about the login only while AccountRewardManager still allows the
        // TwitterLogin reward.
        if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
        {
            BKNetwork.Instance.NotifyTwitterLogin();
        }
    }

    private void OnTwitterLoginFailed(string error)
    {
        Prime31.TwitterManager.loginSucceededEvent -= new Action<string>(this.OnTwitterLoginSucceeded);
    }

    private void OnTwitterRequestSucceeded(object results)
    {
        // A successful post and a failed request both go through RequestPeriodicReward, so both
        // end the same way.
        this.RequestPeriodicReward();
    }

    private void OnTwitterRequestFailed(string error)
    {
        this.RequestPeriodicReward();
    }

    private void RequestPeriodicReward()
    {
        // Requests the TwitterFeed reward only when the reward label itself is active, then closes
        // the popup and drops the success handler added on click.
        if (this.labelTWShareReward.gameObject.activeSelf)
        {
            BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.TwitterFeed, string.Empty, null);
        }
        base.Out();
        Prime31.TwitterManager.requestDidFinishEvent -= new Action<object>(this.OnTwitterRequestSucceeded);
        this.m_bGoliathShare = true;
        GameGoliath.Instance.EventShare(true, "twitter", "achievement_reward");
    }

    private void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
    {
        // The icon is shown only when the load succeeded and produced a texture; otherwise it
        // stays hidden as UpdateAchievementInfo left it. Unity's null check on texIcon is also
        // true for a destroyed object.
        if (this.texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
        {
            this.texIcon.gameObject.SetActive(true);
            this.texIcon.mainTexture = wwwObject.Texture;
        }
    }

    private void UpdateAchievementInfo()
    {
        // Kept hidden until OnIconTextureCallback receives a texture.
        this.texIcon.gameObject.SetActive(false);
        WWWManager.Instance.LoadWWWAsync(this.m_info.iconUrl, true, false, new WWWManager.CallbackLoadComplete(this.OnIconTextureCallback));
        this.labelTitle.text = this.m_info.title;
    }

    /// <summary>
    /// The amount is formatted once, for example rewardAmount 500 becomes "x" plus the localized
    /// Number text. Gold and Ticket share goTicketCashReward and switch between the cash and ticket
    /// sprites, while Chip and Ball each have their own block. Any other type leaves every block in
    /// its previous state.
    /// </summary>
    private void UpdateReward()
    {
        string text = string.Format("x{0}", Localization.Get("Number", new object[]
		{
			this.m_info.rewardAmount
		}));
        switch (this.m_info.rewardType)
        {
            case CommonDefine.RewardCostType.Gold:
                this.goBallReward.SetActive(false);
                this.goChipReward.SetActive(false);
                this.goTicketCashReward.SetActive(true);
                this.spriteTicketReward.SetActive(false);
                this.spriteCashReward.SetActive(true);
                this.labelTicketCashRewardInfo.text = text;
                break;
            case CommonDefine.RewardCostType.Chip:
                this.goBallReward.SetActive(false);
                this.goChipReward.SetActive(true);
                this.goTicketCashReward.SetActive(false);
                this.labelChipRewardInfo.text = text;
                break;
            case CommonDefine.RewardCostType.Ticket:
                this.goBallReward.SetActive(false);
                this.goChipReward.SetActive(false);
                this.goTicketCashReward.SetActive(true);
                this.spriteTicketReward.SetActive(true);
                this.spriteCashReward.SetActive(false);
                this.labelTicketCashRewardInfo.text = text;
                break;
            case CommonDefine.RewardCostType.Ball:
                {
                    this.goBallReward.SetActive(true);
                    this.goChipReward.SetActive(false);
                    this.goTicketCashReward.SetActive(false);
                    BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(this.m_info.rewardItemId);
                    // For an unknown ball id the texture keeps its previous value, but the amount
                    // label is still written.
                    if (ballInfo != null)
                    {
                        this.texBallRewardIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<UnityEngine.Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
                    }
                    this.labelBallRewardInfo.text = text;
                    break;
                }
        }
    }

    private void UpdateFacebookShare()
    {
        this.btnFBShare.SetActive(true);
        // The reward is looked up at the index given by the current FacebookFeed count. A null
        // result, or a shard config that forbids Facebook feed rewards, hides the balloon.
        int periodicRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.FacebookFeed);
        AccountPeriodicRewardInfo accountPeriodicRewardInfo = (!ShardConfigInfo.Instance.CanRecvFacebookFeedReward) ? null : AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.FacebookFeed, periodicRewardCount);
        if (accountPeriodicRewardInfo == null)
        {
            this.goFBShareBalloon.SetActive(false);
        }
        else
        {
            this.goFBShareBalloon.SetActive(true);
            // At most one of the three sprites matches the cost type; any other type shows none of
            // them.
            this.spriteFBShareCash.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
            this.spriteFBShareChip.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
            this.spriteFBShareTicket.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
            this.labelFBShareReward.text = Localization.Get("Number", new object[]
			{
				accountPeriodicRewardInfo.rewardCost
			});
        }
    }

    private void UpdateTwitterShare()
    {
        this.btnTWShare.SetActive(true);
        int periodicRewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
        // Same logic as UpdateFacebookShare but for TwitterFeed, gated by
        // ShardConfigInfo.CanRecvReward.
        AccountPeriodicRewardInfo accountPeriodicRewardInfo = (!ShardConfigInfo.Instance.CanRecvReward) ? null : AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, periodicRewardCount);
        if (accountPeriodicRewardInfo == null)
        {
            this.goTWShareBalloon.SetActive(false);
        }
        else
        {
            this.goTWShareBalloon.SetActive(true);
            this.spriteTWShareCash.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
            this.spriteTWShareChip.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
            this.spriteTWShareTicket.SetActive(accountPeriodicRewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
            this.labelTWShareReward.text = Localization.Get("Number", new object[]
			{
				accountPeriodicRewardInfo.rewardCost
			});
        }
    }
}
