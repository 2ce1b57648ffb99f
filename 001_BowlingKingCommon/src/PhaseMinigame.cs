/*
 * Runs the slot machine minigame screen. On entry it shows the slot, profile and back panels and
 * gives the slot panel a start callback, which limits the requested spin count to what the ticket
 * balance pays for. Each spin pauses the achievement UI, sends a play request and waits for
 * PlaySlotMachineAck, whose success path plays the fixed result and ends in OnResultEnd.
 * OnResultEnd calls PlayReady again, which either starts the next queued auto spin or waits for
 * input, so m_remainAutoSlotCount drives the loop. Failed replies also return through PlayReady,
 * except the free-spin error case, which leaves for the main menu.
 */
using UnityEngine;

public class PhaseMinigame : PhaseBase {

    public enum State {
        None = -1,
        Ready = 0,
        Slot,
        XSlot,
        XSlotResult,
        Result,
    }

    /// <summary>
    /// Every clip in this array plays at once when a spin is requested but not even one can be paid
    /// for.
    /// </summary>
    public AudioClip[] needTicketAudioClips;

    protected GameObject btnClose;
    /// <summary>
    /// Copy of the account's free-spin flag, taken in OnResultEnd before
    /// AccountManager.PlaySlotMachine is called; BackBtnClick branches on it.
    /// </summary>
    private bool m_IsCanPlayFreeSlotMachine;
    /// <summary>
    /// Spins still queued in the current auto sequence. StartSlot decrements it before each
    /// request, so 0 means this spin is the last one or none were queued.
    /// </summary>
    private int m_remainAutoSlotCount;
    /// <summary>
    /// Set by every network reply and cleared by the next Update, which then refreshes the ticket
    /// display.
    /// </summary>
    private bool m_ticketUpdate;

    public PanelSlotMachine panelSlotMachine { get { return PrefabManager.Instance.panelSlotMachine; } }
    public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
    public PanelMyInfo panelMyInfo { get { return PrefabManager.Instance.panelTopMenu; } }
    public PanelPopupTotalWinning panelSlotMachineTotalWinning { get { return PrefabManager.Instance.panelSlotMachineTotalWinning; } }

    protected override void OnInit() {
    }

    protected override void OnEnter() {
        if( panelSlotMachine != null ) {
            btnClose = panelSlotMachine.btnClose;
        }

        UIEventListener.Get( btnClose).onClick = OnClickFunction;

        AccountManager.Instance.OpenSlotMachine();

        AchievementUI.Instance.CanShowBanner( true);
        AchievementUI.Instance.CanShowPopup( true);

        UIPopupPanelManager.Play( panelSlotMachine, panelMyInfo, panelBtnBack);

        if( panelBtnBack != null) {
            panelBtnBack.AddBackBtnClickDelegate( BackBtnClick);
        }

        // Both resets must come before PlayReady, which reads the count to choose between waiting
        // for input and auto-spinning.
        m_remainAutoSlotCount = 0;
        m_IsCanPlayFreeSlotMachine = false;

        PlayReady();

        BKNetwork.Instance.PlaySlotMachineAck = PlaySlotMachineAck;
    }

    protected override void OnLeave(CommonDefine.Phase phase) {
        PlayWithFriendsUI.Instance.CloseGameMatch();

        if( panelBtnBack != null) {
            panelBtnBack.DeleteBackBtnClickDelegate( BackBtnClick);
        }

		if( panelSlotMachine != null ) {
			panelSlotMachine.Out();
		}

		if( panelBtnBack != null ) {
	        panelBtnBack.Out();
		}

		if( panelMyInfo != null ) {
			panelMyInfo.Out();
		}
	}

    private void PlayReady() {
        // With nothing queued, achievement popups and the live money display come back and the
        // panel waits for the player's start input. Otherwise the next queued spin starts at once.
        if( m_remainAutoSlotCount == 0) {
            AchievementUI.Instance.CanShowBanner( true);
            AchievementUI.Instance.CanShowPopup( true);

            if( panelMyInfo != null ) {
                panelMyInfo.StartUpdateMoney();
            }

            if( panelSlotMachine != null ) {
		        panelSlotMachine.PlayReady( OnHandleStartSlot);
            }
        } else {
            StartSlot();
        }
    }

