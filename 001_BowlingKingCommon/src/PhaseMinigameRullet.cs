/*
 * Runs the roulette screen. On entry it plays the roulette panel with the info and back panels,
 * hooks the close and back buttons, and registers the roulette start acknowledgement. Each spin
 * goes through OnPlaySpin, which compares the account's cash with the roulette's price before
 * asking the panel to spin. The panel then calls OnResult, then OnResultEnd, which may play a hot
 * deal and loops back to PlayReady. m_remainSpinCount carries a multi-spin request across that
 * loop, because PlayReady starts the next spin itself while the count is above zero. The static
 * shop fields decide whether the back button opens a shop notice on the main menu, and OnLeave
 * resets them.
 */
using UnityEngine;

public class PhaseMinigameRullet : PhaseBase
{
    /// <summary>
    /// None is pinned to -1, so Ready, Spin and Result take 0, 1 and 2.
    /// </summary>
    public enum State
    {
        None        = -1,  
        Ready,
        Spin,       
        Result,  
    }

    /// <summary>
    /// Spins still owed from the current request; 0 means the panel waits for the player's input.
    /// </summary>
    private int m_remainSpinCount = 0;

    public GameObject btnClose;

    /// <summary>
    /// Read by BackBtnClick: 0 means no shop redirect, 1 picks the single shop notice, and any
    /// larger value picks the AllInOne variant.
    /// </summary>
    public static byte m_IsOpenShop = 0;
    /// <summary>
    /// Max is the neutral value restored on leave. Any value other than Normal or Pin leads to the
    /// lane-stat shop notice.
    /// </summary>
    public static CommonDefine.EquipTitleType m_ShopTitleType = CommonDefine.EquipTitleType.Max;

    public PhaseMinigameRullet()
        : base()
    {
    }

