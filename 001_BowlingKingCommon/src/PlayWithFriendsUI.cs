/*
 * Shows and hides the play-with-friends popup panels, which it reads from PrefabManager on each
 * access instead of holding them. OpenPlayWithFriends registers the back-button handler and plays
 * the main panel with its top, back and button panels. BackBtnClick undoes this: it cancels the
 * pending battle in PlayWithFriendManager, resets game mode and menu state, then calls Close.
 * PlayWithFriendManager calls OpenGameMatch when a challenge arrives and CloseGameMatch when one
 * is cleared. bIsOpend records the open state for IsOpen.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayWithFriendsUI : MonoBehaviour
{
    public enum State
    {
        Main,
        Invite,
    };

#region Variable

    bool bIsOpend = false;
    static PlayWithFriendsUI s_instance = null;

#endregion Variable

    #region Property

    /// <summary>
    /// Returns the object set in Awake, or creates one through Utility.EditmodeCreateGameObject if
    /// none exists yet; Awake overwrites s_instance, so the component that wakes last becomes the
    /// instance.
    /// </summary>
    public static PlayWithFriendsUI Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = Utility.EditmodeCreateGameObject<PlayWithFriendsUI>("PlayWithFriendsUI");

            return s_instance;
        }
    }

	/// <summary>
	/// Like the other panel properties, this looks up PrefabManager on every call, so it reflects
	/// whatever PrefabManager holds at that moment.
	/// </summary>
	public UIPopupPanel panelPlayWithFriendsTop
	{
		get
		{
			return PrefabManager.Instance.panelPlayWithFriendsTop;
		}
	}

	public PanelPopupShopBack panelPlayWithFriendsBack
	{
		get
		{
			return PrefabManager.Instance.panelPlayWithFriendsBack;
		}
	}

	public PanelBtnBack panelBtnBack
	{
		get
		{
			return PrefabManager.Instance.panelBtnBack;
		}
	}

	public PanelPlayWithFriends panelMain
	{
		get
		{
            return PrefabManager.Instance.panelMain;
		}
	}

    public PanelFriendOnline panelFriendOnline
    {
        get
        {
            return PrefabManager.Instance.panelFriendOnline;
        }
    }

	public PanelGameMatch panelGameMatch
    {
        get
        {
            return PrefabManager.Instance.panelGameMatch;
        }
    }


    #endregion Property

#region Unity Event

    void Awake()
    {
        s_instance = this;
    }

#endregion Unity Event


    #region Public Method

    public void OpenPlayWithFriends()
    {
        // The handler added here is removed in Close, so the two calls must stay paired.
        this.panelBtnBack.AddBackBtnClickDelegate(this.BackBtnClick);

		UIPopupPanelManager.PlayPopup(this.panelMain, new UIPopupPanel[] { this.panelPlayWithFriendsTop, this.panelPlayWithFriendsBack, this.panelBtnBack });
		this.panelPlayWithFriendsBack.SetVisibleBottom(false, ShopUI.State.None);

        this.bIsOpend = true;
    }

    public void Close()
    {
        // Each panel is null-checked separately, so Close still sends out the panels that exist
        // when others are null.
        if (null != this.panelBtnBack)
        {
            this.panelBtnBack.DeleteBackBtnClickDelegate(this.BackBtnClick);
        }

        if (null != this.panelBtnBack)
        {
            this.panelBtnBack.Out();
        }

        if (null != this.panelPlayWithFriendsBack)
        {
            this.panelPlayWithFriendsBack.Out();
        }

        if (null != this.panelPlayWithFriendsTop)
        {
            this.panelPlayWithFriendsTop.Out();
        }

        if (null != this.panelMain)
        {
            this.panelMain.Out();
        }

        this.bIsOpend = false;

    }

    public void DeleteAddFriendSlot(string slotName)
    {
        this.panelMain.DeleteAddFriendSlot(slotName);
    }

    public void RecreateAllFriendListSlot()
    {
        this.panelMain.RecreateAllFriendListSlot();
    }

    public void RecreateFriendListSlot()
    {
        this.panelMain.RecreateFriendListSlot();
    }

    public void RefreshFriendListSlotButton(FriendInfo info, bool isBlocked)
    {
        this.panelMain.RefreshFriendListSlotButton(info, isBlocked);
    }

    public void OpenFriendOnline(FriendInfo info, long chip, int level, PanelFriendOnline.AlarmType type = PanelFriendOnline.AlarmType.Online )
    {
        // The alarm needs the friend-push option on and an accepted, unblocked Facebook friend;
        // the alarm type then picks the online flags to check. Online needs isOnLineOnOff,
        // Offline_Challenger needs isOnline false, and Offline_Connecter needs both, so
        // Offline_Connecter with isOnline true shows nothing.
        if (OptionManager.Instance.IsFriendPush == true && info.isBlocked == false && info.isAccept == true && info.friendType == CommonDefine.FriendType.FacebookFriend)
        {
            switch (type)
            {
                case PanelFriendOnline.AlarmType.Online:
                    if (info.isOnLineOnOff == true)
                    {
                        this.panelFriendOnline.Play(info, chip, level, type);
                    }
                    break;
                case PanelFriendOnline.AlarmType.Offline_Challenger:
                    if (info.isOnline == false)
                    {
                        this.panelFriendOnline.Play(info, chip, level, type);
                    }
                    break;
                case PanelFriendOnline.AlarmType.Offline_Connecter:
                    if (info.isOnLineOnOff == true && info.isOnline == false)
                    {
                        this.panelFriendOnline.Play(info, chip, level, type);
                    }
                    break;
            }
            
        }

		// Runs whether or not an alarm was shown: an active game-match panel is always sent out.
		if (true == this.panelGameMatch._activeSelf)
		{
            this.panelGameMatch.Out();
		}
    }

    public void OpenGameMatch()
    {
        // The match panel opens only during these game, result, minigame and Quickfire phases. In
        // any other phase nothing opens, though PlayWithFriendManager still records the received
        // challenge.
        if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameResult
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameResult
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRullet
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameHighLow
			|| PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Quickfire)
        {
            this.panelGameMatch.In();

            // When the match panel opens, an active friend-online alarm is sent out.
            if (this.panelFriendOnline._activeSelf)
            {
                this.panelFriendOnline.Out();
            }
        }
    }

    public void CloseGameMatch()
    {
        // PlayWithFriendManager.ClearRecieveFriendBattle calls this, so accepting, refusing or
        // clearing a challenge also closes the panel.
        if (this.panelGameMatch._activeSelf)
        {
            this.panelGameMatch.Out();
        }
    }


    #endregion Public Method

    #region Delegate

    public void BackBtnClick()
    {
        // The match panel closes and the manager clears its opponent and stage before the mode and
        // menu state reset and the panels close.
        this.CloseGameMatch();

        PlayWithFriendManager.Instance.CancelFriendBattle();

        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Invalid);
        PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);

		this.Close();
        
    }
    #endregion Delegate



    public static void GetOverlapInviteUserName(bool success, List<string> strNames)
    {
        // The touch defence is closed whatever the result; the already-invited list opens only on
        // success.
        PopupUI.Instance.CloseTouchDefence();

        if (success == true)
        {
            PopupUI.Instance.OpenAlreadyInvitedFriendsList(strNames);
        }
    }


    public bool IsOpen
    {
        get { return this.bIsOpend; }
    }
}