    private void StartSlot() {
        // Decrementing first means the reply handler and OnResultEnd see only the spins left after
        // this one.
        --m_remainAutoSlotCount;

        // Achievement UI and money updates stay paused for the whole spin. PlayReady turns them
        // back on only when the queue is empty.
        AchievementUI.Instance.CanShowBanner( false);
        AchievementUI.Instance.CanShowPopup( false);

        if( panelMyInfo != null) {
            panelMyInfo.UpdateChipNow();
            panelMyInfo.StopUpdateMoney();
        }

		if( panelSlotMachine != null ) {
            CommonDefine.SlotMachineTicketType ticketType;

            // A pending free spin overrides the ticket option chosen on the panel.
            if( AccountManager.Instance.CanPlayFreeSlotMachine) {
                ticketType = CommonDefine.SlotMachineTicketType.Free;
            } else {
				ticketType = panelSlotMachine.SpinOptionTicketType;
			}

            // The panel starts its spin animation before the request goes out. The result arrives
            // later in PlaySlotMachineAck.
            panelSlotMachine.PlaySlot();

            BKNetwork.Instance.PlaySlotMachineReq( ticketType);
		}
	}

	/// <summary>
	/// Start callback from the panel; playCount is the number of spins the player asked for.
	/// </summary>
	private void OnHandleStartSlot( int playCount) {
		if( panelSlotMachine != null ) {
            CommonDefine.SlotMachineTicketType ticketType;

            if( AccountManager.Instance.CanPlayFreeSlotMachine) {
                ticketType = CommonDefine.SlotMachineTicketType.Free;
            } else {
				ticketType = panelSlotMachine.SpinOptionTicketType;
			}

			int needTicketCount = SlotMachineInfoManager.Instance.GetTicketCount( ticketType);

			// Clamp to what the balance pays for. For example, 25 tickets at 10 per spin with 5
			// requested gives Min(25 / 10, 5) = 2. A cost of 0 or less leaves the request
			// unchanged.
			if( needTicketCount > 0) {
				playCount = Mathf.Min( AccountManager.Instance.Ticket / needTicketCount, playCount);
			}

			// A positive count queues the spins and starts the first one. Zero opens the ticket
			// shop and plays the need-ticket sounds instead.
			if( playCount > 0) {
				m_remainAutoSlotCount = playCount;

				StartSlot();
			} else {
				ShopUI.Instance.OpenTicketShop();

				foreach( AudioClip audioClip in needTicketAudioClips) {
					AudioManager.Instance.PlayAudioClip( audioClip, AudioType.Effect);
				}
			}
		}
	}

