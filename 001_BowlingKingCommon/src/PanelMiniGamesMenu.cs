/*
 * Runs the mini-games menu popup. It wires the game buttons, shows per-game count badges, HOT/NEW
 * menu badges and countdown labels, and sends a click or a preset mode to the matching game. OnIn
 * sets button visibility and starts a repeating bowling rush invoke that runs once a second; OnOut
 * cancels it. OnUpdate refreshes counts and timers every frame, and m_counts caches the counts so
 * unchanged values are skipped. The bowling rush counts and refresh time are static fields, so
 * they outlive panel instances, and they are refilled from ShardConfigInfo once the server clock
 * passes the refresh time.
 */
using System;
using UnityEngine;

public class PanelMiniGamesMenu : UIPopupPanel
{
    // ------------------------------ //
    // !BowlingRush
    // ------------------------------ //
    // 보울링러시 도박장 리셋시간
    public static DateTime      _BowlingRushRefreshPlayTime;
    /// <summary>
    /// Added to _BowlingRushRemainViewADCnt to give the bowling rush badge count.
    /// InvokeBowlingRushTime resets both from ShardConfigInfo once _BowlingRushRefreshPlayTime has
    /// passed.
    /// </summary>
    public static int           _BowlingRushRemainPlayCnt;
    public static int           _BowlingRushRemainViewADCnt;
    // ------------------------------ //

    public static CommonDefine.MiniGameMode _eMiniGameMode = CommonDefine.MiniGameMode.None;

    /// <summary>
    /// Sorted alphabetically and repositioned at the end of OnIn, after every button's visibility
    /// has been set.
    /// </summary>
    public UIGrid               uiGrid;
    public GameObject           btnSlotmachine;
    public GameObject           btnRoulette;
    public GameObject           btnJackpotKing;
    public GameObject           btnRolltheBall;    // Rolltherball
    /// <summary>
    /// Shown instead of btnRolltheBall while the account level is below the bowling rush open
    /// level.
    /// </summary>
    public GameObject           m_btnRolltherBallLock;//잠금

    public GameObject           goSlotmachineBadge;
    public GameObject           goRouletteBadge;
    public GameObject           goJackpotKingBadge;
    public GameObject           goBowlingRushBadge;
    public GameObject           goBowlingRushLockBadge;

    public UILabel              labelSlotmachineBadge;
    public UILabel              labelRouletteBadge;
    public UILabel              labelJackpotKingBadge;
    public UILabel              labelBowlingRushBadge;
    public UILabel              labelBowlingRushLockBadge;
    public UILabel              labelBowlingRushState;
    public UILabel              labelBowlingRushLockState;

    public UILabel              labelFreeSlotTime;
    public UILabel              labelJackpotRePlayTime;

    // 잭팟 리플레이 뱃지 애니
    public Animation            m_AniJackpot;
    /// <summary>
    /// Shown together with the m_AniJackpot animation when the jackpot replay is ready.
    /// InitJackpotReplayTime hides it first.
    /// </summary>
    public GameObject           m_JackpotCountBadge;


    public GameObject           goSlot;
    public GameObject           goSpin;
    /// <summary>
    /// Indexed by (int)CommonDefine.MiniGameMode, like labelBadges and m_counts. PlayBadge and
    /// InvokeBowlingRushTime look entries up by mode, so the array order must follow the enum.
    /// </summary>
    public GameObject[]         goBadges;
    public  UILabel[]            labelBadges;

    /// <summary>
    /// Seconds gathered by UpdateFreeSlotMachineTime. The label is redrawn each time this reaches
    /// 30, and then it goes back to zero.
    /// </summary>
    float                      m_fUpdateFreeSlotMachineTime = 0.0f;    // 무료 슬롯 머신 시간 업데이트할때 필요한 시간 저장(30초)

    /// <summary>
    /// While this is true, OnUpdate recomputes the jackpot replay text every frame.
    /// InitJackpotReplayTime sets it, and it is cleared once the replay time has passed.
    /// </summary>
    bool                       m_bEnableReplayJackpotTimer = false;

    // 프레이 카운트 저장
    int[]                      m_counts;

