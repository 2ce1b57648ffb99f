using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupRewardCenter : UIPopupPanel
{
    private enum CollectButtonAnim
    {
        RisingChipsCollect = 0,
        RisingChips5000 = 1,
        RisingChipsTimer = 2,
        RisingChipJustTime = 3,
    }

    private enum TapType
    {
        None = 0,
        GetFreeChips = 1,
        InviteFriends = 2,
    }

    public enum WatchVideoType
    {
        Chip,
        Item,
        Diamond,
        SizeUp,
        NoGutter,
        Progressive,
    }

    public GameObject btnGetFreeChips;
    public UIToggle checkboxGetFreeChips;
    public GameObject btnInviteFriends;
    public UIToggle checkboxInviteFriends;
    public UIDragScrollView getFreeChipsDragPanel;
    public UIGrid getFreeChipsUiGrid;

    public GameObject goFreeChipsBottom;
    public GameObject slotCollect;
    public GameObject slotWatchVideo;
    public GameObject slotTwitterLogin;
    public GameObject slotWatchVideoSizeUp;
    public GameObject slotWatchVideoGutter;
    public GameObject btnCollect;
    public Animation animCollect;
    public string[] animationNames;
    public GameObject goParticleCollect;
    public ParticleSystem particleCollect;
    public UILabel labelCollectChip;
    public UILabel labelNewCollectChip;
    public UILabel labelResetCollectChip;
    public AudioClip[] collectAudioClips;
    public GameObject btnWatchVideo;
    public UILabel labelWatchVideo;
    public UISprite spriteWatchVideo;
    public GameObject btnTwitterLogin;
    public UILabel labelTwitterLogin;
    public GameObject btnCashOfferwall;
    public GameObject btnChipOfferwall;
    public GameObject btnWatchVideoSizeUp;
    public GameObject btnWatchVideoGutter;
    public GameObject slotWatchVideoDiamond;
    public GameObject btnWatchVideoDiamond;

    public GameObject goInviteFriendsBottom;
    public UILabel labelInviteMsg;
    public GameObject btnAllFriendInvite;
    public GameObject friendOriginalSlot;
    public UIGrid friendUiGrid;
    public GameObject btnFacebookLogin;

    private int m_nOldDailyInviteCnt;

    private TapType m_tapType = TapType.None;
    private bool m_isInCollect = false;
    WatchVideoType m_watchVideoRewardType = WatchVideoType.Chip;

    private const int MaxInviteFriendSlotCount = 50;
    private int m_invitedCount = 0;
    private bool m_bGoliathShare = false;
    private List<GameObject> m_listFriendSlots = new List<GameObject>();

    public PanelPopupWhyWait panelPopupWhyWait { get { return PrefabManager.Instance.panelPopupWhyWait; } }

    protected override void OnIn(bool isFirstCall)
	{
        AdManager.Instance.Fyber.VirtualCurrencyRequest();
        UIEventListener.Get(btnGetFreeChips).onClick = OnClickFunction;
        UIEventListener.Get(btnInviteFriends).onClick = OnClickFunction;
        UIEventListener.Get(btnCollect).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideo).onClick = OnClickFunction;
        if (null != slotTwitterLogin)
            UIEventListener.Get(btnTwitterLogin).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideoDiamond).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideoSizeUp).onClick = OnClickFunction;
        UIEventListener.Get(btnWatchVideoGutter).onClick = OnClickFunction;
        UIEventListener.Get(btnFacebookLogin).onClick = OnClickFunction;
        UIEventListener.Get(btnAllFriendInvite).onClick = OnClickFunction;
        UIEventListener.Get(btnCashOfferwall).onClick = OnClickFunction;
        UIEventListener.Get(btnChipOfferwall).onClick = OnClickFunction;

        if (btnCashOfferwall != null && btnCashOfferwall.transform.parent != null) {
            btnCashOfferwall.transform.parent.gameObject.SetActive (AccountManager.Instance.IsViewOfferForTapjoy);
        }

        if (btnChipOfferwall != null && btnChipOfferwall.transform.parent != null) {
            btnChipOfferwall.transform.parent.gameObject.SetActive (AccountManager.Instance.IsViewOfferForSuperSonic);
        }

        if (btnChipOfferwall != null && btnChipOfferwall.transform.parent != null) {
            btnChipOfferwall.transform.parent.gameObject.SetActive (false);
        }

        RewardCenterManager.Instance.CallbackFunction = WatchVideoProgressive;
        if (RewardCenterManager.Instance.PanelRewardCenter == null) {
            RewardCenterManager.Instance.PanelRewardCenter = this;
        }

        // Reward Center OPEN!

        if (isFirstCall)
		{
            friendOriginalSlot.SetActive(false);

            if (!OptionManager.Instance.IsVideoAD)
            {
                slotWatchVideo.SetActive(false);
                slotWatchVideoSizeUp.SetActive(false);
                slotWatchVideoGutter.SetActive(false);
                slotWatchVideoDiamond.SetActive(false);
                getFreeChipsUiGrid.sorting = UIGrid.Sorting.Alphabetic;
                getFreeChipsUiGrid.Reposition();
            }

            if (!RewardCenterManager.Instance.RewardDiamondOn)
            {
                slotWatchVideoDiamond.SetActive(false);
            }
        }

        BKNetwork.Instance.AddCollectChipAck(OnCollectChipAck);
        Prime31.TwitterManager.loginSucceededEvent += OnTwitterLoginSucceeded;
        Prime31.TwitterManager.requestDidFinishEvent += OnTwitterRequestSucceeded;
        Prime31.TwitterManager.requestDidFailEvent += OnTwitterRequestFailed;

        AdManager.Instance.Fyber.eventBrandEngageResult += OnImpactVideoCompleted;
        AdManager.Instance.Fyber.RewardCenterAvailable = true;

        SelectTap(TapType.GetFreeChips, true);
        getFreeChipsUiGrid.Reposition();
    }

    void UpdateWatchVideoUI()
    {

        if (RewardCenterManager.Instance.ContinuouslyRewardOn)
        {
            AccountPeriodicRewardInfo periodicRewardInfo = RewardCenterManager.Instance.GetPeriodicRewardInfo();
            if (periodicRewardInfo != null)
            {
                if (labelWatchVideo != null)
                {
                    if (!labelWatchVideo.gameObject.activeSelf)
                    {
                        labelWatchVideo.gameObject.SetActive(true);
                    }
                    labelWatchVideo.text = Localization.Get("RefProgressiveBtn3",
                                                       string.Format("+{0:#,###}", periodicRewardInfo.rewardCost),
                                                       RewardCenterManager.Instance.GetItemTypeName(periodicRewardInfo.rewardCostType));
                }
                if (labelResetCollectChip != null)
                {
                    if (labelResetCollectChip.gameObject.activeSelf)
                    {
                        labelResetCollectChip.gameObject.SetActive(false);
                    }
                }
                if (spriteWatchVideo != null)
                {
                    spriteWatchVideo.spriteName = RewardCenterManager.Instance.GetItemTypeToName(periodicRewardInfo.rewardCostType);
                }
            }
            else
            {
                if (!AccountManager.Instance.IsInContinueRewardTime)
                {
                    if (labelWatchVideo != null)
                    {
                        if (labelWatchVideo.gameObject.activeSelf)
                        {
                            labelWatchVideo.gameObject.SetActive(false);
                        }
                    }
                    if (labelResetCollectChip != null)
                    {
                        if (!labelResetCollectChip.gameObject.activeSelf)
                        {
                            labelResetCollectChip.gameObject.SetActive(true);
                        }
                        labelResetCollectChip.text = RewardCenterManager.Instance.GetRemainTime();
                    }
                    if (spriteWatchVideo != null)
                    {
                        spriteWatchVideo.spriteName = string.Empty;
                    }
                }
                else
                {
                    ResetContinueReward();
                }
            }
        }
        else
        {
            AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Advertisement);
            if (rewardInfo != null)
            {
                labelWatchVideo.text = Localization.Get("PopupRewardCenter_WatchVideo", rewardInfo.rewardCost.ToString());
            }
        }
    }

    void ResetContinueReward()
    {
        if (RewardCenterManager.Instance.CurrentRewardCenterList != null && RewardCenterManager.Instance.CurrentRewardCenterList.gameObject != null)
        {
            if (!RewardCenterManager.Instance.CurrentRewardCenterList.gameObject.activeSelf)
            {
                RewardCenterManager.Instance.ResetContinueReward();
            }
        }
        else
        {
            RewardCenterManager.Instance.ResetContinueReward();
        }
    }

    protected override void OnOut()
	{
        BKNetwork.Instance.DeleteCollectChipAck(OnCollectChipAck);

        Prime31.TwitterManager.loginSucceededEvent -= OnTwitterLoginSucceeded;
        Prime31.TwitterManager.requestDidFinishEvent -= OnTwitterRequestSucceeded;
        Prime31.TwitterManager.requestDidFailEvent -= OnTwitterRequestFailed;

        AdManager.Instance.Fyber.eventBrandEngageResult -= OnImpactVideoCompleted;
        
        AdManager.Instance.Fyber.RewardCenterAvailable = false;
    }
    
    void OnEnable()
    {
        BKNetwork.Instance.AddNotifyPayReward(NotifyPayReward);
    }

    void OnDisable()
    {
        BKNetwork.Instance.DeleteNotifyPayReward(NotifyPayReward);
    }

    protected override void OnUpdate()
    {
        UpdateCollect();

        if (RewardCenterManager.Instance.ContinuouslyRewardOn)
        {
            UpdateWatchVideoUI();
        }

        if (m_nOldDailyInviteCnt != AccountManager.Instance.DailyInviteCnt)
        {
            UpdateDailyInviteCnt();
        }
    }

    void callbackCollect(bool is_val)
    {
        if (is_val)
        {
            if (m_isInCollect)
            {
                BKNetwork.Instance.CollectChipReq(CommonDefine.CollectType.After_CoolTime);
            }
            else
            {
                UIPopupPanelManager.PlayPopup(panelPopupWhyWait);
            }
        }
    }

    void WatchVideoProgressive(bool is_val)
    {
#if GDPR_MODE
        GDPRManager.Instance.ClickGetAd(callbackWatchVideoProgressive, FyberPlugin.MediationConstants.SceneId_Reward_Center, false);
#elif P2W_MODE
        callbackWatchVideoProgressive(true);
#endif
    }

    void callbackWatchVideoProgressive(bool is_val)
    {
        if (is_val)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);

            int nRewardCost = 0;
            int count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive);
            AccountPeriodicRewardInfo rewardInfo = AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, count);
            if (rewardInfo != null)
            {
                nRewardCost = rewardInfo.rewardCost;
            }

            AdManager.Instance.Fyber.RewardCenterAvailable = true;

            AdManager.Instance.Fyber.RequestRewardVideo(FyberPlugin.MediationConstants.SceneId_Reward_Center, nRewardCost, PanelPopupRewardCenter.WatchVideoType.Progressive.ToString(), "");

            m_watchVideoRewardType = WatchVideoType.Progressive;
        }
    }

    void callbackWatchVideo(bool is_val)
    {
        if (is_val)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);

            int nRewardCost = 0;
            AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Advertisement);
            if (rewardInfo != null)
            {
                nRewardCost = rewardInfo.rewardCost;
            }

            AdManager.Instance.Fyber.RewardCenterAvailable = true;

            AdManager.Instance.Fyber.RequestRewardVideo(FyberPlugin.MediationConstants.SceneId_Reward_Center, nRewardCost, WatchVideoType.Chip.ToString(), "");

            m_watchVideoRewardType = WatchVideoType.Chip;
        }
    }

    void callbackWatchVideoDiamond(bool is_val)
    {
        if (is_val)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);

            int nRewardCost = 0;
            AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Advertisement_Diamond);
            if (rewardInfo != null)
            {
                nRewardCost = rewardInfo.rewardCost;
            }

            AdManager.Instance.Fyber.RewardCenterAvailable = true;

            AdManager.Instance.Fyber.RequestRewardVideo(FyberPlugin.MediationConstants.SceneId_Reward_Center, nRewardCost, WatchVideoType.Diamond.ToString(), "");

            m_watchVideoRewardType = WatchVideoType.Diamond;
        }
    }

    void callWatchVideoSizeUp(bool is_val)
    {
        if (is_val)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);

            int nRewardCost = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer1);

            AdManager.Instance.Fyber.RewardCenterAvailable = true;

            AdManager.Instance.Fyber.RequestRewardVideo(FyberPlugin.MediationConstants.SceneId_Reward_Center, nRewardCost, "Item", "4");

            m_watchVideoRewardType = WatchVideoType.SizeUp;
        }
    }

    void callWatchVideoGutter(bool is_val)
    {
        if (is_val)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);

            int nRewardCost = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer2);

            AdManager.Instance.Fyber.RewardCenterAvailable = true;

            AdManager.Instance.Fyber.RequestRewardVideo(FyberPlugin.MediationConstants.SceneId_Reward_Center, nRewardCost, "Item", "5");

            m_watchVideoRewardType = WatchVideoType.NoGutter;
        }
    }

    void callCashOfferwall(bool is_val)
    {
        if (is_val)
        {
            BKNetwork.Instance.NotifyOfferwallClick((int)CommonDefine.OfferwallType.Cash);
            AdManager.Instance.TapjoyOfferWall(true);
        }
    }

    void OnClickFunction(GameObject go)
    {

        if (btnGetFreeChips == go)
        {
            SelectTap(TapType.GetFreeChips);
        }
        else if (btnInviteFriends == go)
        {
            SelectTap(TapType.InviteFriends);
        }
        else if (btnCollect == go)
        {
            callbackCollect(true);
        }
        else if (btnWatchVideo == go)
        {
            if (RewardCenterManager.Instance.ContinuouslyRewardOn)
            {
                if (RewardCenterManager.Instance.ContinuouslyPanelOn)
                {
                    PopupUI.Instance.OpenRewardCenterList();
                }
                else if (!RewardCenterManager.Instance.IsEndPeriodicRewardInfo())
                {
#if GDPR_MODE
                    GDPRManager.Instance.ClickGetAd(callbackWatchVideoProgressive, "video_ad");
#elif P2W_MODE
                    callbackWatchVideoProgressive(true);
#endif
                }
            }
            else
            {
#if GDPR_MODE
                GDPRManager.Instance.ClickGetAd(callbackWatchVideo, "video_ad");
#elif P2W_MODE
                callbackWatchVideo(true);
#endif
            }
        }
        else if (go == btnTwitterLogin)
		{
            Prime31.TwitterAndroid.showLoginDialog(false);
        }
        else if (go == btnWatchVideoDiamond)
        {
#if GDPR_MODE
            GDPRManager.Instance.ClickGetAd(callbackWatchVideoDiamond, "video_ad");
#elif P2W_MODE
            callbackWatchVideoDiamond(true);
#endif
        }
        else if (go == btnWatchVideoSizeUp)
        {
#if GDPR_MODE
            GDPRManager.Instance.ClickGetAd(callWatchVideoSizeUp, "video_ad");
#elif P2W_MODE
            callWatchVideoSizeUp(true);
#endif
        }
        else if (go == btnWatchVideoGutter)
        {
#if GDPR_MODE
            GDPRManager.Instance.ClickGetAd(callWatchVideoGutter, "video_ad");
#elif P2W_MODE
            callWatchVideoGutter(true);
#endif
        }
        else if (btnFacebookLogin == go)
        {
            FacebookManager.Instance.Login(OnFacebookLoginComplete, true);
        }
        else if (go == btnAllFriendInvite)
        {
            InviteAllFriend();
        }
        else if (go == btnCashOfferwall)
        {
#if GDPR_MODE
            GDPRManager.Instance.ClickGetAd(callCashOfferwall, FyberPlugin.MediationConstants.SceneId_Offerwall);
#elif P2W_MODE
            callCashOfferwall(true);
#endif
        }
        else if (go == btnChipOfferwall)
        {
        }
    }

    void InviteAllFriend()
    {
        if (!InviteFriendManager.Instance.IsFBFriendList)
        {
            InviteFriendManager.Instance.OpenInviteFriend(OnInviteFriendComplete);
        }
        else
        {
            List<FacebookInvitableFriend> listInvitableFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);
            int chooseRnageBegin = 0;
            int chooseRangeEnd = listInvitableFriend.Count;
            if (listInvitableFriend.Count > MaxInviteFriendSlotCount)
            {
                chooseRnageBegin = Random.Range(0, listInvitableFriend.Count - MaxInviteFriendSlotCount + 1);
                chooseRangeEnd = MaxInviteFriendSlotCount + chooseRnageBegin;
            }
            List<string> listInviteIds = new List<string>();
            for (int i = chooseRnageBegin; i < chooseRangeEnd; ++i)
            {
                listInviteIds.Add(listInvitableFriend[i].inviteToken);
            }
            if (listInviteIds.Count != 0)
                FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), listInviteIds.ToArray(), OnInviteFriendComplete);
        }
    }

    public void OnUpdateContinuedRewardCenter(int nRemainTime)
    {
        AccountManager.Instance.SetRemainContinueRewardTime(nRemainTime);
    }

    void OnCollectChipAck()
    {
        if (m_isInCollect)
        {
            labelCollectChip.text = Localization.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingReward);
            animCollect.Play(animationNames[(int)CollectButtonAnim.RisingChips5000]);
        }
        else
        {
            labelCollectChip.text = Localization.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingCoolTimeResetReward);
            animCollect.Play(animationNames[(int)CollectButtonAnim.RisingChipsTimer]);
        }

        goParticleCollect.SetActive(true);
        particleCollect.Play();

        foreach (AudioClip audioClip in collectAudioClips)
            AudioManager.Instance.PlayAudioClip(audioClip);
    }

    void OnTwitterLoginSucceeded(string username)
    {
        DestroyImmediate(slotTwitterLogin);
        slotTwitterLogin = null;
        getFreeChipsUiGrid.sorting = UIGrid.Sorting.Alphabetic;
        getFreeChipsUiGrid.Reposition();

        if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
            BKNetwork.Instance.NotifyTwitterLogin();

        PostTwitterLogin();
    }

    void OnTwitterRequestSucceeded(object results)
    {
        if (null != slotTwitterLogin)
            slotTwitterLogin.SetActive(false);

        if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
            BKNetwork.Instance.NotifyTwitterLogin();

        m_bGoliathShare = true;

        GameGoliath.Instance.EventShare(true, GameGoliath.TWITTER, GameGoliath.REWARD_CENTER);
    }

    void HandleOnTwitterPostResult(ISN_Result res)
    {
        if (res.IsSucceeded)
        {
            DestroyImmediate(slotTwitterLogin);
            slotTwitterLogin = null;
    
            getFreeChipsUiGrid.sorting = UIGrid.Sorting.Alphabetic;
            getFreeChipsUiGrid.Reposition();

            if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
                BKNetwork.Instance.NotifyTwitterLogin();

            if (null != slotTwitterLogin)
                slotTwitterLogin.SetActive(false);

            m_bGoliathShare = true;
            GameGoliath.Instance.EventShare(true, GameGoliath.TWITTER, GameGoliath.REWARD_CENTER);
        }
    }

    void OnTwitterRequestFailed(string error)
    {
    }

    void OnFacebookLoginComplete(bool success)
    {
        if (success)
        {
            StartCoroutine(WaitFacebookFriendLoaded());
            btnFacebookLogin.SetActive(false);
            PopupUI.Instance.OpenTouchDefence();
        }
    }

    void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
    {
        if (!skipped)
        {
            if (m_watchVideoRewardType == WatchVideoType.SizeUp)
            {
                UIPopupPanelManager.Instance.OpenTouchDefence();
                BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.VideoAD_Offer1, FyberPlugin.MediationConstants.SceneId_Reward_Center, NotifyPayPeriodicReward);
            }
            else if (m_watchVideoRewardType == WatchVideoType.NoGutter)
            {
                UIPopupPanelManager.Instance.OpenTouchDefence();
                BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.VideoAD_Offer2, FyberPlugin.MediationConstants.SceneId_Reward_Center, NotifyPayPeriodicReward);
            }
            else
            {
                CommonDefine.RewardType rewardType = CommonDefine.RewardType.Advertisement;
                switch (m_watchVideoRewardType)
                {
                    case WatchVideoType.Chip:
                        rewardType = CommonDefine.RewardType.Advertisement;
                        break;
                    case WatchVideoType.Item:
                        rewardType = CommonDefine.RewardType.Advertisement_CSItem;
                        break;
                    case WatchVideoType.Diamond:
                        rewardType = CommonDefine.RewardType.Advertisement_Diamond;
                        break;
                    case WatchVideoType.Progressive:
                        rewardType = CommonDefine.RewardType.ProgressReward;
                        break;
                }

                UIPopupPanelManager.Instance.OpenTouchDefence();
                if (rewardType == CommonDefine.RewardType.ProgressReward)
                {
                    BKNetwork.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.ePeriodicRewardType_Progressive, FyberPlugin.MediationConstants.SceneId_Reward_Center, NotifyPayPeriodicReward);
                }
                else
                {
                    BKNetwork.Instance.NotifyADReward((int)rewardType, FyberPlugin.MediationConstants.SceneId_Reward_Center);
                }
            }

            SelectTap(TapType.GetFreeChips);
        }
    }

    void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
    {
        if (success)
        {
            UpdateFriendList();
            
            if (listOverlapFacebookIDs.Count > 0)
            {
                PopupUI.Instance.OpenTouchDefence();
                FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, GetOverlapInviteUserName);
            }
            else if (AccountManager.Instance.InviteFriendCount >= 21)
            {
                PopupUI.Instance.OpenMaxInvite();
            }
        }
    }
    
    void GetOverlapInviteUserName(bool success, List<string> strNames)
    {
        PopupUI.Instance.CloseTouchDefence();
        if (success)
        {
            PopupUI.Instance.OpenAlreadyInvitedFriendsList(strNames);
        }
    }

    void UpdateAdReward()
    {
        int count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer1);
        AccountPeriodicRewardInfo rewardInfo = ShardConfigInfo.Instance.CanRecvAdReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.VideoAD_Offer1, count) : null;
        slotWatchVideoSizeUp.SetActive(rewardInfo != null);

        count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.VideoAD_Offer2);
        rewardInfo = ShardConfigInfo.Instance.CanRecvAdReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.VideoAD_Offer2, count) : null;
        slotWatchVideoGutter.SetActive(rewardInfo != null);
    }

    void NotifyPayReward(CommonDefine.RewardType rewardType, CommonDefine.RewardCostType rewardCostType, int itemId, int count)
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }

    void NotifyPayPeriodicReward(CommonDefine.PeriodicRewardType rewardType)
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
        UpdateWatchVideoUI();
        UpdateGetFreeChipsTap();
    }
    

    // tap
    void UpdateGetFreeChipsTap()
    {
        checkboxGetFreeChips.isChecked = true;
        checkboxInviteFriends.isChecked = false;
        goFreeChipsBottom.SetActive(true);

        slotCollect.SetActive(ShardConfigInfo.Instance.IsColletingOn);
        bool isRewardPossible = ShardConfigInfo.Instance.CanRecvAdReward;
        bool isTwitterLogin = false;
        isTwitterLogin = Prime31.TwitterAndroid.isLoggedIn();
        if (null != slotTwitterLogin)
        {
            if (!ShardConfigInfo.Instance.CanRecvReward)
            {
                slotTwitterLogin.SetActive(false);
            }
            else
            {
                if (!AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.TwitterLogin))
                {
                    slotTwitterLogin.SetActive(false);
                }
                else
                {
                    slotTwitterLogin.SetActive(true);
                    AccountRewardInfo configInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.TwitterLogin);
                    if (configInfo != null)
                    {
                        labelTwitterLogin.text = Localization.Get("PopupRewardCenter_TwitterLogin", configInfo.rewardCost.ToString());
                    }
                }
            }
        }

        goInviteFriendsBottom.SetActive(false);
        goParticleCollect.SetActive(false);

        if (isRewardPossible)
        {
            UpdateWatchVideoUI();
            UpdateAdReward();
        }

        UpdateCollectButton(AccountManager.Instance.IsInCollectTime, true);
        getFreeChipsUiGrid.Reposition();
        getFreeChipsDragPanel.scrollView.ResetPosition();
    }

    void UpdateInviteFriendsTap()
    {
        bool blogin = true;
        btnFacebookLogin.SetActive(!FacebookManager.Instance.IsLoggedIn);
        btnAllFriendInvite.transform.parent.gameObject.SetActive(blogin == true && FacebookManager.Instance.IsLoggedIn);

        UpdateDailyInviteCnt();

        checkboxGetFreeChips.value = false;
        checkboxInviteFriends.value = true;
        goFreeChipsBottom.SetActive(false);
        goInviteFriendsBottom.SetActive(true);
        goParticleCollect.SetActive(false);

        m_invitedCount = AccountManager.Instance.InviteFriendCount;
        UpdateFriendList();
    }

    void SelectTap(TapType type)
    {
        SelectTap(type, false);
    }

    void SelectTap(TapType type, bool isForceUpdate)
    {
        if (!isForceUpdate && m_tapType == type)
        {
            return;
        }

        m_tapType = type;
        switch (m_tapType)
        {
            case TapType.GetFreeChips:
                UpdateGetFreeChipsTap();
                break;
            case TapType.InviteFriends:
                UpdateInviteFriendsTap();
                break;
        }
    }

    void UpdateDailyInviteCnt()
    {
        m_nOldDailyInviteCnt = AccountManager.Instance.DailyInviteCnt;
        labelInviteMsg.text = InviteFriendManager.Instance.GetInviteRewardText(m_nOldDailyInviteCnt);
    }

    void UpdateCollect()
    {
        if (m_isInCollect != AccountManager.Instance.IsInCollectTime)
        {
            UpdateCollectButton(AccountManager.Instance.IsInCollectTime, false);
        }
    }

    void UpdateCollectButton(bool isInCollect, bool isChangeTap)
    {
        m_isInCollect = isInCollect;
        if (m_isInCollect)
        {
            labelNewCollectChip.text = Localization.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingReward);
            animCollect.PlayQueued(animationNames[(int)CollectButtonAnim.RisingChipsCollect]);
        }
        else
        {
            // 탭 전환시, 큐를 밀어서 지연되는 타이머 현상 방지
            if (isChangeTap)
            {
                animCollect.Play(animationNames[(int)CollectButtonAnim.RisingChipJustTime]);
            }
            else
            {
                animCollect.PlayQueued(animationNames[(int)CollectButtonAnim.RisingChipJustTime]);
            }
        }
    }

    void PostTwitterLogin()
    {
        Prime31.TwitterAndroid.postStatusUpdate(Localization.Get("PopupRewardCenter_TwitterLoginPost"));
    }

    void UpdateFriendList()
    {
        ClearFriendSlot();

        List<FacebookInvitableFriend> listInvitableFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

        int chooseRnageBegin = 0;
        int chooseRangeEnd = listInvitableFriend.Count;
        if (listInvitableFriend.Count > MaxInviteFriendSlotCount)
        {
            chooseRnageBegin = Random.Range(0, listInvitableFriend.Count - MaxInviteFriendSlotCount + 1);
            chooseRangeEnd = MaxInviteFriendSlotCount + chooseRnageBegin;
        }

        for (int i = chooseRnageBegin; i < chooseRangeEnd; ++i)
        {
            MakeFriendSlot(listInvitableFriend[i]);
        }
        friendUiGrid.sorting = UIGrid.Sorting.Alphabetic;
        friendUiGrid.Reposition();
    }

    void ClearFriendSlot()
    {
        foreach (GameObject aSlot in m_listFriendSlots)
        {
            DestroyImmediate(aSlot);
        }
        m_listFriendSlots.Clear();
    }

    public void DeleteInviteFriendSlot(string slotName)
    {
        GameObject obj = null;
        foreach (GameObject aSlot in m_listFriendSlots)
        {
            if (aSlot.name == slotName)
            {
                obj = aSlot;
                break;
            }
        }

        if (obj != null)
        {
            m_listFriendSlots.Remove(obj);
            DestroyImmediate(obj);
            friendUiGrid.Reposition();
        }
    }

    void MakeFriendSlot(FacebookInvitableFriend info)
    {
        GameObject slot = Instantiate(friendOriginalSlot) as GameObject;
        slot.SetActive(true);

        PanelPopupRewardCenterInviteFriendsSlot slotScript = slot.GetComponent<PanelPopupRewardCenterInviteFriendsSlot>();
        Utility.SetParentSaveChildLocalTranform(friendUiGrid.transform, slot.transform);
        slotScript.Play(info, this);
        m_listFriendSlots.Add(slot);
    }

    IEnumerator WaitFacebookFriendLoaded()
    {
        if (InviteFriendManager.Instance.IsFBFriendList)
        {
            while (!FacebookManager.Instance.IsFriendListLoaded)
            {
                yield return new WaitForSeconds(0.5f); //다른 thread를 이용하는 작업이 work에서 한프레임 넘게 걸리는경우 handler에서 여러번 돌아가는 문제가 생긴다. 이르 막기위해 sleep  
            }
        }
        SelectTap(TapType.InviteFriends, true);
        PopupUI.Instance.CloseTouchDefence();
    }
}