    /// <summary>
    /// Cancels any pending friend battle, resets the main menu state and game mode, then changes to
    /// the main menu phase.
    /// </summary>
    private void BackBtnClick() {
		PlayWithFriendManager.Instance.CancelFriendBattle();

        if( m_IsCanPlayFreeSlotMachine) {
            PhaseMainmenu.SetState( PhaseMainmenu.State.Menu);
            GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.Invalid);
            PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu);
        } else {
            PhaseMainmenu.SetState( PhaseMainmenu.State.Menu);
            GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.Invalid);
            PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu);
        }
    }

    /// <summary>
    /// OK handler for the free-spin error notice. It drops any pending delayed call to itself,
    /// closes the fail popup and returns to the main menu.
    /// </summary>
    private void OkFreeSlotMachineNotice() {
        if( IsInvoking( "OkFreeSlotMachineNotice")) {
            CancelInvoke( "OkFreeSlotMachineNotice");
        }

        PopupUI.Instance.ClosePopupFail();

        PhaseMainmenu.SetState( PhaseMainmenu.State.Menu);
        GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.Invalid);
        PhaseManager.Instance.ChangePhase( CommonDefine.Phase.Mainmenu);
    }

    /// <summary>
    /// Plays the panel's result presentation and continues in OnResultEnd once that finishes.
    /// </summary>
    private void OnResult() {
		if( panelSlotMachine != null ) {
	        panelSlotMachine.PlayResult( OnResultEnd);
		}
    }

    private void OnResultEnd() {
        // The free-spin flag is read before AccountManager.PlaySlotMachine is called, so the copy
        // reflects the state before this play is recorded.
        m_IsCanPlayFreeSlotMachine = AccountManager.Instance.CanPlayFreeSlotMachine;
        AccountManager.Instance.PlaySlotMachine();

        // A hot deal is offered only after a paid spin with no auto spins left. New installers
        // must also pass the checks of whichever tutorial version the A/B test selects.
        if( m_IsCanPlayFreeSlotMachine == false && m_remainAutoSlotCount == 0) {
            if( !AccountManager.Instance.IsNewInstaller) {
                HotDealManager.Instance.Play( CommonDefine.HotDealShowLocation.SlotMachineEnd);
            } else {
                if( ABTestManager.Instance.GetTutorialNewVersion) {
                    if( AccountManager.Instance.ConnectCount > 1 && AccountManager.Instance.IsTutorialWin) {
                        HotDealManager.Instance.Play( CommonDefine.HotDealShowLocation.SlotMachineEnd);
                    }
                } else {
                    if( AccountManager.Instance.AllGamePlayCount >= 3 &&
                        AccountManager.Instance.ClearBeginnerTutorial) {
                        HotDealManager.Instance.Play( CommonDefine.HotDealShowLocation.SlotMachineEnd);
                    }
                }
            }
        }

        // Loops back to continue the auto sequence or to wait for the next start input.
        PlayReady();
    }

    private void Update() {
        if( m_ticketUpdate) {
            m_ticketUpdate = false;

            if( panelMyInfo != null) {
                panelMyInfo.UpdateTicketNow();
            }
        }
    }

    #region Packet
    private void PlaySlotMachineAck( bool isSuccess, int errorCode, CommonDefine.SlotMachineTicketType ticketType, int iconId, int basePrize, int bonus, System.DateTime RemainFreeSlotMachineTime) {
        // The remaining free time is stored and the ticket refresh is flagged for every reply,
        // whether it succeeded or not.
        AccountManager.Instance.RemainFreeSlotMachineTime = RemainFreeSlotMachineTime;
        m_ticketUpdate = true;

        if( isSuccess == false) {
            // Only a failure with error code 1502 while a free spin was available clears the free
            // flag and shows a notice whose OK returns to the main menu. Any other failure goes to
            // PlayReady, which also continues a queued auto sequence.
            if( AccountManager.Instance.CanPlayFreeSlotMachine && errorCode == 1502) {
                AccountManager.Instance.CanPlayFreeSlotMachine = false;

                PopupUI.Instance.OpenNotice( Localization.Get( "PanelPopupFail_Notice"), Localization.Get( "PanelPopupFail_ErrorFreeSlotMachineMsg"), OkFreeSlotMachineNotice, null);
            } else {
                PlayReady();
            }
        } else {
            int needTicketCount = SlotMachineInfoManager.Instance.GetTicketCount( ticketType);

			if( panelSlotMachine != null ) {
				// The A/B flag decides whether the fixed spin ends with the extra result
				// presentation (OnResult) or goes straight to OnResultEnd.
				if( ABTestManager.Instance.GetSlotToSpin) {
		            panelSlotMachine.PlayFixed( iconId, needTicketCount, bonus, basePrize, OnResult);
				} else {
					panelSlotMachine.PlayFixed( iconId, needTicketCount, bonus, basePrize, OnResultEnd);
				}
			}

			// The result type comes from the ticket cost and the bonus. The stored total is
			// basePrize times bonus, so a base prize of 200 with bonus 3 stores 600.
			CommonDefine.SlotMachineResultType resultType = SlotMachineInfoManager.Instance.GetResultType( needTicketCount, bonus);
			SlotMachineInfoManager.Instance.SetLastSlotMachineResultType( resultType);

			SlotMachineInfoManager.Instance.SetLastTotalWinning( basePrize * bonus);

			// Only BigWin and MegaWin report achievements; other result types do nothing here.
			switch( resultType) {
			case CommonDefine.SlotMachineResultType.BigWin:
				GALNEVEX.AchievementManager.Instance.SM_BigWin();
				break;
			case CommonDefine.SlotMachineResultType.MegaWin:
				GALNEVEX.AchievementManager.Instance.SM_MegaWin();
				break;
			}
        }
    }
    #endregion

	/// <summary>
	/// Shared click handler. Only the close button reacts, and it behaves like the back button.
	/// </summary>
	private void OnClickFunction( GameObject go) {
		if( go == btnClose ) {
	       	BackBtnClick();
		}
    }
}