    void Awake()
    {
        // Six slots, one for each mode value used as an index. They all start at 0, so an
        // UpdateBadge call with a count of 0 before any PlayBadge leaves that badge untouched.
        m_counts = new int[6];

        UIEventListener.Get(btnSlotmachine).onClick = OnClickFunction;
        UIEventListener.Get(btnRoulette).onClick = OnClickFunction;
        UIEventListener.Get(btnJackpotKing).onClick = OnClickFunction;

        // Rolltheball
        UIEventListener.Get(btnRolltheBall).onClick = OnClickFunction;
        UIEventListener.Get(m_btnRolltherBallLock).onClick = OnClickFunction;
        //

        //#33665 지인비썹
        if (AccountManager.Instance.IsDeliberate)
        {
            // When the account's IsDeliberate flag is set, the slot machine and roulette buttons
            // are hidden. PanelMinigameBadge also leaves those two games out of its total.
            if (btnSlotmachine != null)
                btnSlotmachine.SetActive(false);
            if (btnRoulette != null)
                btnRoulette.SetActive(false);
        }

        //#34056
        var isButton = ABTestManager.Instance.GetSlotToSpin;
        if (goSlot != null)
            goSlot.SetActive(!isButton);
        if (goSpin != null)
            goSpin.SetActive(isButton);
    }
    /// <summary>
    /// Clearing the mode on disable means a preset mode only affects the next OnIn. A later open
    /// with None goes to the default minigame phase.
    /// </summary>
    void OnDisable()
    {
        // 저장 모드 초기화
        _eMiniGameMode = CommonDefine.MiniGameMode.None;
    }
    /// <summary>
    /// The roulette count badge is hidden at the start, but that only lasts while the roulette
    /// count equals the value cached in m_counts. OnUpdate's UpdateBadge shows it again through
    /// PlayBadge whenever the count differs.
    /// </summary>
    protected override void OnIn(bool isFirstCall)
    {
        //#24865 보울링 러시 뱃지 표시 기획상 블럭함.
        goBadges[(int)CommonDefine.MiniGameMode.Roulette].SetActive(false);

        // These call PlayBadge directly instead of UpdateBadge, so these badges are redrawn on
        // every open even when the cached count is unchanged.
        PlayBadge(CommonDefine.MiniGameMode.SlotMachine, AccountManager.Instance.MinigamePlayPossibleCount);
        PlayBadge(CommonDefine.MiniGameMode.JackpotKing, AccountManager.Instance.MinigameJackpotKingPossibleCount);
        SetMenuBadge();

        // Visible only while the A/B version value is below 2. At 2, PanelMinigameBadge also drops
        // the jackpot count from its total.
        if (btnJackpotKing != null) btnJackpotKing.SetActive(ABTestManager.Instance.GetJackpotKingNewVersion < 2);

        // Rolltheball
        if (btnRolltheBall != null)
            btnRolltheBall.SetActive(false);
        if (m_btnRolltherBallLock != null)
            m_btnRolltherBallLock.SetActive(false);
        
        // Both bowling rush buttons were hidden just above, so with this flag off neither one
        // appears. Below the configured open level, the lock button is shown with the required
        // level in its label.
        if (ABTestManager.Instance.GetBowlingRushEnable)
        {
            if (AccountManager.Instance.Level < ShardConfigInfo.Instance.BowlingRushOpenLevel)
            {
                if (labelBowlingRushLockState != null)
                {
                    labelBowlingRushLockState.text = Localization.Get("PanelPopupSaga_LockLevel", ShardConfigInfo.Instance.BowlingRushOpenLevel);
                }

                if (m_btnRolltherBallLock != null)
                    m_btnRolltherBallLock.SetActive(true);
            }
            else
            {
                if (btnRolltheBall != null)
                    btnRolltheBall.SetActive(true);
            }
        }

        // The labels are set right away here; otherwise the free slot label would wait up to 30
        // seconds for its first periodic refresh.
        SetFreeSlotMachineTime();
        InitJackpotReplayTime();

        // _eMiniGameMode, if set before the panel opens, picks what happens next. None and
        // Roulette change phase, JackpotKing opens that game, and MinigameRolltheBall opens the
        // bowling rush popup. Any other value does nothing here.
        if (_eMiniGameMode == CommonDefine.MiniGameMode.None)
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Minigame);
        else if (_eMiniGameMode == CommonDefine.MiniGameMode.Roulette)
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
        else if (_eMiniGameMode == CommonDefine.MiniGameMode.JackpotKing)
            JackpotKingUI.Instance.OpenJackpotKing();
        else if(_eMiniGameMode == CommonDefine.MiniGameMode.MinigameRolltheBall)
        {
            UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelBowlingRush, PrefabManager.Instance.panelTopMenu, PrefabManager.Instance.panelBtnBack);
        }

        if (uiGrid != null)
        {
            uiGrid.sorting = UIGrid.Sorting.Alphabetic;
            uiGrid.Reposition();
        }
    }
    protected override void OnOut()
    {
        // Stops the repeating invoke that SetMenuBadge starts in OnIn. Each open starts a new one,
        // so every OnIn needs a matching OnOut.
        CancelInvoke("InvokeBowlingRushTime");
    }

    protected override void OnUpdate()
    {
        // Only the slot machine and roulette counts are polled every frame. The jackpot badge is
        // refreshed only in OnIn, and bowling rush only by the repeating invoke.
        UpdateBadge(CommonDefine.MiniGameMode.SlotMachine       , AccountManager.Instance.MinigamePlayPossibleCount);
        UpdateBadge(CommonDefine.MiniGameMode.Roulette          , AccountManager.Instance.MinigameRoulettePossibleCount);

        UpdateFreeSlotMachineTime();
        UpdateJackpotReplayTime();
    }

    void OnApplicationPause(bool isPause)
    {
        // On resume only, both labels are recomputed from the server time at once, instead of
        // waiting for the next periodic refresh.
        if (isPause) return;

        SetFreeSlotMachineTime();
        InitJackpotReplayTime();
    }

    /// <summary>
    /// Returning early on an unchanged count stops the per-frame calls from rewriting the badge
    /// every frame.
    /// </summary>
    void UpdateBadge(CommonDefine.MiniGameMode mode, int count)
    {
        int modeIndex = (int)mode;

        // 갯수 변동이 없으면 리턴
        if (m_counts[modeIndex] == count)
            return;

        PlayBadge(mode, count);
    }

    void SetFreeSlotMachineTime()
    {
        // Restarts the 30 second accumulator, so the next periodic refresh comes a full interval
        // after this immediate one.
        m_fUpdateFreeSlotMachineTime = 0.0f;

        if (AccountManager.Instance.CanPlayFreeSlotMachine)
        {
            if (labelFreeSlotTime != null)
            {
                if (ABTestManager.Instance.GetSlotToSpin)
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSpin1");
                else
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSlotMachine1");
            }
        }
        else
        {
            // Remaining time is the account's next free-play time minus the server clock. A value
            // at or below zero is turned into the ready text by UpdateFreeSlotMachineTimeText.
            TimeSpan Time = AccountManager.Instance.RemainFreeSlotMachineTime - BKNetwork.Instance.ServerTime;

            UpdateFreeSlotMachineTimeText(Time);
        }
    }

    void UpdateFreeSlotMachineTime()
    {
        // Nothing accumulates while free play is already available. Once
        // UpdateFreeSlotMachineTimeText sets the flag, this stops counting.
        if (AccountManager.Instance.CanPlayFreeSlotMachine == false)
        {
            m_fUpdateFreeSlotMachineTime += Time.deltaTime;

            if (m_fUpdateFreeSlotMachineTime >= 30.0f)
            {
                m_fUpdateFreeSlotMachineTime = 0.0f;

                TimeSpan Time = AccountManager.Instance.RemainFreeSlotMachineTime - BKNetwork.Instance.ServerTime;

                UpdateFreeSlotMachineTimeText( Time );
            }
        }
    }

    void UpdateFreeSlotMachineTimeText(TimeSpan Time)
    {
        if (labelFreeSlotTime != null)
        {
            if (Time.TotalSeconds > 0.0d)
            {
                // TotalHours is truncated and Minutes is the 0-59 part. So 26 h 5 min 40 s shows
                // hour 26 and minutes 5, and the seconds are dropped.
                int hour = (int)Time.TotalHours;

                if (ABTestManager.Instance.GetSlotToSpin)
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSpin0", hour, Time.Minutes);               
                else
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSlotMachine0", hour, Time.Minutes);
            }
            else
            {
                //프리 스핀 #34056
                if (ABTestManager.Instance.GetSlotToSpin)
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSpin1");
                else
                    labelFreeSlotTime.text = Localization.Get("PanelMinigameBadge_FreeSlotMachine1");
                // Writes the flag back to AccountManager. UpdateFreeSlotMachineTime then stops
                // counting, and SetFreeSlotMachineTime shows the ready text directly. This only
                // happens when the label exists.
                AccountManager.Instance.CanPlayFreeSlotMachine = true;
            }
        }
    }

    void InitJackpotReplayTime()
    {
        // Resets the animation, count badge and label alpha before one of the two displays is
        // chosen.
        m_AniJackpot.Stop();

        if (m_JackpotCountBadge != null)
            m_JackpotCountBadge.SetActive(false);

        if (labelJackpotRePlayTime != null)
        {
            // 알파 값 세팅
            Color curColor = labelJackpotRePlayTime.color;
            curColor.a = 1.0f;
            labelJackpotRePlayTime.color = curColor;
        }
        // Enabled in both branches. In the first branch, UpdateJackpotReplayTimeText changes
        // nothing while time is left and no ad was viewed, so the JackpotKing2 text stays until
        // the time runs out.
        m_bEnableReplayJackpotTimer = true;

        // With no ad flag and time still left, a fixed message is shown with the animation and
        // count badge instead of a countdown.
        TimeSpan Time = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime;

        // 광고포기 & 잭팟 플레이 초기화전
        if (!JackpotKingUI._bIsViewADForJackpotKing && Time.TotalSeconds > 0)
        {
            labelJackpotRePlayTime.text = Localization.Get("PanelMinigameBadge_JackpotKing2");
            //다시 시작?
            if (m_AniJackpot != null)
            {
                m_AniJackpot.Play();
            }

            if (m_JackpotCountBadge != null)
                m_JackpotCountBadge.SetActive(true);
        }
        else
        {
            UpdateJackpotReplayTimeText(Time);
        }
    }

    void UpdateJackpotReplayTime()
    {
        if(m_bEnableReplayJackpotTimer)
        {
            TimeSpan Time = JackpotKingUI.Instance.RefreshJackpotKingPlayTime - BKNetwork.Instance.ServerTime;

            UpdateJackpotReplayTimeText(Time);
        }
    }

    void UpdateJackpotReplayTimeText(TimeSpan Time)
    {
        if (Time.TotalSeconds > 0.0d)
        {
            // The countdown is written only when the ad flag is set; otherwise the text from
            // InitJackpotReplayTime stays. For example, 1 h 2 min 3 s passes the arguments 1, 2
            // and 3.
            if (JackpotKingUI._bIsViewADForJackpotKing)
            {
                if (labelJackpotRePlayTime != null)
                {
                    labelJackpotRePlayTime.text = Localization.Get("PanelMinigameBadge_JackpotKing0", (int)Time.TotalHours, Time.Minutes, Time.Seconds);
                }
            }
        }
        else
        {
            if (labelJackpotRePlayTime != null)
            {
                labelJackpotRePlayTime.text = Localization.Get("PanelMinigameBadge_JackpotKing1");
            }

            // Stops the per-frame updates until InitJackpotReplayTime runs again, from OnIn or on
            // resume.
            m_bEnableReplayJackpotTimer = false;

            //다시 시작?
            if (m_AniJackpot != null)
            {
                m_AniJackpot.Play();
            }

            if (m_JackpotCountBadge != null)
                m_JackpotCountBadge.SetActive(true);
        }
    }

    void PlayBadge(CommonDefine.MiniGameMode mode, int count)
    {
        int modeIndex = (int)mode;

        // Cached so that UpdateBadge can skip unchanged counts.
        m_counts[modeIndex] = count;

        // Visibility uses the raw count, while the label shows the value returned by
        // CommonDefine.MaxBageView.
        goBadges[modeIndex].SetActive((count > 0));

        count = CommonDefine.MaxBageView(count);
        if (labelBadges[modeIndex] != null)
            labelBadges[modeIndex].text = count.ToString();
    }

    void SetMenuBadge()
    {
        string _HOT    = "HOT";
        string _NEW    = "NEW";

        int iMenuBadge_SlotMachine  = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.MiniGameSlotMachine);
        int iMenuBadge_Roulette     = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.MiniGameRoulette);
        int iMenuBadge_JackpotKing  = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.JackpotKing);
        

        if (goSlotmachineBadge != null) goSlotmachineBadge.SetActive(iMenuBadge_SlotMachine == 0 ? false : true);
        if (goRouletteBadge != null)    goRouletteBadge.SetActive(iMenuBadge_Roulette == 0     ? false : true);
        if (goJackpotKingBadge != null) goJackpotKingBadge.SetActive(iMenuBadge_JackpotKing == 0 ? false : true);

        // A badge value of 0 hides the badge and any other value shows it. The label says HOT when
        // the value equals EBADGE_TYPE.Hot and NEW otherwise.
        if (labelSlotmachineBadge != null)  labelSlotmachineBadge.text = iMenuBadge_SlotMachine == (int)BowlingKingWebCommon.EBADGE_TYPE.Hot ? _HOT : _NEW;
        if (labelRouletteBadge != null)     labelRouletteBadge.text = iMenuBadge_Roulette == (int)BowlingKingWebCommon.EBADGE_TYPE.Hot ? _HOT : _NEW;
        if (labelJackpotKingBadge != null)  labelJackpotKingBadge.text = iMenuBadge_JackpotKing == (int)BowlingKingWebCommon.EBADGE_TYPE.Hot ? _HOT : _NEW;

        // The first call runs at once, with a delay of 0, and then every second until OnOut
        // cancels it.
        InvokeRepeating("InvokeBowlingRushTime", 0, 1.0f);
    }

    void InvokeBowlingRushTime()
    {
        int iMenuBadge_BowlingRush = MainMenuBadgeManager.Instance.Get(BowlingKingWebCommon.EMAIN_MENU_ID.BowlingRush);

        if (goBowlingRushBadge != null) goBowlingRushBadge.SetActive(iMenuBadge_BowlingRush == 0 ? false : true);
        // The normal and locked bowling rush buttons get the same HOT/NEW badge, so whichever one
        // OnIn shows carries it.
        if (goBowlingRushLockBadge != null) goBowlingRushLockBadge.SetActive(iMenuBadge_BowlingRush == 0 ? false : true);

        if (labelBowlingRushBadge != null) labelBowlingRushBadge.text = iMenuBadge_BowlingRush == (int)BowlingKingWebCommon.EBADGE_TYPE.Hot ? "HOT" : "NEW";
        if (labelBowlingRushLockBadge != null) labelBowlingRushLockBadge.text = iMenuBadge_BowlingRush == (int)BowlingKingWebCommon.EBADGE_TYPE.Hot ? "HOT" : "NEW";

        // BowlingRush
        int iBowlingRushBadgeCnt = _BowlingRushRemainPlayCnt + _BowlingRushRemainViewADCnt;

        // For example, 1 free play and 2 ad entries left give a badge of 3, and 0 and 0 hide both
        // count badges.
        if (goBadges[(int)CommonDefine.MiniGameMode.BowlingRush] != null)
            goBadges[(int)CommonDefine.MiniGameMode.BowlingRush].SetActive(iBowlingRushBadgeCnt > 0);

        if (labelBadges[(int)CommonDefine.MiniGameMode.BowlingRush] != null)
            labelBadges[(int)CommonDefine.MiniGameMode.BowlingRush].text = iBowlingRushBadgeCnt.ToString();

        if (goBadges[(int)CommonDefine.MiniGameMode.BowlingRush_Lock] != null)
            goBadges[(int)CommonDefine.MiniGameMode.BowlingRush_Lock].SetActive(iBowlingRushBadgeCnt > 0);

        if(labelBadges[(int)CommonDefine.MiniGameMode.BowlingRush_Lock] != null)
            labelBadges[(int)CommonDefine.MiniGameMode.BowlingRush_Lock].text = iBowlingRushBadgeCnt.ToString();

        // Remaining time is measured before the refill below. Refilled counts reach the badges on
        // the next tick, one second later.
        TimeSpan remainTime = _BowlingRushRefreshPlayTime.Subtract(BKNetwork.Instance.ServerTime);
        // Once the refresh time is reached, both counts are reset to the configured amounts. The
        // next refresh is set to the server time plus the configured period in minutes.
        if (remainTime.TotalSeconds <= 0.0d)
        {
            _BowlingRushRemainPlayCnt = ShardConfigInfo.Instance.BowlingRush_freechance_amount;
            _BowlingRushRemainViewADCnt = ShardConfigInfo.Instance.BowlingRush_adentry_amount;

            _BowlingRushRefreshPlayTime = BKNetwork.Instance.ServerTime.AddMinutes(ShardConfigInfo.Instance.BowlingRush_freechance_period);
        }

        if (labelBowlingRushState != null)
        {
            if (_BowlingRushRemainPlayCnt == 0 && _BowlingRushRemainViewADCnt == 0)
            {
                // Hours come from the truncated TotalHours, so 1 h 5 min 9 s gives 01:05:09, and
                // 26 hours puts 26 in the first field.
                string s_time = string.Format("{0:00}:{1:00}:{2:00}", (int)remainTime.TotalHours, remainTime.Minutes, remainTime.Seconds);
                labelBowlingRushState.text = Localization.Get("BowlingRush_Entrance_Contents_Nochance", "[6f00ae]" + s_time);
            }
            else
                labelBowlingRushState.text = Localization.Get("BowlingRush_Entrance_Contents_Freechance");
        }
    }


    void OnClickFunction(GameObject go)
    {
        if (go == btnSlotmachine)
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Minigame);
        else if (go == btnRoulette)
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
        else if(go == btnJackpotKing)
        {
            // The jackpot game needs the Hurdle download. Without it, only a notice is shown.
            if (!DownloadAssetManager.Instance.IsAsset("Hurdle"))
            {
                PopupUI.Instance.OpenNotice(Localization.Get("PanelJackpotKing_StageDownload_Title"), Localization.Get("PanelJackpotKing_StageDownload_Msg"));
            }
            else
            {
                JackpotKingUI.Instance.OpenJackpotKing();
            }
        }
        else if(go == btnRolltheBall)   // Rolltheball
        {
            // Bowling rush needs both the Hurdle and Stage_BowlingRush downloads. The notice's
            // callback, RefreshLoadAsset, asks DownloadAssetManager to refresh Hurdle.
            if (!DownloadAssetManager.Instance.IsAsset("Hurdle") || !DownloadAssetManager.Instance.IsAsset("Stage_BowlingRush"))
            {
                PopupUI.Instance.OpenNotice(Localization.Get("PanelJackpotKing_StageDownload_Title"), Localization.Get("PanelJackpotKing_StageDownload_Msg"), RefreshLoadAsset);
            }
            else
            {
                // Hurdle info is loaded before the popup opens.
                RolltheBallHurdleInfoManager.Instance.Load();

                UIPopupPanelManager.PlayPopup(PrefabManager.Instance.panelBowlingRush, PrefabManager.Instance.panelTopMenu, PrefabManager.Instance.panelBtnBack);
            }
        }
        else if(m_btnRolltherBallLock == go)//잠금
        {
            // Shows the same required-level text that OnIn put on the lock label.
            PopupUI.Instance.OpenNotice(Localization.Get("PanelPopupFail_Notice"), Localization.Get("PanelPopupSaga_LockLevel", ShardConfigInfo.Instance.BowlingRushOpenLevel));
        }
    }

    void RefreshLoadAsset()
    {
        DownloadAssetManager.Instance.RefreshAssetLoad("Hurdle");
    }

}
