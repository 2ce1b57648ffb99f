/*
 * Acts as a single entry point for opening the game's popups. Every panel property re-reads its
 * panel from PrefabManager.Instance on each access. Most Open methods first configure a panel and
 * then pass it to UIPopupPanelManager.PlayPopup; many error, notice and confirmation dialogs
 * instead go through methods on the shared panelPopupFail panel. Reward popups go through a FIFO
 * queue that Update drains one entry at a time, only while the Hooray panel is inactive. Some
 * popups are limited to once per day by storing Utility.DayCount() in PlayerPrefs. The main event
 * popup works in steps: SetMainEventPopup filters and stores its data and starts an async texture
 * download, and callers then poll IsLoadingMainPopupTexture, MainPopupTexture and
 * CanOpenMainEventPopup.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;




public class PopupUI : MonoBehaviour
{
    /// <summary>
    /// Button type of the pending main event popup. It is stored by SetMainEventPopup and read back
    /// through ButtonType.
    /// </summary>
    private CommonDefine.ButtonType m_ButtonType;
    /// <summary>
    /// Popup type of the current main event, cast from the int passed to SetMainEventPopup and
    /// exposed as eMainEvenPopupType.
    /// </summary>
    private BowlingKingWebCommon.EPOPUP_TYPE m_eMainEventPopupType;
    /// <summary>
    /// Downloaded main event image. It is null while a load is running, and it stays null if the
    /// download fails.
    /// </summary>
    private Texture m_MainEventPopupTexture;
    /// <summary>
    /// True from the start of LoadMainEvenPopupTexture until its callback runs, whether the
    /// download succeeded or failed.
    /// </summary>
    private bool m_bIsLoadingMainEventPopupTexture;
    /// <summary>
    /// Cleared in Awake and set only when SetMainEventPopup passes its filters. Callers can reset
    /// it through the CanOpenMainEventPopup setter. A call that SetMainEventPopup rejects leaves
    /// the value from an earlier accepted call unchanged.
    /// </summary>
    private bool m_bCanOpenMainEventPopup;
    /// <summary>
    /// Cash shop ID of the main event package. SetMainEventPopup also uses it to look up package
    /// items for the adult-user filter.
    /// </summary>
    private int m_nMainEventCashShopID;
    /// <summary>
    /// URL that LoadMainEvenPopupTexture downloads. It must be set by SetMainEventPopup before that
    /// method is called directly.
    /// </summary>
    private string m_strMainEventUrl;

    /// <summary>
    /// Key prefix for the last season number shown per ranking type. SeasonPopupCount appends
    /// rankingType.ToString() and reads the value with a default of 0. Nothing in this class writes
    /// it.
    /// </summary>
    private const string PlayerPrefs_ShowSeasonNumber = "PlayerPrefs_ShowSeasonNumber_";
    /// <summary>
    /// Holds the Utility.DayCount() of the last day the invite popup was shown. Only
    /// OpenInviteFriendFacebook writes it, and only when its day check is enabled.
    /// </summary>
    private const string PlayerPrefs_InviteFriendPopupShowDay = "PlayerPrefs_InviteFriendPopupShowDay";
    /// <summary>
    /// Day stamp for the AD-free popup. OpenADFreeWaitMoment writes it after the one-second wait,
    /// just as the popup plays.
    /// </summary>
    private const string PlayerPrefs_ADFreePopupShowDay = "PlayerPrefs_ADFreePopupShowDay";
    /// <summary>
    /// Day stamp for the cross-promotion banner. OpenPromotionBanner writes it as soon as the
    /// banner plays.
    /// </summary>
    private const string PlayerPrefs_CrossPromotionPopupShowDay = "PlayerPrefs_CrossPromotionPopupShowDay";
    private const int PlayerPrefs_SeasonStart_CanShow = 0;

    private bool m_isShowingSeasonStart;
    private bool m_isShowingSeasonEnd;

    /// <summary>
    /// Callback that OpenAddFriendRequest hands to panelPopupFail. It stays null until
    /// SetAddFriendRequestDelegate is called, and each call replaces the previous one.
    /// </summary>
    PanelPopupFail.VoidDelegate m_delegateAddFriendRequest;
    /// <summary>
    /// The three web-view flags are mutually exclusive. Each OpenWebView method sets one to true
    /// and the other two to false before the shared panelPopupWebView plays.
    /// </summary>
    private bool m_isWebViewMoreGame;
    private bool m_isWebViewMoreInfo;
    private bool m_isWebViewTermsAndConditions;
    private Queue<BKNetworkFrameworkCS.CRankingUserHistory> m_qRankingUserHistory = new Queue<BKNetworkFrameworkCS.CRankingUserHistory>();
    private Queue<BKNetworkFrameworkCS.CRankingInfo> m_qRankingInfo = new Queue<BKNetworkFrameworkCS.CRankingInfo>();
    /// <summary>
    /// Rewards that arrived while a Hooray popup was showing or others were already waiting. They
    /// are replayed in arrival order by UpdateRewardPopup.
    /// </summary>
    private Queue<RewardPopupInfo> m_qRewardPopupInfos = new Queue<RewardPopupInfo>();

    /// <summary>
    /// Holds the three arguments of a deferred OpenRewardPopup call so they can be replayed
    /// unchanged later.
    /// </summary>
    private class RewardPopupInfo
    {
        public CommonDefine.RewardCostType rewardCostType;
        public int cost;
        public int itemID;

        public RewardPopupInfo(CommonDefine.RewardCostType _rewardCostType, int _cost, int _itemID)
        {
            rewardCostType = _rewardCostType;
            cost = _cost;
            itemID = _itemID;
        }
    }

    #region Mono Method
    private static PopupUI s_instance = null;
    /// <summary>
    /// Returns the instance that registered itself in Awake. If none exists yet,
    /// Utility.EditmodeCreateGameObject creates one. Awake always overwrites s_instance, so when
    /// more than one PopupUI wakes, the last one to wake becomes the instance.
    /// </summary>
    public static PopupUI Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = Utility.EditmodeCreateGameObject<PopupUI>("PopupUI");
            }

            return s_instance;
        }
    }

    /// <summary>
    /// Like every panel property below, this does no caching: each access asks
    /// PrefabManager.Instance again. So a panel that PrefabManager replaces or returns as null is
    /// picked up on the next call.
    /// </summary>
    public PanelPopupEvent panelPopupEvent
    {
        get
        {
            return PrefabManager.Instance.panelPopupEvent;
        }
    }

    public PanelPopupMainEvent panelPopupMainEvent
    {
        get
        {
            return PrefabManager.Instance.panelPopupMainEvent;
        }
    }

    public PanelPopupFreePack panelPopupFreePack
    {
        get
        {
            return PrefabManager.Instance.panelPopupFreePack;
        }
    }

    public PanelPopupSurveyEvent panelPopupSurveyEvent
    {
        get
        {
            return PrefabManager.Instance.panelPopupSurveyEvent;
        }
    }
 
    #region Common
    public PanelPopupFriendStamina panelPopupFriendStamina
    {
        get
        {
            return PrefabManager.Instance.panelPopupFriendStamina;
        }
    }

    public PanelPopupStaminaNeeded panelPopupStaminaNeeded
    {
        get
        {
            return PrefabManager.Instance.panelPopupStaminaNeeded;
        }
    }

    public PanelPopupSingleReward panelPopupSingleReward
    {
        get
        {
            return PrefabManager.Instance.panelPopupSingleReward;
        }
    }

    public PanelPopupPurchasesSuccessItem panelPopupPurchasesSuccessItem
    {
        get
        {
            return PrefabManager.Instance.panelPopupPurchasesSuccessItem;
        }
    }

    public PanelPopupRepurchase panelPopupRepurchase
    {
        get
        {
            return PrefabManager.Instance.panelPopupRepurchase;
        }
    }

    public PanelPopupFail panelPopupFail
    {
        get
        {
            return PrefabManager.Instance.panelPopupFail;
        }
    }

    public PanelPopupDiamondNeeded panelPopupDiamondNeeded
    {
        get
        {
            return PrefabManager.Instance.panelPopupDiamondNeeded;
        }
    }

    public PanelPopupMyProfile panelPopupMyProfile
    {
        get
        {
            return PrefabManager.Instance.panelPopupMyProfile;
        }
    }

    public PanelPopupFriendProfile panelPopupFriendProfile
    {
        get
        {
            return PrefabManager.Instance.panelPopupFriendProfile;
        }
    }

    public PanelPopupUpdate panelPopupUpdate
    {
        get
        {
            return PrefabManager.Instance.panelPopupUpdate;
        }
    }

    public PanelPopupNewUpdate panelPopupNewUpdate
    {
        get
        {
            return PrefabManager.Instance.panelPopupNewUpdate;
        }
    }

    public PanelPopupRate panelPopupRate
    {
        get
        {
            return PrefabManager.Instance.panelPopupRate;
        }
    }

    public PanelPopupHooray panelPopupHooray
    {
        get
        {
            return PrefabManager.Instance.panelPopupHooray;
        }
    }

    public PanelPopupWatchVideo panelPopupWatchVideo
    {
        get
        {
            return PrefabManager.Instance.panelPopupWatchVideo;
        }
    }

    public PanelCredits panelCredits
    {
        get
        {
            return PrefabManager.Instance.panelCredits;
        }
    }

    public PanelPopupWebDownload panelPopupWebDownload
    {
        get
        {
            return PrefabManager.Instance.panelPopupWebDownload;
        }
    }
    
    public PanelPopupGameGradeInfo panelPopupGameGreadeInfo
    {
        get
        {
            return PrefabManager.Instance.panelPopupGameGreadeInfo;
        }
    }
    
    public PanelFacebookLoginAd panelFacebookLoginAd
    {
        get
        {
            return PrefabManager.Instance.panelFacebookLoginAd;
        }
    }

    public PanelPopupInviteFriendsReward panelInviteFriendFacebookReward
    {
        get
        {
            return PrefabManager.Instance.panelInviteFriendFacebookReward;
        }
    }

    public PanelPopupInviteFriendFacebook panelInviteFriendFacebook
    {
        get
        {
            return PrefabManager.Instance.panelInviteFriendFacebook;
        }
    }

    public PanelPopupLeagueRank panelLeagueRank
    {
        get
        {
            return PrefabManager.Instance.panelLeagueRank;
        }
    }

    public PanelPopupSaveYourChips panelPopupSaveYourChips
    {
        get
        {
            return PrefabManager.Instance.panelPopupSaveYourChips;
        }
    }

    public PanelPopupLanguage panelPopupLanguage
    {
        get
        {
            return PrefabManager.Instance.panelPopupLanguage;
        }
    }

    public PanelPopupWebView panelPopupWebView
    {
        get
        {
            return PrefabManager.Instance.panelPopupWebView;
        }
    }

    public PanelPopupSearchNew panelPopupSearchNew
    {
        get
        {
            return PrefabManager.Instance.panelPopupSearchNew;
        }
    }

    public PanelPopupRewardCenter panelPopupRewardCenter
    {
        get
        {
            return PrefabManager.Instance.panelPopupRewardCenter;
        }
    }

    public PanelPopupRewardCenterList panelPopupRewardCenterList
    {
        get
        {
            return PrefabManager.Instance.panelPopupRewardCenterList;
        }
    }
  

	public PanelPopupADFree panelPopupADFree
	{
		get
		{
			return PrefabManager.Instance.panelPopupADFree;
		}
	}

    public PanelPopupCrossPromotion panelPopupCrossPromotion
    {
        get
        {
            return PrefabManager.Instance.panelPopupCrossPromotion;
        }
    }

    public PanelPopupSleepFriends panelPopupSleepFriends
    {
        get
        {
            return PrefabManager.Instance.panelPopupSleepFriends;
        }
    }

    public PanelMegaChance panelMegaChance
    {
        get
        {
            return PrefabManager.Instance.panelMegaChance;
        }
    }

    public PanelPopupTierInstantCollect panelPopupTierInstantCollect
    {
        get
        {
            return PrefabManager.Instance.panelPopupTierInstantCollect;
        }
    }

    public PanelPopupTierUnLock panelPopupTierUnLock
    {
        get
        {
            return PrefabManager.Instance.panelPopupTierUnLock;
        }
    }

    public PanelGotapieceT panelGotapieceT
    {
        get
        {
            return PrefabManager.Instance.panelGotapieceT;
        }
    }

    public PanelPopupTierGetCongratulations panelPopupTierGetCongratulations
    {
        get
        {
            return PrefabManager.Instance.panelPopupTierGetCongratulations;
        }
    }

    public PanelNationalSelected panelNationalSelected
    {
        get
        {
            return PrefabManager.Instance.panelNationalSelected;
        }
    }

    #endregion

    #region Event
    public PanelPopupGiftList panelPopupGiftList
    {
        get
        {
            return PrefabManager.Instance.panelPopupGiftList;
        }
    }

    public PanelPopupSendReqChipList panelPopupSendReqChipList
    {
        get
        {
            return PrefabManager.Instance.panelPopupSendReqChipList;
        }
    }

    public PanelPopupGiftbox panelPopupGiftbox
    {
        get
        {
            return PrefabManager.Instance.panelPopupGiftbox;
        }
    }

    public PanelPopupCongratulations panelPopupCongratulations
    {
        get
        {
            return PrefabManager.Instance.panelPopupCongratulations;
        }
    }

    public PanelPopupStaminaNotice panelPopupStaminaNotice
    {
        get
        {
            return PrefabManager.Instance.panelPopupStaminaNotice;
        }
    }

    /// <summary>
    /// Chip notices reuse the PanelPopupStaminaNotice type. They are told apart only by which
    /// PrefabManager member is returned and by the SendHeart flag set before playing.
    /// </summary>
    public PanelPopupStaminaNotice panelPopupChipNotice
    {
        get
        {
            return PrefabManager.Instance.panelPopupChipNotice;
        }
    }

    public PanelPopupTotalChallengeRanking panelPopupChallengeRanking
    {
        get
        {
            return PrefabManager.Instance.panelPopupChallengeRanking;
        }
    }

    public PanelPopupChallengeReward panelPopupChallengeReward
    {
        get
        {
            return PrefabManager.Instance.panelPopupChallengeReward;
        }
    }

    /// <summary>
    /// Typed as the UIPopupPanel base, so only base-panel operations such as OutNow are used on it
    /// here.
    /// </summary>
    public UIPopupPanel panelTouchDefence
    {
        get
        {
            return PrefabManager.Instance.panelTouchDefence;
        }
    }

    /// <summary>
    /// The weekly all-clear reward shares PanelPopupGiftbox with the ordinary gift box.
    /// OpenChallengeAllClearRewardBox configures it the same way as OpenRewardBox.
    /// </summary>
    public PanelPopupGiftbox panelPopupWeeklyChallengeAllClear
    {
        get
        {
            return PrefabManager.Instance.panelPopupWeeklyChallengeAllClear;
        }
    }
    #endregion

    #region Ranking
    public PanelPopupLeagueRankTotalWinning panelPopupLeagueRankTotalWinning
    {
        get
        {
            return PrefabManager.Instance.panelPopupLeagueRankTotalWinning;
        }
    }

    public PanelPopupLeagueRankingInfo panelPopupLeagueRankingInfo
    {
        get
        {
            return PrefabManager.Instance.panelPopupLeagueRankingInfo;
        }
    }

    public PanelPopupRankingInfo panelPopupRankingInfo
    {
        get
        {
            return PrefabManager.Instance.panelPopupRankingInfo;
        }
    }

    public PanelPopupLastTotalRanking panelPopupLastTotalRanking
    {
        get
        {
            return PrefabManager.Instance.panelPopupLastTotalRanking;
        }
    }

    public PanelPopupAlreadyInvitedFriendsList panelPopupAlreadyInvitedFriendsList
    {
        get
        {
            return PrefabManager.Instance.panelPopupAlreadyInvitedFriendsList;
        }
    }

    public PanelCheckAge panelCheckAge
    {
        get
        {
            return PrefabManager.Instance.panelCheckAge;
        }
    }

    public PanelPopupAttend panelPopupAttend
    {
        get
        {
            return PrefabManager.Instance.panelPopupAttend;
        }
    }

    public PanelPopupConfirmation panelPopupConfirmation
    {
        get
        {
            return PrefabManager.Instance.panelPopupConfirmation;
        }
    }

    public PanelPopupJackpotKingInfo panelPopupJackpotKingInfo
    {
        get
        {
            return PrefabManager.Instance.panelPopupJackpotKingInfo;
        }
    }

    public PanelPopupJackpotKingLastWeekResult panelPopupJackpotKingLastWeekResult
    {
        get
        {
            return PrefabManager.Instance.panelPopupJackpotKingLastWeekResult;
        }
    }

    public PanelPopupJackpotKingLastWeekResultOld panelPopupJackpotKingLastWeekResultOld
    {
        get
        {
            return PrefabManager.Instance.panelPopupJackpotKingLastWeekResultOld;
        }
    }

    public PanelJackpotResultAd panelJackpotResultAd
    {
        get
        {
            return PrefabManager.Instance.panelJackpotResultAd;
        }
    }

    public PanelPopupSingleStagePlay panelPopupSingleStagePlay
    {
        get
        {
            return PrefabManager.Instance.panelPopupSingleStagePlay;
        }
    }

    public PanelPopupSingleStageSuccess panelPopupSingleStageSuccess
    {
        get
        {
            return PrefabManager.Instance.panelPopupSingleStageSuccess;
        }
    }

    public PanelPopupUnlockCongratulations panelPopupUnlockCongratulations
    {
        get
        {
            return PrefabManager.Instance.panelPopupUnlockCongratulations;
        }
    }

    #endregion

    /// <summary>
    /// Read-only views of the web-view mode flags. They reflect whichever OpenWebView method ran
    /// last.
    /// </summary>
    public bool IsWebViewMoreGame
    {
        get
        {
            return m_isWebViewMoreGame;
        }
    }

    public bool IsWebViewMoreInfo
    {
        get
        {
            return m_isWebViewMoreInfo;
        }
    }

    public bool IsWebViewTermsAndConditions
    {
        get
        {
            return m_isWebViewTermsAndConditions;
        }
    }

    /// <summary>
    /// Registers this component as the singleton. It also clears the season-end and main-event
    /// flags, so no main event popup is offered until SetMainEventPopup accepts one.
    /// </summary>
    private void Awake()
    {
        m_isShowingSeasonEnd = false;
        s_instance = this;
        m_bCanOpenMainEventPopup = false;
    }

    /// <summary>
    /// Polls every frame, so a queued reward starts at the earliest frame after the Hooray panel
    /// stops being active.
    /// </summary>
    private void Update()
    {
        UpdateRewardPopup();
    }

    /// <summary>
    /// Dequeues at most one reward per frame, and only while Hooray is inactive. For example, if
    /// three rewards arrive while Hooray is showing, all three wait in the queue. After it closes,
    /// one is played, and the next waits until that one's Hooray is no longer active.
    /// </summary>
    private void UpdateRewardPopup()
    {
        if (m_qRewardPopupInfos.Count > 0 && !panelPopupHooray._activeSelf)
        {
            RewardPopupInfo rewardPopupInfo = m_qRewardPopupInfos.Dequeue();
            PlayRewardPopup(rewardPopupInfo.rewardCostType, rewardPopupInfo.cost, rewardPopupInfo.itemID);
        }
    }

    /// <summary>
    /// Sets the reward on the Hooray panel before playing it, so the panel has its data when it
    /// opens.
    /// </summary>
    private void PlayRewardPopup(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
    {
        panelPopupHooray.SetReward(rewardCostType, cost, itemID);
        UIPopupPanelManager.PlayPopup(panelPopupHooray);
    }

    /// <summary>
    /// Shows the AD-free offer at most once per day, and even then only half the time:
    /// Random.Range(0, 2) with int bounds returns 0 or 1. The day is checked before the one-second
    /// wait, but the stamp is written after it.
    /// </summary>
    private IEnumerator OpenADFreeWaitMoment()
    {
        int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_ADFreePopupShowDay, 0);
        
        if (lastShowDay != Utility.DayCount() && UnityEngine.Random.Range(0, 2) == 0)
        {
            yield return new WaitForSeconds(1f);
            UIPopupPanelManager.PlayPopup(panelPopupADFree);
            PlayerPrefs.SetInt(PlayerPrefs_ADFreePopupShowDay, Utility.DayCount());
        }
    }
    #endregion

    #region Popup Menu
    /// <summary>
    /// The wrappers from here on forward to the matching method of the shared panelPopupFail panel.
    /// How one variant interacts with another that is already open is decided inside that panel.
    /// </summary>
    public void OpenServerMaintenance(string message, int startUtcTime, int endUtcTime, PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenServerMaintenance(message, startUtcTime, endUtcTime, okDelegate);
    }

    public void OpenNoNetwork(PanelPopupFail.VoidDelegate retryDelegate, PanelPopupFail.VoidDelegate PlayOffLine)
    {
        panelPopupFail.OpenNoNetwork(retryDelegate, PlayOffLine);
    }

    public void OpenDisconnect(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenDisconnect(okDelegate);
    }

    public void OpenEndTimeChar()
    {
        panelPopupFail.OpenEndTimeChar();
    }
    public void OpenMaxInvite()
    {
        panelPopupFail.OpenMaxInvite();
    }
    /// <summary>
    /// Closes the shared fail panel only when it is active, using OutNow rather than Out.
    /// </summary>
    public void ClosePopupFail()
    {
        if( panelPopupFail._activeSelf)
        {
            panelPopupFail.OutNow();
        }
    }
    public void OpenFullStamina()
    {
        panelPopupFail.OpenFullStamina();
    }

    public void OpenPopupGuest(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenGuest(okDelegate);
    }


    public void OpenPopupRePurchaseTimeover(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenRePurchaseTimeOver(okDelegate);
    }

    /// <summary>
    /// Reports whether the shared fail panel is active, whichever variant it is currently showing.
    /// </summary>
    public bool IsPopupFail()
    {
        return panelPopupFail._activeSelf;
    }
    public void OpenMenuOffLine()
    {
        panelPopupFail.OpenMenuOffLine();
    }

    public void OpenMenuTournament()
    {
        panelPopupFail.OpenMenuTournament();
    }

    public void OpenPaymentLimit()
    {
        panelPopupFail.OpenPaymentLimit();
    }

    /// <summary>
    /// Does nothing when PrefabManager has no congratulations panel. Otherwise the message and
    /// optional OK callback are set before the panel plays.
    /// </summary>
    public void OpenCongratulations(string strMsg, PanelPopupCongratulations.VoidDelegate OkDelegate = null)
    {
        if (null != panelPopupCongratulations)
        {
            panelPopupCongratulations.Congratulations(strMsg, OkDelegate);
            UIPopupPanelManager.PlayPopup(panelPopupCongratulations);
        }
    }

    /// <summary>
    /// SendHeart is set before playing so the notice opens in send or receive mode.
    /// </summary>
    public void OpenGiftHeart(bool bSend)
    {
        if (null != panelPopupStaminaNotice)
        {
            panelPopupStaminaNotice.SendHeart = bSend;
            UIPopupPanelManager.PlayPopup(panelPopupStaminaNotice);
        }
    }

    public void OpenGiftChip(bool bSend)
    {
        if (null != panelPopupStaminaNotice)
        {
            panelPopupChipNotice.SendHeart = bSend;
            UIPopupPanelManager.PlayPopup(panelPopupChipNotice);
        }
    }

    public void OpenChallengeRanking()
    {
        if (null != panelPopupChallengeRanking)
        {
            UIPopupPanelManager.PlayPopup(panelPopupChallengeRanking);
        }
    }

    public void OpenChallengeReward()
    {
        if (null != panelPopupChallengeReward)
        {
            UIPopupPanelManager.PlayPopup(panelPopupChallengeReward);
        }
    }

    /// <summary>
    /// 구글로 로그인해서 하는 게스트 복원 팝업
    /// </summary>
    public void OpenRestorePurchaseError()
    {
        panelPopupFail.OpenRestorePurchaseError();
    }

    public void OpenPurchaseError(PanelPopupFail.VoidDelegate continueDelegate = null)
    {
        panelPopupFail.OpenPurchaseError(continueDelegate);
    }

    public void OpenAddFriendRequest(string name, int pid)
    {
        panelPopupFail.OpenAddFriendRequest(name, pid, m_delegateAddFriendRequest);
    }

    public void SetAddFriendRequestDelegate(PanelPopupFail.VoidDelegate addFriendRequestDelegate)
    {
        m_delegateAddFriendRequest = addFriendRequestDelegate;
    }

    /// <summary>
    /// 친구 요청
    /// </summary>
    public void OpenAcceptFriendRequest(string username, PanelPopupFail.VoidDelegate acceptDelegate, PanelPopupFail.VoidDelegate declineDelegate)
    {
        panelPopupFail.OpenAcceptFriendRequest(username, acceptDelegate, declineDelegate);
    }

    /// <summary>
    /// Overload that shows Retry and Cancel buttons with both callbacks.
    /// </summary>
    public void OpenFriendBusy(int errorCode, PanelPopupFail.VoidDelegate retryDelegate, PanelPopupFail.VoidDelegate cacelDelegate)
    {
        panelPopupFail.OpenFriendBusy(errorCode, retryDelegate, cacelDelegate, PanelPopupFail.ButtonState.RetryCancel);
    }

    /// <summary>
    /// Overload that shows only an OK button. The cancel callback is always null, and the retry
    /// callback defaults to null.
    /// </summary>
    public void OpenFriendBusy(int errorCode, PanelPopupFail.VoidDelegate retryDelegate = null)
    {
        panelPopupFail.OpenFriendBusy(errorCode, retryDelegate, null, PanelPopupFail.ButtonState.OK);
    }

    public void OpenQuitGame(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenQuitGame(okDelegate);
    }

    public void OpenNonConsum(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenNonConsum( okDelegate);
    }

    public void OpenPurchaseErrorGuide(PanelPopupFail.VoidDelegate continueDelegate)
    {
        panelPopupFail.OpenPurchaseErrorGuide(continueDelegate);
    }

    /// <summary>
    /// The target diamond amount is stored on the panel before it plays.
    /// </summary>
    public void OpenDiamondNeeded(int goalDiamond)
    {
        panelPopupDiamondNeeded.SetGoalDiamond(goalDiamond);
        UIPopupPanelManager.PlayPopup(panelPopupDiamondNeeded);
    }

    /// <summary>
    /// The goal grade is set before the panel plays, since its OnIn reads it.
    /// </summary>
    public void OpenChipsNeeded(CommonDefine.UserGrade goalGrade)
    {
        PrefabManager.Instance.panelPopupChipsNeeded.SetGoalGrade(goalGrade);
        UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelPopupChipsNeeded);
    }

    /// <summary>
    /// The stage ID is pushed to the not-enter panel before it plays.
    /// </summary>
    public void OpenStageGradeErrorPopup(int stageId)
    {
        PrefabManager.Instance.panelPopupNotEnter.SetStage(stageId);
        UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelPopupNotEnter);
    }

    /// <summary>
    /// Every opening also reports the TouchProfile achievement event, including repeated openings.
    /// </summary>
    public void OpenMyProfilePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupMyProfile);
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchProfile);
    }

    public void OpenSendStaminaPopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupFriendStamina);
    }
    
    public void OpenStaminaNeededPopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupStaminaNeeded);
    }

	/// <summary>
	/// Reward info, optional OK callback and tutorial flag are passed to the panel before it plays.
	/// </summary>
	public void OpenSingleRewardPopup(BKNetworkFrameworkCS.CReward pWeeklyRewardInfo, PanelPopupSingleReward.OkDelegate _OkDelegate = null, bool _bTutorial = false)
	{
		panelPopupSingleReward.SetInfo(pWeeklyRewardInfo, _OkDelegate, _bTutorial);
		UIPopupPanelManager.PlayPopup(panelPopupSingleReward);
	}


    /// <summary>
    /// bRestore goes to the panel together with the shop info, so the same success popup serves
    /// both purchases and restores.
    /// </summary>
    public void OpenPopupPurchasesSuccessItem(CashShopInfo info, bool bRestore)
    {
        panelPopupPurchasesSuccessItem.SetInfo(info, bRestore);
        UIPopupPanelManager.PlayPopup(panelPopupPurchasesSuccessItem);
    }

    /// <summary>
    /// Shows the repurchase bonus only when the info is present and its bonus is zero or more. For
    /// example, a bonus of -1 opens nothing. It calls UIPopupPanelManager.Play, not PlayPopup like
    /// the other methods here.
    /// </summary>
    public void OpenPopupRePurchasesItem(BKNetworkFrameworkCS.CRepurchaseBonusInfo info)
    {
        if (info != null && info.i64BonusAmount >= 0)
        {
            panelPopupRepurchase.SetInfo(info);

            UIPopupPanelManager.Play(panelPopupRepurchase);
        }
    }

    /// <summary>
    /// Sets the viewed player before playing the panel, then reports the TouchOpponentProfile
    /// achievement.
    /// </summary>
    public void OpenProfilePopup(BowlingPlayer bowlingPlayer)
    {
        panelPopupFriendProfile.SetPlayer(bowlingPlayer);
        UIPopupPanelManager.PlayPopup(panelPopupFriendProfile);
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchOpponentProfile);
    }

    /// <summary>
    /// Checks each profile panel's static IsPopup separately, so one call can close both when both
    /// are open.
    /// </summary>
    public void CloseProfilePopup()
    {
        if (PanelPopupMyProfile.IsPopup)
        {
            panelPopupMyProfile.Out();
        }
        if (PanelPopupFriendProfile.IsPopup)
        {
            panelPopupFriendProfile.Out();
        }
    }

    public void OpenUpdatePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupUpdate);
    }

    /// <summary>
    /// Sets the delegate on every call, so a null argument replaces any delegate set earlier.
    /// </summary>
    public void OpenNewUpdatePopup(PanelPopupNewUpdate.VoidDelegate _Delegate = null)
    {
        panelPopupNewUpdate.SetDelegate(_Delegate);
        UIPopupPanelManager.PlayPopup(panelPopupNewUpdate);
    }

    public void OpenRatePopup()
    {
        UIPopupPanelManager.PlayPopup(panelPopupRate);
    }

    /// <summary>
    /// Plays immediately only when nothing is waiting and Hooray is inactive. Otherwise it
    /// enqueues. The queue-empty check keeps the order: if items are waiting and Hooray happens to
    /// be inactive for a moment, the new reward still goes behind them instead of jumping ahead.
    /// </summary>
    public void OpenRewardPopup(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
    {
        if (m_qRewardPopupInfos.Count == 0 && !panelPopupHooray._activeSelf)
        {
            PlayRewardPopup(rewardCostType, cost, itemID);
        }
        else
        {
            m_qRewardPopupInfos.Enqueue(new RewardPopupInfo(rewardCostType, cost, itemID));
        }
    }

    /// <summary>
    /// The ad position string is passed along with the reward so the watch-video panel can tie the
    /// ad to the reward.
    /// </summary>
    public void OpenPopupWatchVideo(CommonDefine.RewardCostType rewardCostType, int cost, int itemID, string strAdPos)
    {
        panelPopupWatchVideo.SetReward(rewardCostType, cost, itemID,strAdPos);
        UIPopupPanelManager.PlayPopup(panelPopupWatchVideo);
    }


    /// <summary>
    /// Opens the credits and reports the TouchCredits achievement.
    /// </summary>
    public void OpenCredits()
    {
        UIPopupPanelManager.PlayPopup(panelCredits);
        GALNEVEX.AchievementManager.Instance.NotifyAchievement(CommonDefine.AchievementType.TouchCredits);
    }

    /// <summary>
    /// The page index is set on the download panel before it plays.
    /// </summary>
    public void OpenPopupWebDownload(int nPage)
    {
        panelPopupWebDownload.SetPage(nPage);
        UIPopupPanelManager.PlayPopup(panelPopupWebDownload);
    }

    /// <summary>
    /// Opens only when AccountManager.IsDeliberate is true. Otherwise the call does nothing.
    /// </summary>
    public void OpenGameGradeInfo()
    {
        if (!AccountManager.Instance.IsDeliberate)
            return;

        UIPopupPanelManager.PlayPopup(panelPopupGameGreadeInfo);
    }

    public void OpenFacebookLoginAd()
    {
        UIPopupPanelManager.PlayPopup(panelFacebookLoginAd);
    }

    /// <summary>
    /// Needs a Facebook login, fewer than 40 invites and no show stamped for today. For example, an
    /// invite count of 40 returns at once. It reads the invite day stamp but never writes it, so it
    /// can open again the same day until OpenInviteFriendFacebook stamps the day.
    /// </summary>
    public void OpenInviteFriendFacebookReward()
    {
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;
        if (AccountManager.Instance.InviteFriendCount >= 40)
            return;
        
        int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_InviteFriendPopupShowDay, 0);
        if (lastShowDay == Utility.DayCount())
            return;

        UIPopupPanelManager.PlayPopup(panelInviteFriendFacebookReward);
    }

    /// <summary>
    /// Passing false skips both the daily check and the stamp, so the popup opens whenever the
    /// login and invite-count checks pass.
    /// </summary>
    public void OpenInviteFriendFacebook(bool bIsShowDay = true)
    {
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;
        //초대횟수
        if (AccountManager.Instance.InviteFriendCount >= 40)
            return;
        
        if (bIsShowDay)
        {
            int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_InviteFriendPopupShowDay, 0);
            if (lastShowDay == Utility.DayCount())
                return;

            // The stamp is written before the popup plays, so a second call on the same day
            // returns early even if this showing is dismissed at once.
            PlayerPrefs.SetInt(PlayerPrefs_InviteFriendPopupShowDay, Utility.DayCount());
        }
        
        UIPopupPanelManager.PlayPopup(panelInviteFriendFacebook);
    }

    public void OpenSeasonStarts()
    {
    }

    /// <summary>
    /// Clears the player's ranking history held by RankManager.
    /// </summary>
    public void OpenSeasonEnds()
    {
        RankManager.Instance.ClearMyHistoryInfo();
    }

    /// <summary>
    /// Counts the season popups that are due, looping over RankingType values 0 to 6.
    /// </summary>
    public int SeasonPopupCount
    {
        get
        {

            // For each type other than TOTAL_EXCITING, it adds one if the TOTAL-tab entry exists
            // and is Unregistered and the current season number differs from the stored one, and
            // one more if history exists. A stored default of 0 means the season check counts any
            // season number other than 0.
            int count = 0;
            for (int nType = 0; nType < 7; nType++)
            {
                BKNetworkFrameworkCS.RankingType rankingType = (BKNetworkFrameworkCS.RankingType)nType;
                if (rankingType != BKNetworkFrameworkCS.RankingType.TOTAL_EXCITING)
                {
                    //랭킹 보상(랭킹 참여를 완료한 사람에 대한)
                    if (RankManager.Instance.MyInfo(rankingType, (byte)BKNetworkFrameworkCS.RankingTabType.TOTAL) != null && RankManager.Instance.MyInfo(rankingType, (byte)BKNetworkFrameworkCS.RankingTabType.TOTAL).State == BKNetworkFrameworkCS.RankingState.Unregistered)
                    {
                        if (RankManager.Instance.CurrentSeasonInfo(rankingType) != null && RankManager.Instance.CurrentSeasonInfo(rankingType).SeasonNumber != PlayerPrefs.GetInt(PlayerPrefs_ShowSeasonNumber + rankingType.ToString(), 0))
                        {
                            count++;
                        }
                    }
                    //랭킹 결과 보기(랭킹 참여를 안한 사람도 봐야함)
                    if (RankManager.Instance.MyHistoryInfo(rankingType) != null)
                    {
                        count++;
                    }
                }
                else
                {
                    // TOTAL_EXCITING repeats both checks once for every tab byte from NATION
                    // through TOTAL. The season and history lookups do not depend on the tab, so
                    // history existing for this type adds one per tab in that range.
                    for (byte nTypeIdx = (byte)BKNetworkFrameworkCS.RankingTabType.NATION; nTypeIdx <= (byte)BKNetworkFrameworkCS.RankingTabType.TOTAL; ++nTypeIdx)
                    {
                        //랭킹 보상(랭킹 참여를 완료한 사람에 대한)
                        if (RankManager.Instance.MyInfo(rankingType, nTypeIdx) != null && RankManager.Instance.MyInfo(rankingType, nTypeIdx).State == BKNetworkFrameworkCS.RankingState.Unregistered)
                        {
                            if (RankManager.Instance.CurrentSeasonInfo(rankingType) != null && RankManager.Instance.CurrentSeasonInfo(rankingType).SeasonNumber != PlayerPrefs.GetInt(PlayerPrefs_ShowSeasonNumber + rankingType.ToString(), 0))
                            {
                                count++;
                            }
                        }
                        //랭킹 결과 보기(랭킹 참여를 안한 사람도 봐야함)
                        if (RankManager.Instance.MyHistoryInfo(rankingType) != null)
                        {
                            count++;
                        }
                    }
                }
            }

            return count;
        }
    }

    /// <summary>
    /// Plays the league rank panel first, then clears the ranking history through OpenSeasonEnds,
    /// then calls OpenSeasonStarts.
    /// </summary>
    public void OpenLeagueRank()
    {
        UIPopupPanelManager.PlayPopup(panelLeagueRank);
        OpenSeasonEnds();
        OpenSeasonStarts();
    }

    /// <summary>
    /// The entry tab is set before OpenLeagueRank plays the panel, so the panel opens on that tab.
    /// </summary>
    public void OpenLeagueRank(PanelPopupLeagueRank.TapType tapType)
    {
        panelLeagueRank.SetEnterTap(tapType);
        OpenLeagueRank();
    }

    public void CloseLeagueRank()
    {
        panelLeagueRank.Out();
    }

    public void OpenSaveYourChips(RefillInfo info)
    {
        panelPopupSaveYourChips.SetRefillInfo(info);
        UIPopupPanelManager.PlayPopup(panelPopupSaveYourChips);
    }

    public void OpenLanguageChange()
    {
        UIPopupPanelManager.PlayPopup(panelPopupLanguage);
    }

    /// <summary>
    /// The flags are set before PlayPopup, so anything that reads the IsWebView properties while
    /// the panel opens sees the new mode.
    /// </summary>
    public void OpenWebViewMoreGames()
    {
        m_isWebViewMoreGame = true;
        m_isWebViewMoreInfo = false;
        m_isWebViewTermsAndConditions = false;

        UIPopupPanelManager.PlayPopup(panelPopupWebView);
    }

    public void OpenWebViewMoreInfo()
    {
        m_isWebViewMoreGame = false;
        m_isWebViewMoreInfo = true;
        m_isWebViewTermsAndConditions = false;

        UIPopupPanelManager.PlayPopup(panelPopupWebView);
    }

    public void OpenWebViewTermsAndConditions()
    {
        m_isWebViewMoreGame = false;
        m_isWebViewMoreInfo = false;
        m_isWebViewTermsAndConditions = true;

        UIPopupPanelManager.PlayPopup(panelPopupWebView);
    }

    /// <summary>
    /// Shows a server-supplied title and message through the shared fail panel.
    /// </summary>
    public void OpenServerMessage(string title, string message, PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenServerMessage(title, message, okDelegate);
    }

    /// <summary>
    /// Passes both callbacks and the ball name to the shared fail panel so it can ask about a ball
    /// already owned.
    /// </summary>
    public void OpenAlreadyHaveBall( PanelPopupFail.VoidDelegate okDelegate, PanelPopupFail.VoidDelegate cancelDelegate, string ballName)
    {
        panelPopupFail.OpenAlreadyHaveBall( okDelegate, cancelDelegate, ballName);
    }

    public void OpenSearchNewPlayer()
    {
        UIPopupPanelManager.PlayPopup(panelPopupSearchNew);
    }

    public void OpenRewardCenter()
    {
        UIPopupPanelManager.PlayPopup(panelPopupRewardCenter);
    }

    /// <summary>
    /// Registers the callback only when both the panel and the callback are non-null. A null
    /// callback leaves the panel's earlier setup untouched, and the panel is played in either case.
    /// </summary>
    public void OpenRewardCenterList(PanelPopupRewardCenterList.VoidDelegate callback = null)
    {
		if (null != panelPopupRewardCenterList && null != callback)
			panelPopupRewardCenterList.OpenResultRewardAds(callback);

		UIPopupPanelManager.PlayPopup(panelPopupRewardCenterList);
    }

    /// <summary>
    /// Starts the delayed AD-free offer only when the shop has info for the AD-free product. The
    /// day check and the random chance are applied later, in the coroutine.
    /// </summary>
    public void OpenADFree()
    {
        CashShopInfo info = ShopInfoManager.Instance.GetCashShopInfoFromProductID("com.valredor.bowlingking.adfree");
        if (info != null)
        {
            StartCoroutine(OpenADFreeWaitMoment());
        }
    }

    public void OpenPopupEvent()
    {
        UIPopupPanelManager.PlayPopup(panelPopupEvent);
    }

    public void OpenPopupSurveyEvent()
    {
        UIPopupPanelManager.PlayPopup(panelPopupSurveyEvent);
    }
    public void OpenPopupMainEvent()
    {
        UIPopupPanelManager.PlayPopup( panelPopupMainEvent);
    }

    public void OpenPopupFreePack()
    {
        UIPopupPanelManager.PlayPopup(panelPopupFreePack);
    }

	/// <summary>
	/// A delay above zero schedules an automatic close and cancels any earlier pending one, so only
	/// the latest delay counts. For example, Open(2) followed one second later by Open(5) closes
	/// five seconds after the second call. With zero or less, the panel stays open until
	/// CloseTouchDefence is called.
	/// </summary>
	public void OpenTouchDefence(float fAutoDelayTime = 0f)
	{
		UIPopupPanelManager.PlayPopup(panelTouchDefence);
		if (fAutoDelayTime > 0f)
		{
			if (IsInvoking("InvokeCloseTouchDefence"))
				CancelInvoke("InvokeCloseTouchDefence");

			Invoke("InvokeCloseTouchDefence", fAutoDelayTime);
		}
	}
	/// <summary>
	/// Invoke and CancelInvoke find this method by its name string, so renaming it breaks the
	/// automatic close without any compile error.
	/// </summary>
	void InvokeCloseTouchDefence() { CloseTouchDefence(); }
	/// <summary>
	/// Cancels the pending automatic close first, so a timer left over from an earlier opening
	/// cannot close the panel after a later one.
	/// </summary>
	public void CloseTouchDefence()
	{
		if (IsInvoking("InvokeCloseTouchDefence"))
			CancelInvoke("InvokeCloseTouchDefence");

		panelTouchDefence.OutNow();
	}

    /// <summary>
    /// Shown at most once per day. The stamp is written right after the banner plays.
    /// </summary>
    public void OpenPromotionBanner(string imgUrl, string url)
    {
        int lastShowDay = PlayerPrefs.GetInt(PlayerPrefs_CrossPromotionPopupShowDay, 0);
        if (lastShowDay != Utility.DayCount())
        {
            panelPopupCrossPromotion.SetData(imgUrl, url);
            UIPopupPanelManager.PlayPopup(panelPopupCrossPromotion);
            PlayerPrefs.SetInt(PlayerPrefs_CrossPromotionPopupShowDay, Utility.DayCount());
        }
    }

    /// <summary>
    /// Opens only for Facebook-logged-in users.
    /// </summary>
    public void OpenSleepFriendPopup()
    {
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;

        UIPopupPanelManager.PlayPopup(panelPopupSleepFriends);
    }

    public void OpenMegaChance()
    {
        UIPopupPanelManager.PlayPopup(panelMegaChance);
    }

    /// <summary>
    /// The tier ID is passed to the instant-collect panel before it plays.
    /// </summary>
    public void OpenPopupTierInstantCollect (int id)
    {
        panelPopupTierInstantCollect.SetData(id);
        UIPopupPanelManager.PlayPopup(panelPopupTierInstantCollect);
    }

    /// <summary>
    /// Returns without opening when there is no unlockable collect equipment for the ID, whether
    /// the list is null or empty.
    /// </summary>
    public void OpenPopupTierUnLock(int id)
    {
        List<CollectEquipmentInfo> infos = EquipmentInfoManager.Instance.GetUnlockCollectEquipment(id);
        if (infos == null || infos.Count == 0)
            return;

        panelPopupTierUnLock.SetData(id, infos);
        UIPopupPanelManager.PlayPopup(panelPopupTierUnLock);
    }

    public void OpenGotapieceT()
    {
        if (null != panelGotapieceT)
        {
            panelGotapieceT.Play();
        }
    }

    /// <summary>
    /// Closes the instant-collect panel first, then shows the congratulations panel for the same
    /// tier ID.
    /// </summary>
    public void OpenPopupTierGetCongratulations(int id)
    {
        panelPopupTierInstantCollect.Out();
        panelPopupTierGetCongratulations.SetData(id);
        UIPopupPanelManager.PlayPopup(panelPopupTierGetCongratulations);
    }

    /// <summary>
    /// The rank is set on the nation-selection panel before it plays.
    /// </summary>
    public void OpenNationalSelected(int rank)
    {
        panelNationalSelected.SetRank(rank);
        UIPopupPanelManager.PlayPopup(panelNationalSelected);
    }

    /// <summary>
    /// For users where IsDeliberate is true, it skips the panel: it stores CheckAdultUser = 1 and
    /// invokes the callback, if any, at once. Other users get the age panel, which holds the
    /// callback.
    /// </summary>
    public void OpenCheckAge(CheckAge.OKCallbackDelegate m_OkCallback)
    {
        if (AccountManager.Instance.IsDeliberate)
        {
            PlayerPrefs.SetInt("CheckAdultUser", 1);
            if (m_OkCallback != null)
            {
                m_OkCallback();
            }
            return;
        }

        panelCheckAge.SetOKCallback(m_OkCallback);
        UIPopupPanelManager.PlayPopup(panelCheckAge);
    }

    public void OpenAttend()
    {
        UIPopupPanelManager.PlayPopup(panelPopupAttend);
    }
    
    /// <summary>
    /// Message and both optional callbacks are set before the panel plays. With null callbacks, the
    /// panel's buttons have nothing of the caller's to run.
    /// </summary>
    public void OpenConfirmation(string strTitle, string strMsg, PanelPopupConfirmation.OKCallbackDelegate pYesCallback = null, PanelPopupConfirmation.OKCallbackDelegate pNoCallback = null)
    {
        panelPopupConfirmation.SetMsg(strTitle, strMsg);
        panelPopupConfirmation.SetCallback(pYesCallback, pNoCallback);
        UIPopupPanelManager.PlayPopup(panelPopupConfirmation);
    }
    
    /// <summary>
    /// Closes the confirmation only when it is active, using OutNow.
    /// </summary>
    public void CloseConfirmation()
    {
        if( panelPopupConfirmation._activeSelf)
        {
            panelPopupConfirmation.OutNow();
        }
    }

    public void OpenJackpoKingInfo()
    {
        UIPopupPanelManager.PlayPopup(panelPopupJackpotKingInfo);
    }

    /// <summary>
    /// An AB test value of exactly 1 selects the new result panel. Any other value, including 0,
    /// opens the old one.
    /// </summary>
    public void OpenJackpotKingLastWeekResult()
    {
        if (ABTestManager.Instance.GetJackpotKingNewVersion == 1)
        {
            UIPopupPanelManager.PlayPopup(panelPopupJackpotKingLastWeekResult);
        }
        else
        {
            UIPopupPanelManager.PlayPopup(panelPopupJackpotKingLastWeekResultOld);
        }
    }

    public void OpenJackpotResultAd()
    {
        UIPopupPanelManager.PlayPopup(panelJackpotResultAd);
    }

    /// <summary>
    /// Does nothing when no fail panel is available. Otherwise it shows the no-jackpot variant with
    /// an optional OK callback.
    /// </summary>
    public void OpenNoJackpot(PanelPopupFail.VoidDelegate okDelegate = null)
    {
        if (null != panelPopupFail)
        {
            panelPopupFail.OpenNoJackpot(okDelegate);
        }
    }

    /// <summary>
    /// The unlock type defaults to Challenge and is set before the panel plays.
    /// </summary>
    public void OpenUnlockCongratulations(CommonDefine.UnLockTypes type = CommonDefine.UnLockTypes.Challenge)
    {
        if (null != panelPopupUnlockCongratulations)
        {
            panelPopupUnlockCongratulations.UnLockType = type;
            UIPopupPanelManager.PlayPopup(panelPopupUnlockCongratulations);
        }
    }

    /// <summary>
    /// IsSendPopup is set before playing, so the same list panel opens in send or request mode.
    /// </summary>
    public void OpenSendReqChip(bool bSend)
    {
        if (null != panelPopupSendReqChipList)
        {
            panelPopupSendReqChipList.IsSendPopup = bSend;

            UIPopupPanelManager.PlayPopup(panelPopupSendReqChipList);
        }
    }

    public void OpenGiftList()
    {
        if (null != panelPopupGiftList)
        {
            UIPopupPanelManager.PlayPopup(panelPopupGiftList);
        }
    }

    //선택한 선물 삭제되게
    public void RemoveGiftListSlot(int nIndex)
    {
        if (null != panelPopupGiftList)
        {
            panelPopupGiftList.RemoveSlot(nIndex);
        }
    }
    

    /// <summary>
    /// Reward type, item ID, amount and message are loaded into the gift box before it plays.
    /// </summary>
    public void OpenRewardBox(BKNetworkFrameworkCS.RewardType _RewardType, int i32ApplyItemID, int i32ApplyAmount, string strMsg)
    {
        if (null != panelPopupGiftbox)
        {
            panelPopupGiftbox.SetNewGiftBoxInfo(_RewardType, i32ApplyItemID, i32ApplyAmount, strMsg);
            UIPopupPanelManager.PlayPopup(panelPopupGiftbox);
        }
    }

    public void OpenChallengeAllClearRewardBox(BKNetworkFrameworkCS.RewardType _RewardType, int i32ApplyItemID, int i32ApplyAmount, string strMsg)
    { 
        if (null != panelPopupWeeklyChallengeAllClear)
        {
            panelPopupWeeklyChallengeAllClear.SetNewGiftBoxInfo(_RewardType, i32ApplyItemID, i32ApplyAmount, strMsg);
            UIPopupPanelManager.PlayPopup(panelPopupWeeklyChallengeAllClear);
        }
    }

    /// <summary>
    /// The tab defaults to 1 and is applied before the total-winning panel plays.
    /// </summary>
    public void OpenTotalRanking(int _tap=1)
    {
        if (null != panelPopupLeagueRankTotalWinning)
        {
            panelPopupLeagueRankTotalWinning.SetTapType(_tap);
            UIPopupPanelManager.PlayPopup(panelPopupLeagueRankTotalWinning);
        }
    }

    /// <summary>
    /// Closes the total-winning panel with Out, whatever its current state.
    /// </summary>
    public void ClosTotalRanking()
    {
        if (null != panelPopupLeagueRankTotalWinning)
        {
            panelPopupLeagueRankTotalWinning.Out();
        }
    }

    public void OpenLeagueRankingInfo()
    {
        if (null != panelPopupLeagueRankingInfo)
        {
            UIPopupPanelManager.PlayPopup(panelPopupLeagueRankingInfo);
        }
    }

    /// <summary>
    /// The ranking type is set before the info panel plays.
    /// </summary>
    public void OpenRankingInfo(BKNetworkFrameworkCS.RankingType rankType)
    {
        if (null != panelPopupRankingInfo)
        {
            panelPopupRankingInfo.SetType(rankType);
			UIPopupPanelManager.PlayPopup(panelPopupRankingInfo);
        }
    }

    /// <summary>
    /// The ranking type selects which past totals the panel loads before it plays.
    /// </summary>
    public void OpenLastTotalRanking(BKNetworkFrameworkCS.RankingType rankType)
    {
        if (null != panelPopupLastTotalRanking)
        {
            panelPopupLastTotalRanking.SetRankingType(rankType);
            UIPopupPanelManager.PlayPopup(panelPopupLastTotalRanking);
        }
    }

    /// <summary>
    /// The list of already-invited names is handed to the panel before it plays.
    /// </summary>
    public void OpenAlreadyInvitedFriendsList(List<string> strNames)
    {
        if (null != panelPopupAlreadyInvitedFriendsList)
        {
            panelPopupAlreadyInvitedFriendsList.SetOverlapInviteUser(strNames);
            UIPopupPanelManager.PlayPopup(panelPopupAlreadyInvitedFriendsList);
        }
    }

    /// <summary>
    /// Shows an age-check message through the shared fail panel with an OK callback.
    /// </summary>
    public void OpenCheckAgeMsg(string message, PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenCheckAge(message, okDelegate);
    }
    /// <summary>
    /// 공지사항 팝업
    /// </summary>
    public void OpenNotice(string title, string message, PanelPopupFail.VoidDelegate okDelegate = null, PanelPopupFail.VoidDelegate cancelDelegate = null)
    {
        panelPopupFail.OpenNotice(title, message, okDelegate, cancelDelegate);
    }

    /// <summary>
    /// Ban notice with a Q&amp;A callback and a cancel callback.
    /// </summary>
    public void OpenBanNotice(string message, PanelPopupFail.VoidDelegate QnaDelegate, PanelPopupFail.VoidDelegate cancelDelegate)
    {
        panelPopupFail.OpenBanNotice(message, QnaDelegate, cancelDelegate);
    }

    public void OpenConnect(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenConnect(okDelegate);
    }

    public void OpenEnoughTickets(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenEnoughTickets(okDelegate);
    }

    public void OpenEnoughChips(PanelPopupFail.VoidDelegate okDelegate)
    {
        panelPopupFail.OpenEnoughChips(okDelegate);
    }

    /// <summary>
    /// Challenge, stage, mission and score are all set on the panel before it plays.
    /// </summary>
    public void OpenSingleStagePlay(int nChallengeID, int nStageID, int nMissionID, int nScore)
    {
        if (null != panelPopupSingleStagePlay)
        {
            panelPopupSingleStagePlay.SetInfo(nChallengeID, nStageID, nMissionID, nScore);
			UIPopupPanelManager.PlayPopup(panelPopupSingleStagePlay);
        }
    }


    /// <summary>
    /// The final score is set on the success panel before it plays.
    /// </summary>
    public void OpenSingleStageSuccess(int nScore)
    {
        if (null != panelPopupSingleStageSuccess)
        {
            panelPopupSingleStageSuccess.SetInfo(nScore);
			UIPopupPanelManager.PlayPopup(panelPopupSingleStageSuccess);
        }
    }


    /// <summary>
    /// Closes the already-invited list only when it is active.
    /// </summary>
    public void CloseAlreadyInvitedFriendsList()
    {
        if (panelPopupAlreadyInvitedFriendsList._activeSelf)
        {
            panelPopupAlreadyInvitedFriendsList.OutNow();
        }
    }
    #endregion
    /// <summary>
    /// Accepts or rejects an offered main event popup. It rejects TAPJOY_CURRENCY_MONTH unless
    /// IsViewOfferForTapjoy is true. For IsDeliberate users, it also rejects the three listed types
    /// when every item in the package is a Chip or a Ticket. A rejected call returns before any
    /// state changes.
    /// </summary>
    public void SetMainEventPopup(int eTYPE, int nMainEventCashShopID, string strImageUrl, CommonDefine.ButtonType button_type, bool IsViewOfferForTapjoy)
    {
        if (eTYPE == (int)BowlingKingWebCommon.EPOPUP_TYPE.TAPJOY_CURRENCY_MONTH)
        {
            if (false == IsViewOfferForTapjoy)
                return;
        }

        //유저가 성인 인증이 되었다면 이벤트 팝업의 "칩,티켓" 종류들은 안나오게
        //"레벨,광고제거"등을은 괜찮음
        if (AccountManager.Instance.IsDeliberate)
        {
            if (eTYPE == (int)BowlingKingWebCommon.EPOPUP_TYPE.SCHEDULED_EVENT ||
                eTYPE == (int)BowlingKingWebCommon.EPOPUP_TYPE.DAY_LEVEL ||
                eTYPE == (int)BowlingKingWebCommon.EPOPUP_TYPE.AD_REMOVE_PREMIUM_PACK_DAY)
            {
                PackageItemInfo[] infos = ShopInfoManager.Instance.GetPackageItemInfos(nMainEventCashShopID);
                if (infos != null && infos.Length > 0)
                {
                    // Assumes chip-or-ticket only and stops at the first other item. For example,
                    // items [Chip, Ticket] cause a rejection, while [Chip, anything else] let the
                    // popup through. A null or empty package list never reaches this loop, so the
                    // popup is accepted.
                    bool bChipOrTicket = true;                    
                    for (int k = 0; k < infos.Length; k++)
                    {
                        if (infos[k].packageItemType != CommonDefine.PackageItemType.Chip && infos[k].packageItemType != CommonDefine.PackageItemType.Ticket)
                        {
                            bChipOrTicket = false;
                            break;
                        }
                    }

                    if (bChipOrTicket)
                    {
                        return;
                    }
                }
            }
        }

        
        // The flag is set before the texture load starts, so a consumer must also check
        // IsLoadingMainPopupTexture and MainPopupTexture before showing the popup.
        m_bCanOpenMainEventPopup = true;
        m_ButtonType = button_type;
        m_nMainEventCashShopID  = nMainEventCashShopID;
        m_eMainEventPopupType   = (BowlingKingWebCommon.EPOPUP_TYPE)eTYPE;
        m_strMainEventUrl       = strImageUrl;
        LoadMainEvenPopupTexture();
    }
    /// <summary>
    /// Clears the texture and raises the loading flag before requesting the URL, so a stale image
    /// is never mixed with new event data. It can be called again to retry with the stored URL.
    /// </summary>
    public void LoadMainEvenPopupTexture()
    {
        m_bIsLoadingMainEventPopupTexture = true;
        m_MainEventPopupTexture = null;
        WWWManager.Instance.LoadWWWAsync(m_strMainEventUrl, true, false, LoadMainEvenPopupTextureCallback);
       
    }
    /// <summary>
    /// The texture is stored only on success, and the loading flag is cleared either way. A null
    /// texture with loading false therefore means the download failed.
    /// </summary>
    private void  LoadMainEvenPopupTextureCallback( WWWManager.WWWObject wwwObject) 
    {
        if( WWWManager.IsSuccessWWWObject( wwwObject))
        {
            m_MainEventPopupTexture = wwwObject.Texture;
        }
        m_bIsLoadingMainEventPopupTexture = false;
    }
    public Texture MainPopupTexture
    {
        get { return m_MainEventPopupTexture; }
    }
    public BowlingKingWebCommon.EPOPUP_TYPE eMainEvenPopupType
    {
        get { return m_eMainEventPopupType; }
    }
 

    public bool IsLoadingMainPopupTexture
    {
        get { return m_bIsLoadingMainEventPopupTexture; }
    }

    /// <summary>
    /// The setter lets a consumer clear the flag after showing the popup, so the same event is not
    /// offered again until SetMainEventPopup accepts a new one.
    /// </summary>
    public bool CanOpenMainEventPopup
    {
        get { return m_bCanOpenMainEventPopup; }
        set { m_bCanOpenMainEventPopup = value; }
    }
    public int MainEventCashShopID
    {
        get { return m_nMainEventCashShopID; }
    }

    public CommonDefine.ButtonType ButtonType
    {
        get { return m_ButtonType; }
    }
}
