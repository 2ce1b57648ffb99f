/*
 * Popup shown for the player's multi-ranking tier. It reads the current and previous ranking info
 * and turns each score into a progress value along a track. In OnUpdate it loops an animation that
 * slides the marker from the previous position to the current one: wait, ramp, wait, and start
 * over. It also offers Facebook and Twitter sharing, each with a balloon showing the reward for
 * sharing. Twitter failure events are subscribed in OnIn and removed in OnOut; each success
 * handler is added per action and removes itself when its login or request ends.
 */
using UnityEngine;
using Prime31;
using BKNetworkFrameworkCS;

public class PanelPopupRankChange : UIPopupPanel
{
    /// <summary>
    /// Loop states: StartWait holds the marker at the previous spot, Playing moves it, and EndWait
    /// holds it at the current spot before the loop restarts.
    /// </summary>
    enum AnimState
    {
        StartWait,
        Playing,
        EndWait,
    }

    private const float WaitAnimationTime = 0.5f;

    // UI
    //***********************************************************************
    public UISprite spriteTier;

    //***********
    public Transform meSpotObject;
    public Transform meSpotStartPosition;
    public Transform meSpotEndPosition;

    //***********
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

    private CRankingInfo m_curInfo;
    private CRankingInfo m_prevInfo;

    /// <summary>
    /// Progress values returned by CalcTotalRankProgress; m_animSpot is the value between them that
    /// is drawn this frame.
    /// </summary>
    private float m_prevSpot;
    private float m_curSpot;
    private float m_animSpot;

    /// <summary>
    /// m_animRate runs from 0 to 1 during Playing; m_animTime records when the current state began.
    /// </summary>
    private float m_animRate;
    private float m_animTime;

    private AnimState m_animState;

    /// <summary>
    /// Indexed by tier section minus one when building the Facebook picture text.
    /// </summary>
    private static string[] feedpicture_name = new[] { "ama", "semip", "pro", "master", "Grandmaster" };

    /// <summary>
    /// The last Twitter reward shown in the balloon, so UpdateTwitterShare redraws only when the
    /// reward order changes.
    /// </summary>
    private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

    // Event
    //***********************************************************************
	void Awake()
	{
        UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
        UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
        UIEventListener.Get(btnOk).onClick = OnClickFunction;
    }

	
    // Life cycle
    //***********************************************************************
    protected override void OnIn(bool isFirstCall)
    {
        m_curInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Multi);
        m_prevInfo = RankManager.Instance.MyPrevInfo(BKNetworkFrameworkCS.RankingType.Multi);

        RankingTierInfo tierInfo = RankManager.Instance.MyCurrentTierInfo(BKNetworkFrameworkCS.RankingType.Multi);
        // Each spot is computed with the tier of its own info, previous or current.
        RankingTierInfo prevTierInfo = RankManager.Instance.GetRankingTierInfo(m_prevInfo.Tier);

        spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(m_curInfo.Tier);

        m_prevSpot = m_curSpot = 0;
        // Both spots stay 0 while the player is unranked or a tier lookup returns null, so the
        // marker sits at the start.
        if(false == RankManager.Instance.Unranked(BKNetworkFrameworkCS.RankingType.Multi) && prevTierInfo != null)
        {
            m_prevSpot = RankManager.Instance.CalcTotalRankProgress(prevTierInfo, m_prevInfo.Score);
        }
        if(false == RankManager.Instance.Unranked(BKNetworkFrameworkCS.RankingType.Multi) && tierInfo != null)
        {
            m_curSpot = RankManager.Instance.CalcTotalRankProgress(tierInfo, m_curInfo.Score);
        }
        
        ChangeAnimationState(AnimState.StartWait);

		UpdateFacebookShare();

		// Matched by the removals in OnOut, so the handlers don't pile up across openings.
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
		// Runs every frame so the balloon follows changes in the periodic reward; the order check
		// inside keeps it from redrawing each frame.
		UpdateTwitterShare();

        switch (m_animState)
        {
            case AnimState.StartWait :
                {
                    // Half a second at the start spot before the marker moves.
                    if (TimeHelper.time - m_animTime >= 0.5f)
                    {
                        ChangeAnimationState(AnimState.Playing);
                    }
                }
                break;
            case AnimState.Playing :
                {
                    // The step is the fixed timestep per update, so the ramp takes 1 /
                    // fixedDeltaTime updates, e.g. 50 updates when it is 0.02.
                    m_animRate += TimeHelper.fixedDeltaTime;
                    if (m_animRate >= 1)
                    {
                        ChangeAnimationState(AnimState.EndWait);
                    }
                }
                break;
            case AnimState.EndWait :
                {
                    if (TimeHelper.time - m_animTime >= 0.5f)
                    {
                        ChangeAnimationState(AnimState.StartWait);
                    }
                }
                break;
        }

