/*
 * Drives the single-game result popup. On entry it plays the four child result panels, shows an ad
 * banner until the in-animation ends, and prices the retry button from the entry fee of the
 * current stage's next play. Retry opens the chip or cash shop when the balance is short, and
 * otherwise moves to the single game ready phase. The share buttons post to Facebook or Twitter,
 * logging in first when needed, and report shares to the server. Twitter handlers are subscribed
 * in OnIn and removed in OnOut, so those two must stay paired, and the Twitter reward badge is
 * polled every frame but redrawn only when its reward order changes.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;
using System;

public class PanelSingleResult : UIPopupPanel
{
    public GameObject spriteRetryChip;
    public GameObject spriteRetryCash;
    public UILabel labelRetryChip;

    public GameObject btnRetry;

    public PanelResultLevel			panelResultLevel;
    public PanelSingleResultMeProfile		panelSingleResultMeProfile;
    public PanelSingleResultTotalScore		panelSingleResultTotalScore;
    public PanelSingleResultRankInformation panelSingleResultRankInformation;

    // SNS Share
    public GameObject				btnFBShare;
    public GameObject				spriteFBShareCash;
    public GameObject				spriteFBShareChip;
    public GameObject				spriteFBShareTicket;
    public UILabel					labelFBShareReward;
    public Animation	animFBShare;

    public GameObject				btnTWShare;
    public GameObject				spriteTWShareCash;
    public GameObject				spriteTWShareChip;
    public GameObject				spriteTWShareTicket;
    public UILabel					labelTWShareReward;
    public Animation	animTWShare;

    public AudioClip				cannotJoinAudioClip;

    /// <summary>
    /// True from OnIn until the first update after the in/out animation stops, so HideBanner runs
    /// once per showing.
    /// </summary>
    private bool					m_isShowBanner;

    /// <summary>
    /// Twitter periodic reward last drawn, compared by rewardOrder so the per-frame refresh skips
    /// an unchanged reward; null until a reward is first drawn.
    /// </summary>
    private AccountPeriodicRewardInfo  m_prevTwShareRewardInfo = null;

    void Awake()
    {
        // All three buttons share OnClickFunction, which tells them apart by the clicked
        // GameObject.
        UIEventListener.Get(btnRetry).onClick  = OnClickFunction;

        UIEventListener.Get(btnFBShare).onClick  = OnClickFunction;
        UIEventListener.Get(btnTWShare).onClick  = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        UpdateFacebookShare();

        // OnOut removes these two handlers; without that removal each OnIn would stack another
        // copy.
        TwitterManager.loginFailedEvent += OnTwitterLoginFailed;
        TwitterManager.requestDidFailEvent += OnTwitterRequestFailed;
        btnTWShare.SetActive(true);
        UpdateTwitterShare();

        panelResultLevel.Play();
        panelSingleResultMeProfile.Play();
        panelSingleResultTotalScore.Play();
        panelSingleResultRankInformation.Play();

        m_isShowBanner = true;
        AdManager.Instance.ADMOB.ShowBanner();
        
        // The fee is for the next play, so after 3 plays of this stage the 4th play's fee is
        // shown.
        int stagePlayCnt = StageManager.Instance.GetStagePlayCnt(StageManager.Instance.CurrentStageId);
        EntryFeeInfo entryFee = StageInfoManager.Instance.GetSingleStageEntryFee(StageManager.Instance.CurrentStageId, stagePlayCnt + 1);

        spriteRetryChip.SetActive(entryFee.costType == CommonDefine.CostType.Chip);
        spriteRetryCash.SetActive(entryFee.costType == CommonDefine.CostType.Cash);
        labelRetryChip.text = Localization.instance.Get("Number", entryFee.costValue);
    }
    protected override void OnOut()
    {
        TwitterManager.loginFailedEvent -= OnTwitterLoginFailed;
        TwitterManager.requestDidFailEvent -= OnTwitterRequestFailed;
    }
    protected override void OnUpdate()
    {
        UpdateTwitterShare();

        // The banner stays up only while the in animation plays, then is hidden once.
        if(IsInOrOutAnimationPlaying == false && m_isShowBanner == true)
        {
            m_isShowBanner = false;
            AdManager.Instance.ADMOB.HideBanner();
        }
    }

    void Retry()
    {
        if (IsPlayPossible() == false)
        {
            // Rereads the same next-play fee as IsPlayPossible to choose which shop to open.
            int stagePlayCnt = StageManager.Instance.GetStagePlayCnt(StageManager.Instance.CurrentStageId);
            EntryFeeInfo entryFee = StageInfoManager.Instance.GetSingleStageEntryFee(StageManager.Instance.CurrentStageId, stagePlayCnt + 1);
            if (entryFee.costType == CommonDefine.CostType.Chip)
            {
                ShopUI.Instance.OpenChipShop();
            }
            else if (entryFee.costType == CommonDefine.CostType.Cash)
            {
                ShopUI.Instance.OpenCashShop();
            }
            // The cannot-join sound plays whether or not a shop was opened.
            AudioManager.Instance.PlayAudioClip(cannotJoinAudioClip);
        }
        else
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameReady);
        }
    }

    /// <summary>
    /// Compares the balance matching the fee's cost type; any type other than cash is checked
    /// against chips, e.g. a 500 chip fee with 499 chips gives false.
    /// </summary>
    bool IsPlayPossible()
    {
        int stagePlayCnt = StageManager.Instance.GetStagePlayCnt(StageManager.Instance.CurrentStageId);
        EntryFeeInfo entryFee = StageInfoManager.Instance.GetSingleStageEntryFee(StageManager.Instance.CurrentStageId, stagePlayCnt + 1);
        if (entryFee.costType == CommonDefine.CostType.Cash)
        {
            return AccountManager.Instance.Cash >= entryFee.costValue;
        }
        return AccountManager.Instance.Chip >= entryFee.costValue;
    }

    #region 버튼 이벤트
    void OnClickFunction(GameObject go)
    {
        if (go == btnRetry)
        {
            Retry();
        }
        else if (go == btnFBShare)
        {
            if (AccountManager.Instance.IsFacebookLogin == true)
            {
                string linkName = Localization.instance.Get("SNSFeed_LinkName_SingleResult");
                string description = Localization.instance.Get("SNSFeed_Description_SingleResult", BowlingGameSystem.Instance.LastMyScore);
                string pictureUrl = Localization.instance.Get("SNSFeed_PictureUrl_SingleResult");
                FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"), linkName, description, pictureUrl, AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
            }
            else
            {
                // Login gets no callback, so no feed is posted from here after logging in;
                // pressing share again posts it.
                FacebookManager.Instance.Login(null);
            }
        }
        else if (go == btnTWShare)
        {
            if (TwitterAndroid.isLoggedIn() == true)
            {
                // Removing before adding keeps at most one subscription after repeated presses;
                // the failure handler and the success handler's reporting branch remove it again.
                TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
                TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
                string description = Localization.instance.Get("SNSFeed_Description_SingleResult", BowlingGameSystem.Instance.LastMyScore)
                    + Localization.instance.Get("TwitterPost_Suffix");
                TwitterAndroid.postStatusUpdate(description);
            }
            else
            {
                // One-shot subscription: both OnTwitterLoginSucceeded and OnTwitterLoginFailed
                // unsubscribe it.
                TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
                TwitterAndroid.showLoginDialog();
            }
        }
    }
    #endregion

    #region Social Feed
    /// <summary>
    /// A successful feed notifies the server and hides the button for the rest of this popup.
    /// </summary>
    private void OnFacebookFeedComplete(bool success)
    {
        if (success == true)
        {
            BKNetwork.Instance.NotifyFacebookFeedMsg();
            btnFBShare.SetActive(false);
        }
    }

    private void OnTwitterLoginSucceeded(string username)
    {
        TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;

        // The server is notified of the login only while the Twitter login reward is still
        // possible.
        if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin) == true)
        {
            BKNetwork.Instance.NotifyTwitterLogin();
        }
    }

    private void OnTwitterLoginFailed(string error)
    {
        TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
    }

    private void OnTwitterRequestSucceeded(object results)
    {
        bool isSucceeded = false;
        // The cast requires the request result to be a string-keyed dictionary; its "text" entry
        // is the posted text.
        Dictionary<string, object> dicResult = (Dictionary<string, object>)results;
        object tempObj = null;
        if (dicResult.TryGetValue("text", out tempObj))
        {
            string resultText = Convert.ToString(tempObj);
            if (resultText.Contains(TwitterPostScreenShot.m_postTextParts))
            {
                isSucceeded = true;
            }
        }
        // A text containing TwitterPostScreenShot.m_postTextParts is left alone with this handler
        // still subscribed; any other result, including one without a "text" key, takes this
        // branch.
        if (isSucceeded == false)
        {
            TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;

            AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
            if (rewardInfo != null)
            {
                // Reports only while a periodic Twitter reward is current, passing 0.
                BKNetwork.Instance.NotifyTwitterFeedMsg(0);
            }

            btnTWShare.SetActive(false);
        }
    }

    private void OnTwitterRequestFailed(string error)
    {
        TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
    }

    /// <summary>
    /// Runs once per OnIn; a null reward info hides the amount and plays the stop clip.
    /// </summary>
    private void UpdateFacebookShare()
    {
        AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);
        if (rewardInfo == null)
        {
            labelFBShareReward.gameObject.SetActive(false);
            animFBShare.Play("ShareFlippingStop");
        }
        else
        {
            labelFBShareReward.gameObject.SetActive(true);
            animFBShare.PlayQueued("ShareFlipping");

            // The Gold reward cost type lights the cash sprite.
            spriteFBShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
            spriteFBShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
            spriteFBShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);

            labelFBShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
        }
    }

    private void UpdateTwitterShare()
    {
        // Refreshes periodic reward data before reading it, which happens every frame because
        // OnUpdate calls this method.
        AccountRewardManager.Instance.UpdatePeriodicRewardInfo();

        AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);
        if (rewardInfo == null)
        {
            labelTWShareReward.gameObject.SetActive(false);
            // Checking IsPlaying stops the per-frame call from restarting the stop clip.
            if (animTWShare.IsPlaying("ShareFlippingStop") == false)
            {
                animTWShare.Play("ShareFlippingStop");
            }
        }
        else
        {
            // An unchanged reward order returns early, so the flipping clip is not requeued each
            // frame.
            if (m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == rewardInfo.rewardOrder)
            {
                return;
            }
            else
            {
                m_prevTwShareRewardInfo = rewardInfo;
            }

            labelTWShareReward.gameObject.SetActive(true);
            // PlayQueued starts the flipping clip after the current clip instead of cutting it
            // off.
            animTWShare.PlayQueued("ShareFlipping");

            spriteTWShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
            spriteTWShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
            spriteTWShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);

            labelTWShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
        }
    }
    #endregion
}