    public PanelRoulette panelRoulette { get { return PrefabManager.Instance.panelRoulette; } }
    public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
    public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }

    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        m_remainSpinCount = 0;

        if (panelRoulette != null)
        {
            // The close button is re-read from the panel on each entry. If the panel is missing,
            // btnClose keeps its assigned value.
            btnClose = panelRoulette.btnClose;

            panelRoulette.InitSpinInfoData();
        }

        // onClick is assigned, not added, so entering again replaces the handler instead of
        // stacking a second one.
        UIEventListener.Get(btnClose).onClick = OnClickFunction;

        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(true);

        // The info panel and back panel are played as companions of the roulette panel.
        UIPopupPanelManager.Play(panelRoulette, new UIPopupPanel[2] { panelMyInfo, panelBtnBack });

        if (panelBtnBack != null)
        {
            // The delegate is removed again in OnLeave, so the back button stops calling into this
            // phase once it is left.
            panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);
        }

        PlayReady();

        BKNetwork.Instance.RouletteStartAck = new BKNetwork.RouletteStartAckDelegate(RouletteStartAck);
    }

    protected override void OnLeave(CommonDefine.Phase phase)
    {
        PlayWithFriendsUI.Instance.CloseGameMatch();

        if (panelBtnBack != null)
        {
            panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);
        }

        if (panelRoulette != null)
        {
            panelRoulette.Out();
        }

        if (panelBtnBack != null)
        {
            panelBtnBack.Out();
        }

        if (panelMyInfo != null)
        {
            panelMyInfo.Out();
        }

        m_ShopTitleType = CommonDefine.EquipTitleType.Max;
        m_IsOpenShop = 0;
    }

    private void PlayReady()
    {
        // Nothing happens if either panel is missing.
        if (panelMyInfo != null && panelRoulette != null)
        {
            // With no spins owed, banners and popups are re-enabled, the money display animates,
            // and the panel waits for a spin choice. Otherwise the cash display updates at once
            // and the next spin starts. For example, a request for 3 spins calls OnPlaySpin(3),
            // leaving 2; each OnResultEnd then calls back here, running OnPlaySpin(2) and
            // OnPlaySpin(1), after which the count is 0 and the panel waits.
            if (m_remainSpinCount == 0)
            {
                AchievementUI.Instance.CanShowBanner(true);
                AchievementUI.Instance.CanShowPopup(true);

                panelMyInfo.StartUpdateMoney();
                panelRoulette.PlayReady(OnPlaySpin);
            }
            else
            {
                panelMyInfo.UpdateCashNow();
                panelRoulette.PlayReady(OnPlaySpin);
                OnPlaySpin(m_remainSpinCount);
            }
            
        }
    }

    void BackBtnClick()
    {
        // Any pending friend battle is cancelled before navigating away.
        PlayWithFriendManager.Instance.CancelFriendBattle();

        // Otherwise the back button returns to the mini-game list of the main menu.
        if (ABTestManager.Instance.IsNewPinLane && m_IsOpenShop > 0) //핀파워, 레인 오픈
        {
            if (m_ShopTitleType == CommonDefine.EquipTitleType.Normal)
            {
                // Normal maps to the pin power shop, Pin to the pin stat shop, and any other type
                // to the lane stat shop.
                PhaseMainmenu.SetNoticeMove(m_IsOpenShop == 1 ? CommonDefine.NoticeMove.OpenShop_PinPower : CommonDefine.NoticeMove.OpenShop_PinPower_AllInOne);
            }
            else if (m_ShopTitleType == CommonDefine.EquipTitleType.Pin)
            {
                PhaseMainmenu.SetNoticeMove(m_IsOpenShop == 1 ? CommonDefine.NoticeMove.OpenShop_PinStat : CommonDefine.NoticeMove.OpenShop_PinStat_AllInOne);
            }
            else
            {
                PhaseMainmenu.SetNoticeMove(m_IsOpenShop == 1 ? CommonDefine.NoticeMove.OpenShop_LaneStat : CommonDefine.NoticeMove.OpenShop_LaneStat_AllInOne);
            }

            PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
        }
        else
        {
            PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
        }
        

    }

    void OnClickFunction(GameObject go)
    {
        // Only the close button is handled; clicks on any other object are ignored.
        if (go == btnClose)
        {
            BackBtnClick();
        }
    }

    void OnPlaySpin(int spinCount)
    {
        // When cash is short, remaining spins are dropped and the cash shop opens, and no spin
        // starts.
        if (AccountManager.Instance.Cash < RouletteInfoManager.Instance.NeedCash)
        {
            m_remainSpinCount = 0;
            ShopUI.Instance.OpenCashShop();
        }
        else
        {
            // This call performs one spin, so the remaining count is one less than requested.
            m_remainSpinCount = spinCount - 1;

            // Banners and popups stay off during the spin and come back in PlayReady once no spins
            // remain.
            AchievementUI.Instance.CanShowBanner(false);
            AchievementUI.Instance.CanShowPopup(false);

            if (panelMyInfo != null)
            {
                panelMyInfo.StopUpdateMoney();
            }

            if (panelRoulette != null)
            {
                // OnResult is the panel's completion callback for this single spin.
                panelRoulette.PlaySpin(OnResult, 1);
            }
        }
    }

    void OnResult()
    {
        if (panelRoulette != null)
        {
            panelRoulette.PlayResult(OnResultEnd);
        }
    }

    void OnResultEnd()
    {
        // A hot deal is considered only after the last spin of a request. For new installers it is
        // gated by tutorial progress: with the new tutorial version they need more than one
        // connection and a tutorial win; otherwise at least three games played and the beginner
        // tutorial cleared. Other accounts always get it.
        if (m_remainSpinCount == 0)
        {
            if (AccountManager.Instance.IsNewInstaller)
            {
                if (ABTestManager.Instance.GetTutorialNewVersion)
                {
                    if (AccountManager.Instance.ConnectCount > 1 && AccountManager.Instance.IsTutorialWin)
                        HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.RouletteEnd);
                }
                else
                {
                    if (AccountManager.Instance.AllGamePlayCount >= 3 && AccountManager.Instance.ClearBeginnerTutorial == true)
                        HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.RouletteEnd);
                }
            }
            else
            {
                HotDealManager.Instance.Play(CommonDefine.HotDealShowLocation.RouletteEnd);
            }
        }

        if (panelMyInfo != null)
        {
            // Chips refresh immediately after every spin, whether or not more spins follow.
            panelMyInfo.UpdateChipNow();
        }

        PlayReady();
    }

    private void RouletteStartAck(BKNetworkFrameworkCS.RouletteResultType resultType, BKNetworkFrameworkCS.CReward rewardInfo)
    {
        // On success the reward is forwarded to the panel. On any other result PlayReady runs
        // again; if spins are still owed, it immediately attempts the next one.
        if (resultType == BKNetworkFrameworkCS.RouletteResultType.Successed)
        {
            if (panelRoulette != null)
            {
                panelRoulette.RouletteAck(resultType, rewardInfo);
            }

            // 획득한 볼을 실제 가지고 있는 볼 리스트에 추가합니다.
            if (rewardInfo != null && rewardInfo.Type == BKNetworkFrameworkCS.RewardType.Ball)
                EquipmentManager.Instance.AddBall(rewardInfo.Key);
            
        }
        else
        {
            PlayReady();
        }
    }

}