        // E.g. prev 0.2, cur 0.6 and rate 0.5 give 0.4.
        m_animSpot = m_prevSpot + (m_curSpot - m_prevSpot) * m_animRate;

        // Maps progress onto world x between the two markers, keeping y and z.
        float posX = (meSpotEndPosition.position.x - meSpotStartPosition.position.x) * m_animSpot + meSpotStartPosition.position.x;

        meSpotObject.position = new Vector3(posX, meSpotObject.position.y, meSpotObject.position.z);
    }



    // Event
    //***********************************************************************
    private void OnClickFunction(GameObject go)
    {
        if (go == btnFBShare)
        {
            if (AccountManager.Instance.IsFacebookLogin == true)
            {
                FacebookManager.Instance.Feed(
                    Localization.instance.Get("SNSFeed_LinkURL"),
                    Localization.instance.Get("SNSFeed_LinkName_TierUp"),
                                        Localization.instance.Get("SNSFeed_Description_TierUp", new object[] { RankManager.Instance.GetRankingTierInfo(m_curInfo.Tier).name }),
                                        Localization.instance.Get("SNSFeed_PictureUrl_TierUp", new object[] { feedpicture_name[(int)RankManager.Instance.GetTierSection(m_curInfo.Tier)-1] }),
                    AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
            }
            else
            {
                // This only logs in; no feed is sent, so the player taps share again after logging
                // in.
                FacebookManager.Instance.Login(null);
            }
        }

		else if (go == btnTWShare)
		{
			if (TwitterAndroid.isLoggedIn() == true)
			{
				// Removing before adding keeps a single handler even after repeated taps.
				TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
				TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;

				string msg = Localization.instance.Get("SNSFeed_Description_TierUp", new object[] { RankManager.Instance.GetRankingTierInfo(m_curInfo.Tier).name }) + Localization.instance.Get("TwitterPost_Suffix");
				TwitterAndroid.postStatusUpdate(msg);
			}
			else
			{
				TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
				TwitterAndroid.showLoginDialog();
			}
			
		}

        else if (go == btnOk)
        {
            Out();
        }
    }

    private void ChangeAnimationState(AnimState state)
    {
        m_animState = state;

        switch (state)
        {
            case AnimState.StartWait :
                {
                    m_animRate = 0;
                }
                break;
            case AnimState.EndWait :
                {
                    // Setting exactly 1 keeps the marker on the current spot during the end wait
                    // even if the ramp stepped past 1.
                    m_animRate = 1;
                }
                break;
        }

        // Every state change restarts the timer that the wait states compare against.
        m_animTime = TimeHelper.time;
    }

    private void OnFacebookFeedComplete(bool success)
    {
        if (success == true)
        {

            // Tells the server the feed was posted, then closes the popup.
            BKNetwork.Instance.NotifyFacebookFeedMsg();

            Out();
        }
    }

	private void OnTwitterLoginSucceeded(string username)
	{
        TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
        // The login reward is claimed only while AccountRewardManager still reports it possible.
        if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
        {
            // 보상 수령 Action
            BKNetwork.Instance.NotifyTwitterLogin();
        }
	}

	private void OnTwitterLoginFailed(string error)
	{
		TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
	}

	private void OnTwitterRequestSucceeded(object results)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;

        // A feed notification goes out only when a periodic Twitter reward is currently offered.
        AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);

        if (rewardInfo != null)
        { 
            BKNetwork.Instance.NotifyTwitterFeedMsg(0);
        }

		Out();
    }

	private void OnTwitterRequestFailed(string error)
	{
		TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
	}


	private void UpdateFacebookShare()
	{
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);

		// No reward info hides the balloon; otherwise the icon matching the reward cost type is
		// shown, with Gold using the cash icon, along with the amount.
		if (rewardInfo == null)
		{
			goFBShareBalloon.SetActive(false);
		}
		else
		{
			goFBShareBalloon.SetActive(true);

            spriteFBShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteFBShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		    spriteFBShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);

			labelFBShareReward.text = Localization.instance.Get("Number", new object[] { rewardInfo.rewardCost });
		}
	}

	private void UpdateTwitterShare()
	{
        // Refreshes the periodic reward data first so the lookup below reads it.
        AccountRewardManager.Instance.UpdatePeriodicRewardInfo();
        AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetCurrentPeriodicRewardInfo(CommonDefine.PeriodicRewardType.TwitterFeed);

        if (rewardInfo == null)
        {
            goTWShareBalloon.SetActive(false);
        }
        else
        {
            // The same reward order as last shown means the balloon already matches, so nothing is
            // redrawn.
            if (m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == rewardInfo.rewardOrder)
            {
                return;
            }
            m_prevTwShareRewardInfo = rewardInfo;

            goTWShareBalloon.SetActive(true);

            spriteTWShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
            spriteTWShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
            spriteTWShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);

            labelTWShareReward.text = Localization.instance.Get("Number", new object[] { rewardInfo.rewardCost });
        }
	}

}
