/*
 * Runs the main-menu phase: it chooses which main-menu panel to use, shows one sub-screen at a
 * time (menu, stage selects, minigame menu) and opens follow-up popups, shops or other phases on
 * entry. Other code asks for a sub-screen through the static SetState and SetNoticeMove, which
 * only store the request in static fields. UpdateState applies a stored state once no popup is
 * open (UIPopupPanelManager.CurrentLevel == 0), while the notice move is consumed once by
 * UpdateNoticeMove during OnEnter. ChangeState hides the panels of the current state and plays the
 * new state's panel together with its companion panels. OnEnter runs a fixed sequence of checks,
 * Update polls every frame, and OnLeave hides every panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class PhaseMainmenu : PhaseBase
{
	/// <summary>
	/// OnEnter uses panelMainMenu when this field is null or the trick shot A/B flag is on;
	/// otherwise it uses this panel.
	/// </summary>
	public PanelMainMenu panelMainMenuPrev;
	public PanelMainMenu panelMainMenu;

    private const string playerpref_facebookloginadday		= "facebookloginadday";
    private const string playerpref_crossbannerday			= "crossbannerday";
    private const string playerpref_sleepfriendday			= "sleepfriendday";

    /// <summary>
    /// Sub-screens of the phase; None means no current state or no pending request.
    /// </summary>
    public enum State
    {
        None				= -1,

		Menu				= 00,
		StageSelect			= 01,
        Minigame            = 02,
		WeeklyChallenge		= 03,
		TournamentStageSelect	= 04,
		StageSelect_TrickShot = 5,
		ChallengeMenu = 6,
		ChallengeSagaMap = 7,
        //@ Add Quick Match
        StatgeSelect_QuickFire  = 8,
    }

    /// <summary>
    /// Set to false in OnEnter when the cash shop event request is sent.
    /// </summary>
    public static bool _bFirst = true;

    /// <summary>
    /// Last seen value of ShopUI.IsOpenShop, so UpdateShopOpen reacts only when that value changes.
    /// </summary>
    private bool m_isShopOpen;
    /// <summary>
    /// Pending state request. It is static, so SetState can be called from other classes before or
    /// while this phase is active; UpdateState applies it and resets it to None.
    /// </summary>
    private static State s_nextState = State.None;
    /// <summary>
    /// One-shot navigation request consumed in OnEnter by UpdateNoticeMove. While it is not
    /// Invalid, UpdateFreeSlotMachine and IsAttend return false.
    /// </summary>
    private static CommonDefine.NoticeMove s_noticeMove = CommonDefine.NoticeMove.Invalid;

    private static bool m_isChartboostNewsfeed;

    /// <summary>
    /// Latch for the offline friend alarm. It becomes true when a friend challenge has been
    /// received or the alarm reports it opened, and no code here resets it.
    /// </summary>
    private bool m_isOfflineChallengeOpen;

    /// <summary>
    /// Win count at which the rate popup was last opened, so the same count doesn't open it again
    /// on a later entry.
    /// </summary>
    private int m_lastRatePlayCount;
    private int m_lastAdPlayCount;

    private CommonDefine.UserGrade m_lastGrade = CommonDefine.UserGrade.Invalid;
    /// <summary>
    /// State currently shown. ChangeState reads it to know which panels to hide before it switches.
    /// </summary>
    private State m_state = State.None;

    /// <summary>
    /// Main-menu panel chosen in OnEnter. It serves as the Menu state's panel and is hidden in
    /// OnLeave.
    /// </summary>
    private PanelMainMenu m_SelectMainMenu;

    /// <summary>
    /// This accessor and the ones below read PrefabManager.Instance on every access, so the phase
    /// keeps no references of its own to these shared panels.
    /// </summary>
    public UIPopupPanel panelTopMenu
    {
        get { return PrefabManager.Instance.panelTopMenu; }
    }

    public PanelBtnOption panelBottomMenu
    {
        get { return PrefabManager.Instance.panelBottomMenu; }
    }

    public PanelStageSelect panelStageSelect
    {
        get { return PrefabManager.Instance.panelStageSelect; }
    }

    public PanelTrickShotStageSelect panelTrickShotStageSelect
    {
        get { return PrefabManager.Instance.panelTrickShotStageSelect; }
    }
    public PanelTournamentStageSelect panelTournamentStageSelect
    {
        get { return PrefabManager.Instance.panelTournamentStageSelect; }
    }

    public PanelQuickFireStageSelect panelQuickFireStageSelect
    {
        get { return PrefabManager.Instance.panelQuickFireStageSelect; }
    }

    public PanelStageSelectArrow panelStageSelectArrow
    {
        get { return PrefabManager.Instance.panelStageSelectArrow; }
    }

    public UIPopupPanel panelMiniGameIcon
    {
        get { return PrefabManager.Instance.panelMiniGameIcon; }
    }

    public UIPopupPanel panelFreePackIcon
    {
        get { return PrefabManager.Instance.panelFreePackIcon; }
    }

    public UIPopupPanel panelFacebookIcon
    {
        get { return PrefabManager.Instance.panelFacebookIcon; }
    }

    public UIPopupPanel panelMyRankStage
    {
        get { return PrefabManager.Instance.panelMyRankStage; }
    }

	public UIPopupPanel panelMyRank
	{
		get { return PrefabManager.Instance.panelMyRank; }
	}
	
	public UIPopupPanel panelEquipmentIcon
    {
        get { return PrefabManager.Instance.panelEquipmentIcon; }
    }

    public UIPopupPanel panelNewUpdateIcon
    {
        get { return PrefabManager.Instance.panelNewUpdateIcon; }
    }

    public PanelMiniGamesMenu panelMiniGamesMenu
    {
        get { return PrefabManager.Instance.panelMiniGamesMenu; }
    }

    /// <summary>
    /// The bottom menu's back action goes to Back, which cancels any friend battle, clears the game
    /// mode and queues the Menu state.
    /// </summary>
    protected override void OnInit()
    {
        panelBottomMenu.Back = Back;
    }

    protected override void OnEnter()
    {
		// The previous choice is kept so that, if the choice changes between entries, the old
		// panel can be hidden at once.
		PanelMainMenu prevMain = m_SelectMainMenu;

		if (panelMainMenuPrev == null || ABTestManager.Instance.GetTrickshotEnable == true)
		{
			m_SelectMainMenu = panelMainMenu;
		}
		else
		{
			m_SelectMainMenu = panelMainMenuPrev;
		}

		// The old panel is hidden only if it differs from the new choice and its GameObject is
		// still active.
		if(prevMain != null && m_SelectMainMenu != prevMain && prevMain._gameObject.activeSelf == true)
			prevMain.OutNow ();

        // Cash Event
        if (ShopUI.Instance.bIsEvent == false)
        {
            // With no shop event active, event info is requested from the server and
            // ShopEventCallback then updates the selected main menu. When an event is active and
            // the last phase was in-game, the shop moves on to its next event type instead.
            BKNetwork.Instance.CashShopEventInfoReq(ShopEventCallback);
            _bFirst = false;
        }
        else if (PhaseManager.Instance.IsInGamePhase(PhaseManager.Instance.LastPhase) == true)
        {
            ShopUI.Instance.NextEventType();
        }

        // Unity unloads assets that nothing references any more, such as assets left over from the
        // previous phase.
        Resources.UnloadUnusedAssets();

        // A request queued through SetState before entry takes priority. Otherwise the state shown
        // before is queued again.
        if (s_nextState == State.None)
        {
            // Menu is forced only on first entry or when a new installer returns from GameResult,
            // and only under the tutorial conditions below. In every other case m_state keeps its
            // value, which may be None, and SetState(None) leaves nothing pending.
            if (m_state == State.None || (PhaseManager.Instance.LastPhase == CommonDefine.Phase.GameResult && AccountManager.Instance.IsNewInstaller))
            {
                if (ABTestManager.Instance.GetTutorialNewVersion == true)
                {
					if( WeeklyChallengeUI._OpenTutorialChallenge )
						m_state = State.Menu;
                }
                else if (AccountManager.Instance.ClearBeginnerTutorial == false)
                {
                    m_state = State.Menu;
                }
            }

            SetState(m_state);
        }

        // Clearing m_state means the ChangeState run by UpdateState hides nothing, since OnLeave
        // already hid every panel. Example: leaving from Menu and re-entering queues Menu, and
        // ChangeState switches from None to Menu.
        m_state = State.None;

        // Applies the queued state now if no popup is open; otherwise Update retries every frame.
        UpdateState();
        // true selects the entry-only branch, which handles cancelled or finished friend games.
        UpdatePlayWithFriend(true);

        // The weekly challenge request is set before UpdateNoticeMove runs, so it is acted on
        // during this same entry and overwrites any notice move queued earlier.
        UpdateWeeklyChallenge();
		UpdateGameServer();
        // Runs before UpdatePopUp, so a consumed notice no longer blocks the free slot machine or
        // attendance checks in callNextStep.
        UpdateNoticeMove();

        UpdatePopUp();

        PromotionCheck();
    }

    /// <summary>
    /// Hides every panel the phase can show, whatever the current state. It clears the pending
    /// state so a request left over from this visit doesn't fire on the next entry; s_noticeMove is
    /// not cleared here.
    /// </summary>
    protected override void OnLeave(CommonDefine.Phase phase)
    {
        panelTopMenu.OutNow();
        panelBottomMenu.OutNow();
        panelStageSelect.OutNow();
        panelStageSelectArrow.OutNow();
        m_SelectMainMenu.OutNow();

        panelMiniGameIcon.OutNow();
        panelMyRank.OutNow();
        panelMyRankStage.OutNow();

        panelEquipmentIcon.OutNow();
        panelNewUpdateIcon.OutNow();
        panelMiniGamesMenu.OutNow();
        panelTournamentStageSelect.OutNow();
        panelTrickShotStageSelect.OutNow();
        panelQuickFireStageSelect.OutNow();

        // Resetting to false makes UpdateShopOpen call OnOpenShop on the first frame after the
        // next entry if the shop is open then.
        m_isShopOpen = false;
        s_nextState = State.None;
    }

    /// <summary>
    /// Unity calls this every frame. Pending states, shop changes, received friend challenges and
    /// the offline alarm are polled before the back key is handled.
    /// </summary>
    private void Update()
    {
        UpdateState();
        UpdateShopOpen();
        UpdatePlayWithFriend(false);
        OfflineChallengeCheck();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // An open newsfeed takes the Escape press for itself, so the quit popup can't open in
            // the same frame.
            if (GameNewsfeed.Instance.IsShowing)
            {
                GameNewsfeed.Instance.DismissBoard();
                return;
            }

            // The quit prompt opens only from the Menu state with no popup open. Escape in a stage
            // select does nothing here.
            if (m_state == State.Menu && UIPopupPanelManager.CurrentLevel == 0)
            {
                PopupUI.Instance.OpenQuitGame(OnQuitGame);
            }
        }
    }

    /// <summary>
    /// Decides whether the entry popup chain in callNextStep runs. For new installers on the new
    /// tutorial version it is skipped while the tutorial challenge is open, on the first
    /// connection, or until the tutorial is won. On the old version it is skipped until the
    /// beginner tutorial is cleared.
    /// </summary>
    private void UpdatePopUp()
    {
        bool bCheckStep = true;

        if (AccountManager.Instance.IsNewInstaller)
        {
            if (ABTestManager.Instance.GetTutorialNewVersion == true)
            {
                if( WeeklyChallengeUI._OpenTutorialChallenge )
                    bCheckStep = false;
                else if( AccountManager.Instance.ConnectCount <= 1 || false == AccountManager.Instance.IsTutorialWin )
                    bCheckStep = false;
            }
            else if (AccountManager.Instance.ClearBeginnerTutorial == false)
                bCheckStep = false;
        }

        if (bCheckStep)
        {
            // When a session-targeted ad may be shown, the chain starts from the ad flow's
            // callback; otherwise it runs at once.
            if (GDPRManager.Instance.IsShowSessionTargetedAd())
            {
                GDPRManager.Instance.ClickGetAd(callNextStep, "video_ad", true);
            }
            else
                callNextStep(true);
        }

        // Checked whether or not the popup chain ran.
        UpdateRestorePurcahsePopup();
    }

    /// <summary>
    /// The popups are tried in priority order. A free slot machine phase change wins, then the
    /// attendance popup, then the main event or survey. The hot deal, rate and daily popups are
    /// then requested whatever happened above.
    /// </summary>
    private void callNextStep(bool is_val)
    {
        AchievementUI.Instance.CanShowBanner(true);
        AchievementUI.Instance.CanShowPopup(true);

        if (!UpdateFreeSlotMachine())
        {
            if (IsAttend())
                PopupUI.Instance.OpenAttend();
            else
                UpdateMainEvent();
        }


        // For new installers the hot deal is held back after the first and second game. On the new
        // tutorial version any other play count shows it, including 0. On the old version it needs
        // at least 3 games and a cleared beginner tutorial.
        if (AccountManager.Instance.IsNewInstaller == true)
        {
            if( AccountManager.Instance.AllGamePlayCount == 1 )
            {

            }
            else if( AccountManager.Instance.AllGamePlayCount == 2 )
            {

            }
            else if( ABTestManager.Instance.GetTutorialNewVersion == true )
            {
                HotDealManager.Instance.PlayMainmenu();
            }
            else if( AccountManager.Instance.AllGamePlayCount >= 3 && AccountManager.Instance.ClearBeginnerTutorial )
            {
                HotDealManager.Instance.PlayMainmenu();
            }
        }
        else
            HotDealManager.Instance.PlayMainmenu();

        UpdateRatePopup();

        // The daily popup opens only when no game mode is set, for example after Back reset it to
        // Invalid.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Invalid)
            DailyPopupUI.Instance.Open(CommonDefine.DailyLocation.MainMenu);
    }

    /// <summary>
    /// A restored purchase is announced once. The product ID is cleared only when it maps to cash
    /// shop info, so an ID with no match stays and is checked again on the next entry.
    /// </summary>
    private void UpdateRestorePurcahsePopup()
    {
        if (!string.IsNullOrEmpty(InAppManager.Instance.RestoreProductID))
        {
            CashShopInfo info = ShopInfoManager.Instance.GetCashShopInfoFromProductID(InAppManager.Instance.RestoreProductID);
            if (info != null)
            {
                PopupUI.Instance.OpenPopupPurchasesSuccessItem(info, true);
                InAppManager.Instance.RestoreProductID = string.Empty;
            }
        }
    }

    /// <summary>
    /// Completion callback of the CashShopEventInfoReq call in OnEnter.
    /// </summary>
    private void ShopEventCallback()
    {
        m_SelectMainMenu.SetCashShopEvent();
    }

    /// <summary>
    /// A pending state waits while any popup is open and is applied on the first frame with popup
    /// level 0.
    /// </summary>
    private void UpdateState()
    {
        if (s_nextState != State.None && UIPopupPanelManager.CurrentLevel == 0)
        {
            ChangeState(s_nextState);
            s_nextState = State.None;
        }
    }

    /// <summary>
    /// Detects changes in the shop's open state: OnOpenShop runs on the change to open and
    /// OnCloseShop on the change to closed, never on frames where the state is unchanged.
    /// </summary>
    private void UpdateShopOpen()
    {
        bool isShopOpen = ShopUI.Instance.IsOpenShop;

        if (m_isShopOpen != isShopOpen)
        {
            if (isShopOpen)
                OnOpenShop();
            else
                OnCloseShop();
        }

        m_isShopOpen = isShopOpen;
    }

    private void OnOpenShop()
    {
    }

    private void OnCloseShop()
    {
    }

    private void UpdateWeeklyChallenge()
    {
        // Returning from a single-player game with the weekly challenge UI closed queues the
        // weekly challenge to reopen.
        if (WeeklyChallengeUI.Instance.IsOpen == false && GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
        {
            s_noticeMove = CommonDefine.NoticeMove.WeeklyChallenge;
        }
    }

    /// <summary>
    /// A received friend challenge opens ChallengeUI every frame it isn't open. The other branches
    /// run only on entry.
    /// </summary>
    private void UpdatePlayWithFriend(bool isEnter)
    {
        if (ChallengeUI.Instance.IsOpen == false && PlayWithFriendManager.Instance.IsRecieved == true)
        {
            ChallengeUI.Instance.Open();
        }
        else if (isEnter == true)
        {
            // A cancelled opponent is kept, so the friend battle is readied again with the same
            // opponent and the player is sent back to choose a match.
            if (PlayWithFriendManager.Instance.CancelOpponentInfo != null)
            {
                var info = PlayWithFriendManager.Instance.CancelOpponentInfo;
                PlayWithFriendManager.Instance.ReadyFriendBattle(info.uid, info.pid, info.name, info.facebookId, info.countryCode, false);

                GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);

				//@ ABTestManager.Instance.GetTrickshotEnable를 Friend도 적용 하기 위해 추가
				if( ABTestManager.Instance.GetTrickshotEnable == true && ShardConfigInfo.Instance.TrickShotFriendMatch == true )
				{
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriendMenu);

					// m_state here is what UpdateState applied just before in OnEnter. If the menu
					// is already showing, the panel is told directly instead of queuing the same
					// state again.
					if (m_state != State.Menu)
						SetState(State.Menu);
					else
						m_SelectMainMenu.PlayWithFriend();
				}
				else
				{
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);

					SetState(State.StageSelect);
				}
            }
            else
            {
                // Handles a friend game that just ended while the friends UI is closed. Normal UI
                // mode queues the friends notice (acted on at a later entry, since
                // UpdateNoticeMove has not run yet), and ranking mode opens the total ranking and
                // clears the game mode.
                if (PlayWithFriendsUI.Instance.IsOpen == false && GameManager.Instance.IsWithFriendGame() == true)
                {
                    if (GameManager.Instance.CurrentUIMode == CommonDefine.UIMode.Normal)
                    {
                        SetNoticeMove(CommonDefine.NoticeMove.PlayWithFriends);
                    }
                    else if (GameManager.Instance.CurrentUIMode == CommonDefine.UIMode.Ranking_PlayWithFriends)
                    {
                        PopupUI.Instance.OpenTotalRanking(1);
                        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);

                        if (m_state != State.Menu)
                            SetState(State.Menu);
                    }
                }
            }
        }
    }

	void UpdateGameServer()
	{
		// Switching to the next server is held back while a friend challenge has been received.
		if( PlayWithFriendManager.Instance.IsRecieved == false )
		{
			if( BKNetwork.Instance.IsReadyNextServer == true )
				BKNetwork.Instance.ChangeNextServer();
		}
	}

    /// <summary>
    /// Once the rate reward is available, the rate popup opens at 3 wins and every 5 wins after
    /// that. Example: 8 wins gives (8 - 3) % 5 = 0, so it opens; 9 wins gives 1, so it doesn't; 0
    /// wins gives -3 in C#, so it doesn't.
    /// </summary>
    private void UpdateRatePopup()
    {
        if (AccountRewardManager.Instance.IsRewardPossible(CommonDefine.RewardType.Rate) == false)
            return;

        int gameWinCount = AccountManager.Instance.GameWinCount;

        if (m_lastRatePlayCount == gameWinCount)
            return;

        if (gameWinCount == 3 || (gameWinCount - 3) % 5 == 0)
        {
            PopupUI.Instance.OpenRatePopup();
            m_lastRatePlayCount = gameWinCount;
        }
    }

    private void UpdateFacebookLoginAd()
    {
        if (AccountManager.Instance.IsFacebookLogin == true || AccountManager.Instance.IsFacebookAccount == true)
            return;

        if (AccountManager.Instance.GamePlayCount > 0)
            return;

        if (AccountManager.Instance.IsNewUser == true)
            return;

        if (PhaseCount > 1)
            return;

        int dayCount = PlayerPrefs.GetInt(playerpref_facebookloginadday, 0);
        int today = Utility.DayCount();

        if (dayCount == today)
            return;
        
		if (AccountManager.Instance.ConnectCount > 15)
        {
            if(AccountManager.Instance.ConnectCount % 5 == 0)
            {
                PopupUI.Instance.OpenFacebookLoginAd();
                PlayerPrefs.SetInt(playerpref_facebookloginadday, Utility.DayCount());
            }
        }
        else if(AccountManager.Instance.ConnectCount == 3 || AccountManager.Instance.ConnectCount == 7 || AccountManager.Instance.ConnectCount == 10 || AccountManager.Instance.ConnectCount == 15)
        {
            PopupUI.Instance.OpenFacebookLoginAd();
            PlayerPrefs.SetInt(playerpref_facebookloginadday, Utility.DayCount());
        }
    }

    /// <summary>
    /// Works out whether the player may see event popups. The main event popup is preferred, and
    /// the survey popup is shown only when the main event can't open.
    /// </summary>
    private void UpdateMainEvent()
    {
        bool isOpen = false;

        if (ABTestManager.Instance.GetTutorialNewVersion == true)
        {
            if (AccountManager.Instance.IsNewInstaller == true && AccountManager.Instance.ConnectCount > 1 && AccountManager.Instance.IsTutorialWin == true)
                isOpen = true;
        }
        else if (AccountManager.Instance.IsNewInstaller == false || AccountManager.Instance.ClearBeginnerTutorial == true)
            isOpen = true;

        if (isOpen == true)
        {
            if (PopupUI.Instance.CanOpenMainEventPopup == true)
            {
                PopupUI.Instance.OpenPopupMainEvent();
            }
            else if (PanelPopupSurveyEvent.IsValidSurvey() == true)
            {
                PopupUI.Instance.OpenPopupSurveyEvent();
            }
        }
    }

    /// <summary>
    /// Returns true only when it changed the phase to the slot machine minigame. callNextStep then
    /// skips the attendance and main event popups. The slot machine needs not yet opened, a second
    /// phase entry or an existing user, a free play available, IsDeliberate off and an adult user.
    /// </summary>
    private bool UpdateFreeSlotMachine()
    {
        if (ChallengeUI.Instance.IsOpen == true)
            return false;

        if (s_noticeMove != CommonDefine.NoticeMove.Invalid)
            return false;

        if (AccountManager.Instance.IsOpenedSlotMachine == false && (PhaseCount > 1 || AccountManager.Instance.IsNewUser == false) && AccountManager.Instance.CanPlayFreeSlotMachine == true)
        {
			if (AccountManager.Instance.IsDeliberate == true )
                return false;

            if (PhaseManager.Instance._CheckAge.IsAdultUser() == true)
            {
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Minigame);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The attendance popup requires a cleared beginner tutorial and attendance available, and for
    /// new users also a second or later phase entry.
    /// </summary>
    private bool IsAttend()
    {
        if (ChallengeUI.Instance.IsOpen == true)
            return false;

        if (s_noticeMove != CommonDefine.NoticeMove.Invalid)
            return false;

        if (AccountManager.Instance.ClearBeginnerTutorial == false)
            return false;

        if ((PhaseCount > 1 || AccountManager.Instance.IsNewUser == false) && AccountManager.Instance.CanPlayAttendance == true)
            return true;

        return false;
    }

    /// <summary>
    /// While ChallengeUI is open it returns without clearing s_noticeMove, so the request is kept
    /// for a later entry. Only the slot machine and roulette cases check the IsDeliberate and adult
    /// conditions. Values with no case are simply cleared.
    /// </summary>
    private void UpdateNoticeMove()
    {
        if (ChallengeUI.Instance.IsOpen == true)
            return;

        switch (s_noticeMove)
        {
            case CommonDefine.NoticeMove.SlotMachine:
                if (AccountManager.Instance.IsDeliberate == false && PhaseManager.Instance._CheckAge.IsAdultUser() == true)
                {
                    GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame); PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Minigame);
                }
                break;
            case CommonDefine.NoticeMove.Roulette:
                if (AccountManager.Instance.IsDeliberate == false && PhaseManager.Instance._CheckAge.IsAdultUser() == true)
                {
                    GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame); PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
                }
                break;

            // Only the game mode changes here; no phase or state change follows.
            case CommonDefine.NoticeMove.MinigameJackpotKingUI:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MinigameJackpotKing);
                break;
            case CommonDefine.NoticeMove.HighLow:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame); PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameHighLow);
                break;
            case CommonDefine.NoticeMove.StageSelect_1on1:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.OneOnOne);
                // ChangeState is called directly, so the stage select opens at once even if a
                // popup is open, unlike the queued SetState path.
                ChangeState(State.StageSelect);
                break;
            case CommonDefine.NoticeMove.StageSelect_Single:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
				ChangeState(State.StageSelect);
                break;
			case CommonDefine.NoticeMove.StageSelect_TrickShot:
				GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.TrickShot);
				ChangeState(State.StageSelect_TrickShot);
				break;

            case CommonDefine.NoticeMove.WeeklyChallenge:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
                WeeklyChallengeUI.Instance.OpenWeeklyChallenge();
                break;
            case CommonDefine.NoticeMove.PlayWithFriends:
                PlayWithFriendsUI.Instance.OpenPlayWithFriends();
                break;
            case CommonDefine.NoticeMove.Shop:
                ShopUI.Instance.OpenShop();
                break;
            case CommonDefine.NoticeMove.Shop_Special:
                ShopUI.Instance.OpenSpecialShop();
                break;
            case CommonDefine.NoticeMove.Shop_Chip:
                ShopUI.Instance.OpenChipShop();
                break;
            case CommonDefine.NoticeMove.Shop_Cash:
                ShopUI.Instance.OpenCashShop();
                break;
            case CommonDefine.NoticeMove.Shop_Ticket:
                ShopUI.Instance.OpenTicketShop();
                break;
            case CommonDefine.NoticeMove.Shop_IngameItem:
                ShopUI.Instance.OpenPowerShop();
                break;
            case CommonDefine.NoticeMove.Shop_Ball:
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
                break;
            // The OpenMainShop variants pass true to OpenEquipmentShop; the plain Special variants
            // further down pass false with the same tab preset.
            case CommonDefine.NoticeMove.Shop_OpenMainShopBallSpecial:
                PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, true);
                break;
            case CommonDefine.NoticeMove.Shop_OpenMainShopPinSpecial:
                PanelPinMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Pin, true);
                break;
            case CommonDefine.NoticeMove.Shop_OpenMainShopLaneSpecial:
                PanelLaneMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Lane, true);
                break;
            case CommonDefine.NoticeMove.Shop_BallSpecial:
                PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
                break;
            case CommonDefine.NoticeMove.Shop_PinSpecial:
                PanelPinMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Pin, false);
                break;
            case CommonDefine.NoticeMove.Shop_LaneSpecial:
                PanelLaneMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Lane, false);
                break;
		case CommonDefine.NoticeMove.Tournament:
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Tournament);
			ChangeState(State.TournamentStageSelect);
			break;
		}

		// Every notice that reaches the switch is used once, whether or not its case acted.
		s_noticeMove = CommonDefine.NoticeMove.Invalid;
    }

    private void PromotionCheck()
    {
        // The cross-promotion banner is opened only for Facebook-logged-in players.
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;

        CrossPromotionManager.Instance.OpenBanner();
    }

    /// <summary>
    /// Called every frame, but the friend alarm is tried only in the Mainmenu phase with no popup
    /// open. It keeps being tried until OfflineFriendAlarm returns true or a friend challenge
    /// arrives.
    /// </summary>
    public void OfflineChallengeCheck()
    {
        if (AccountManager.Instance.IsFacebookLogin == false)
            return;

        if (m_isOfflineChallengeOpen == false && PlayWithFriendManager.Instance.IsRecieved == true)
        {
            m_isOfflineChallengeOpen = true;
        }

        if (m_isOfflineChallengeOpen == false && PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu && UIPopupPanelManager.CurrentLevel < 1)
        {
            m_isOfflineChallengeOpen = FriendManager.Instance.OfflineFriendAlarm();
        }
    }

    /// <summary>
    /// Hides whichever of the three icons AddBtn may have shown, checking each one because only one
    /// of them was added.
    /// </summary>
    private void OutBtn()
    {
        if (panelFreePackIcon._activeSelf == true)
        {
            panelFreePackIcon.Out();
        }
        if (panelMiniGameIcon._activeSelf == true)
        {
            panelMiniGameIcon.Out();
        }
        if (panelFacebookIcon._activeSelf == true)
        {
            panelFacebookIcon.Out();
        }
    }

    /// <summary>
    /// Adds exactly one icon. Facebook accounts get the free pack icon when its reward is
    /// available, otherwise the minigame icon. Other players get the Facebook icon when no free
    /// pack reward is available, otherwise a random pick.
    /// </summary>
    private void AddBtn(List<UIPopupPanel> listSubPanel)
    {
        if (AccountManager.Instance.IsFacebookAccount == true)
        {
            if (AccountManager.Instance.CanRecvFreePackReward() == true)
            {
                listSubPanel.Add(panelFreePackIcon);
            }
            else
            {
                listSubPanel.Add(panelMiniGameIcon);
            }            
        }
        else
        {
            if (AccountManager.Instance.CanRecvFreePackReward() == false)
            {
                listSubPanel.Add(panelFacebookIcon);
            }
            else
            {
                // Range(0, 100) returns 0 to 99, so values 0 to 29 give the Facebook icon 30% of
                // the time and the free pack icon the other 70%.
                int per = UnityEngine.Random.Range(0, 100);
                
                if(per < 30)
                {
                    listSubPanel.Add(panelFacebookIcon);
                }
                else
                {
                    listSubPanel.Add(panelFreePackIcon);
                }
            }
        }
    }

    /// <summary>
    /// Hides the panels of the old state (m_state), then plays the new state's main panel with its
    /// companion list. States with no case, such as None or WeeklyChallenge, hide nothing in the
    /// first switch and play a null panel in the second.
    /// </summary>
    private void ChangeState(State state)
    {
        List<UIPopupPanel> list = new List<UIPopupPanel>();        

        switch (m_state)
        {
            case State.Menu:
				m_SelectMainMenu.Out();
				panelMyRank.Out();
                break;

            case State.StageSelect:
                panelStageSelect.Out();
                panelStageSelectArrow.Out();
                panelMyRankStage.Out();
                panelEquipmentIcon.Out();
                panelNewUpdateIcon.Out();
                OutBtn();
                break;
            case State.StageSelect_TrickShot:
                panelTrickShotStageSelect.Out();
                panelStageSelectArrow.Out();
                panelMyRankStage.Out();
                panelEquipmentIcon.Out();
                panelNewUpdateIcon.Out();
                OutBtn();
                break;
            case State.Minigame:
                panelMiniGamesMenu.Out();
                break;
                    
            case State.TournamentStageSelect:
                panelTournamentStageSelect.Out();
                panelStageSelectArrow.Out();
                panelMyRankStage.Out();
                panelEquipmentIcon.Out();
                panelNewUpdateIcon.Out();
                OutBtn();
                break;

            case State.StatgeSelect_QuickFire:
                panelQuickFireStageSelect.Out();
                panelStageSelectArrow.Out();
                panelMyRankStage.Out();
                panelEquipmentIcon.Out();
                panelNewUpdateIcon.Out();
                OutBtn();
                break;

        }

        // The top and bottom menus are added only when inactive, so staying inside the phase
        // doesn't play them again.
        if (panelTopMenu._activeSelf == false)
            list.Add(panelTopMenu);

        if (panelBottomMenu._activeSelf == false)
            list.Add(panelBottomMenu);

        UIPopupPanel frmPlayPanel = null;

        switch (state)
        {
            case State.Menu:
                panelBottomMenu.StopBackButton();
                frmPlayPanel = m_SelectMainMenu;

				list.Add (panelMyRank);
                break;

            case State.StageSelect:
                // Companion icons are left out for friend games, and for new installers in single
                // mode until the beginner tutorial is cleared.
                frmPlayPanel = panelStageSelect;

                // PlayList (!소셜),
                // 365 튜토리얼 완료,
                // !PlayWithFriend
                if (GameManager.Instance.IsWithFriendGame() == false &&
                    (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single || AccountManager.Instance.IsNewInstaller == false || AccountManager.Instance.ClearBeginnerTutorial == true))
                {
                    list.Add(panelEquipmentIcon);
                    list.Add(panelNewUpdateIcon);
                    list.Add(panelMyRankStage);
                    AddBtn(list);
                }

                list.Add(panelStageSelectArrow);
                panelBottomMenu.PlayBackButton();
                break;
            case State.StageSelect_TrickShot:
                frmPlayPanel = panelTrickShotStageSelect;

                if (GameManager.Instance.IsWithFriendGame() == false)
                {
                    list.Add(panelEquipmentIcon);
                    list.Add(panelNewUpdateIcon);
                    list.Add(panelMyRankStage);
                    AddBtn(list);
                }

                list.Add(panelStageSelectArrow);
                panelBottomMenu.PlayBackButton();
                break;
            case State.Minigame:
                frmPlayPanel = panelMiniGamesMenu;
                panelBottomMenu.PlayBackButton();
                break;
            
            // Unlike the other stage selects, tournament always adds the companion icons, with no
            // friend-game check.
            case State.TournamentStageSelect:
                frmPlayPanel = panelTournamentStageSelect;
                list.Add(panelEquipmentIcon);
                list.Add(panelNewUpdateIcon);
                list.Add(panelMyRankStage);
                AddBtn(list);

                list.Add(panelStageSelectArrow);
                panelBottomMenu.PlayBackButton();
                break;

            case State.StatgeSelect_QuickFire:
                frmPlayPanel = panelQuickFireStageSelect;

                if (GameManager.Instance.IsWithFriendGame() == false)
                {
                    list.Add(panelEquipmentIcon);
                    list.Add(panelNewUpdateIcon);
                    list.Add(panelMyRankStage);
                    AddBtn(list);
                }

                list.Add(panelStageSelectArrow);
                panelBottomMenu.PlayBackButton();
                break;
        }

        // An empty companion list is passed as null rather than as an empty array.
        var panels = list.Count == 0 ? null : list.ToArray();
        UIPopupPanelManager.Play(frmPlayPanel, panels);


        // Updated last, because the first switch had to see the old state.
        m_state = state;
    }

    /// <summary>
    /// Cancels any friend battle, clears the game mode and queues Menu; the menu appears once no
    /// popup is open.
    /// </summary>
    private void Back()
	{
        PlayWithFriendManager.Instance.CancelFriendBattle();
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
        SetState(State.Menu);
	}

    private void RefreshActorDataAck()
	{
        ShopUI.Instance.CloseRefreshActorData();
	}

    private void OnClickLeftRight(bool isLeft)
    {
        panelStageSelect.Move(isLeft);
    }

    private void OnQuitGame()
    {
        // Unity's Application.LoadLevel loads the scene named Quit, leaving the current scene.
        Application.LoadLevel ("Quit");
    }

    /// <summary>
    /// Only records the request. UpdateState applies it on entry or on a later frame once no popup
    /// is open.
    /// </summary>
    public static void SetState(State state)
    {
        s_nextState = state;
    }

    /// <summary>
    /// Only records the request. UpdateNoticeMove acts on it at the next OnEnter.
    /// </summary>
    public static void SetNoticeMove(CommonDefine.NoticeMove noticeMove)
    {
        s_noticeMove = noticeMove;
    }

    public static void SetChartboostNewsfeed(bool bOnOff)
    {
        m_isChartboostNewsfeed = bOnOff;
    }
}
