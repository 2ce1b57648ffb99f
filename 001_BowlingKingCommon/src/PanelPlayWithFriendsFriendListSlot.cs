/*
 * Drives one row of the friend list. Play binds a FriendInfo and the owning panel, requests the
 * profile picture, waits for the friend's name, and applies edit mode and the win/loss record. A
 * single click handler serves all buttons. It starts a friend match, sends a block or unblock
 * request, or sends a Facebook message followed by a chip gift request to the server. SetEditMode
 * recomputes which buttons show, renames the GameObject from block and online state, and refreshes
 * the online and last-login display. Play must run before any click, because the handlers
 * dereference m_info.
 */
using UnityEngine;
using System.Collections;
using GALNEVEX;

public class PanelPlayWithFriendsFriendListSlot : MonoBehaviour
{
	public GameObject goNoScore;
	public GameObject goScore;
	public UILabel lblScore;
	public UILabel lblScoreText;
	public UILabel lblLogoutTime;
	public GameObject btnSend;
	public GameObject btnSendOff;
	public UITexture texPicture;
	public GameObject goIngameBack;
	public GameObject goFacebookBack;
	public GameObject goFacebookMark;
	public GameObject goWiFiOff;
	public GameObject goWiFiOn;
	public UILabel lblUsername;
	public GameObject btnChallenge;
	public GameObject btnDelete;
	public GameObject btnNotAllow;
	
	/// <summary>
	/// This is the owning panel, which may be null. When it is null, Play uses edit mode off and
	/// OnEnable reapplies nothing.
	/// </summary>
	private PanelPlayWithFriends	m_pPanelPlayWithFriends = null;
	/// <summary>
	/// Play sets this field, and SetEditMode replaces it whenever it is given an updateInfo.
	/// </summary>
	private FriendInfo				m_info = null;
	/// <summary>
	/// The win colour is cyan (0, 1, 1) and the lose colour is yellow (1, 1, 36/255). A tied record
	/// uses Color.white instead.
	/// </summary>
	private static readonly Color clrWin = new Color (0.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
	private static readonly Color clrLose = new Color (255.0f / 255.0f, 255.0f / 255.0f, 36.0f / 255.0f);

	/// <summary>
	/// btnSend is optional and null-checked, while the other three buttons are required. All four
	/// share OnClickFunction, which tells them apart by the clicked object.
	/// </summary>
	private void Awake()
	{
		if( null != btnSend )
		{
			UIEventListener.Get (btnSend).onClick = OnClickFunction;
		}
        UIEventListener.Get(btnChallenge).onClick = OnClickFunction;
        UIEventListener.Get(btnDelete).onClick = OnClickFunction;
        UIEventListener.Get(btnNotAllow).onClick = OnClickFunction;
	}
    /// <summary>
    /// Reapplies the panel's current edit mode when the row is shown again. Before the first Play
    /// the panel is null, so this does nothing.
    /// </summary>
    private void OnEnable()
    {       
        if (null != m_pPanelPlayWithFriends) 
        {
            SetEditMode (m_pPanelPlayWithFriends.isFriendListEdit);
        }
    }

	/// <summary>
	/// Ends a pending UpdateNameLabel wait. Only Play starts that coroutine, so re-enabling the row
	/// does not restart it.
	/// </summary>
	private void OnDisable()
	{
		StopAllCoroutines();
	}

	private void OnClickFunction(GameObject go)
	{
		// When both the A/B trickshot switch and the shard's friend-match flag are on, the game
		// goes to the friend menu phase. Otherwise it goes straight to stage selection, and the
		// friends UI is closed either way.
		if(go == this.btnChallenge)
		{
			PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode, false);
			
			GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
            if (ABTestManager.Instance.GetTrickshotEnable && ShardConfigInfo.Instance.TrickShotFriendMatch)
            {
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriendMenu);
                PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
            }
            else
            {
                GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
                PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
            }           
			PlayWithFriendsUI.Instance.Close();
		}
		else if (go == this.btnDelete)
		{
			// The delete button sends a block request. The reverse request comes from btnNotAllow,
			// which SetEditMode shows only for blocked friends.
			BKNetwork.Instance.BlockFriendReq(m_info.uid);

		}
		else if (go == this.btnNotAllow)
		{
			BKNetwork.Instance.UnBlockFriendReq(m_info.uid);
		}
		else if( go == this.btnSend )
		{
			// Touch defence opened here is closed later by OnSendMsgToComplete on failure or zero
			// recipients, or by UpdateSendChipAckDelegate after the server replies.
			UIPopupPanelManager.Instance.OpenTouchDefence();
			FacebookManager.Instance.SendMsgToFriend(Localization.Get("SendMsg_Title"), 
													 Localization.Get("SendMsg_Msg"), 
													 m_info.facebookId, 
													 OnSendMsgToComplete);
		}

	}

	/// <summary>
	/// The chip gift request goes to the server only after a successful send with at least one
	/// recipient id. The ack delegate is registered before the request so the reply is routed to
	/// this row.
	/// </summary>
	private void OnSendMsgToComplete(bool success, string[] inviteIds)
	{
		if (success) 
		{
			int  userCount = inviteIds.Length;
			if (userCount > 0)
			{
                BKNetwork.Instance.SetUpdateSendItemAckDelegate(UpdateSendChipAckDelegate);
				BKNetwork.Instance.GiftBoxSendReq(m_info.uid, BKNetworkFrameworkCS.RewardType.Chip, -1);
			}
			else
			{
				UIPopupPanelManager.Instance.CloseTouchDefence();
			}
		}
		else
		{
			UIPopupPanelManager.Instance.CloseTouchDefence();
		}
    }

    /// <summary>
    /// On success the send button switches to its off state, the send time is stored and the gift
    /// popup opens. The delegate is cleared and touch defence closed whatever the result.
    /// </summary>
    private void UpdateSendChipAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime)
    {
        if (bResult)
        {
            btnSend.SetActive(false);
            btnSendOff.SetActive(true);
            GiftBoxManager.Instance.SetSendChipTime(strUID, ReqStaminaTime);
            PopupUI.Instance.OpenGiftChip(true);
        }

        BKNetwork.Instance.SetUpdateSendItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }

    /// <summary>
    /// Polls once per frame until the name is marked updated, then writes it through UIUtility with
    /// the uid. If the flag never becomes true, the loop runs until the row is disabled.
    /// </summary>
    IEnumerator UpdateNameLabel()
    {
        while(!m_info.isUpdatedName)
        {
            yield return null;
        }
        
        lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, m_info.name, m_info.uid);
    }
	
	/// <summary>
	/// The background and Facebook mark follow friendType. The picture request depends only on
	/// facebookId being non-empty, so a non-Facebook friend with an id still gets a picture.
	/// </summary>
	public void Play(FriendInfo info, PanelPlayWithFriends pPanelPlayWithFriends)
	{
		m_pPanelPlayWithFriends		= pPanelPlayWithFriends;
		m_info 			= info;

		bool isFacebook	= ( info.friendType == CommonDefine.FriendType.FacebookFriend );

		if( false == string.IsNullOrEmpty(info.facebookId) )
		{
			FacebookManager.Instance.GetUserProfileTexture(info.facebookId, OnUserProfileTextureDelegate);
		}
		
		goIngameBack.SetActive(!isFacebook);
		goFacebookBack.SetActive(isFacebook);
		goFacebookMark.SetActive(isFacebook);
		
		StartCoroutine(UpdateNameLabel());
		
		if (null != m_pPanelPlayWithFriends) 
		{
			SetEditMode (m_pPanelPlayWithFriends.isFriendListEdit);
		} 
		else
		{
			SetEditMode(false);
		}
		
		SetScore( m_info.i32WinCnt, m_info.i32LoseCnt, m_info.i32DrawCnt );
	}
    /// <summary>
    /// The send button shows only outside edit mode, for an accepted friend who logged in with
    /// Facebook. CanSendChip then picks the active or off variant, and in every other case both are
    /// hidden. btnSendOff is not null-checked, so it must be assigned.
    /// </summary>
    private void UpdateSendChip(bool isEdit)
    {
        if( false == isEdit && 
            null != m_info &&
            m_info.isAccept &&
            m_info.isFacebookLogin )
        {
            if (GiftBoxManager.Instance.CanSendChip(m_info.uid) )
            {
                if (null != btnSend) btnSend.SetActive(true);
                btnSendOff.SetActive(false);
            }
            else
            {
                if (null != btnSend) btnSend.SetActive(false);
                btnSendOff.SetActive(true);
			}
        }
        else
        {
            if (null != btnSend) btnSend.SetActive(false);
            btnSendOff.SetActive(false);
        }
    }
	/// <summary>
	/// This overload keeps the current m_info and also refreshes the send-chip buttons. The
	/// two-argument overload leaves those buttons alone.
	/// </summary>
	public void SetEditMode(bool isEdit)
	{
		SetEditMode(isEdit, null);

        UpdateSendChip(isEdit);
	}
    
	/// <summary>
	/// The record is shown only when at least one count is positive. The colour and text compare
	/// wins with losses only, so 3 wins, 3 losses and 5 draws show the white ties result, and the
	/// label lists wins and losses.
	/// </summary>
	public void SetScore(int nWin, int nLose, int nDraw)
	{
		if( 0 >= nWin && 0 >= nLose && 0 >= nDraw )
		{
			goNoScore.SetActive(true);
			goScore.SetActive(false);
		}
		else
		{
			goNoScore.SetActive(false);
			goScore.SetActive(true);
			
			if( nWin < nLose)
			{
                lblScore.color = clrLose;
				lblScoreText.color = clrLose;
				lblScoreText.text = Localization.Get("PanelPlaywithFriends_Renew_Challenge_Result_Lose");
			}
			else if( nWin > nLose )
			{
                lblScore.color = clrWin;
				lblScoreText.color = clrWin;
				lblScoreText.text = Localization.Get("PanelPlaywithFriends_Renew_Challenge_Result_Win");
			}
			else
			{
                lblScore.color = Color.white;
				lblScoreText.color = Color.white;
                lblScoreText.text = Localization.Get("PanelPlaywithFriends_Renew_Challenge_Result_Ties");
			}

            lblScore.text = Localization.Get("PanelPopupChallengeRankingRewardSlot_Min_Max", nWin, nLose);
        }
	}
	/// <summary>
	/// A blocked friend shows only the unblock button, whatever the edit mode. Otherwise challenge
	/// shows outside edit mode and delete shows inside it.
	/// </summary>
	public void SetEditMode(bool isEdit, FriendInfo updateInfo)
	{
		if(null != updateInfo)
		{
			m_info = updateInfo;
		}
		
		if( m_info.isBlocked )
		{
			btnChallenge.SetActive(false);
			btnDelete.SetActive(false);
			btnNotAllow.SetActive(true);
		}
		else
		{
			btnChallenge.SetActive(!isEdit);
			btnDelete.SetActive(isEdit);
			btnNotAllow.SetActive(false);
		}

		gameObject.name = MakeSlotName(m_info.isOnline, m_info.isBlocked, m_info.uid);

		SetOnline(m_info.isOnline);
	}

	/// <summary>
	/// A blocked friend who is online with uid "u7" gives "Block2Connect1u7". Under string
	/// ordering, unblocked rows come before blocked ones and online before offline.
	/// </summary>
	public static string MakeSlotName(bool isOnline, bool isBlocked, string uid)
	{
		return string.Format("Block{0}Connect{1}{2}", 
		                     (isBlocked == true)?("2"):("1"),
		                     (isOnline == true)?("1"):("2"), uid);
	}

	/// <summary>
	/// The last-login text is filled whenever goWiFiOff and lblLogoutTime are assigned, even for
	/// online friends. Under one minute, including a login time in the future, it shows 1. Under 60
	/// minutes it passes the fractional TotalMinutes. At 90 minutes, TotalHours is 1.5, so the 12h
	/// key gets Hours = 1. At 30 hours the 48h key is used, and at 3 days 5 hours the 7d key gets
	/// Days = 3.
	/// </summary>
	public void SetOnline(bool isOnline)
	{
		if (null != goWiFiOff)
		{
			goWiFiOff.SetActive(!isOnline);
			
			if(null != lblLogoutTime)
			{
				lblLogoutTime.text = string.Empty;
				
				if( null != m_info )
				{
					System.TimeSpan timeSpan =  BKNetwork.Instance.ServerTime - m_info.lastLoginTime; 
					
					if(timeSpan.TotalMinutes < 1)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_60M", 1);
					}
					else if(timeSpan.TotalMinutes < 60)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_60M", timeSpan.TotalMinutes);
					}
					else if(timeSpan.TotalHours <= 12)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_12h",timeSpan.Hours);
					}
					else if(timeSpan.TotalHours <= 24)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_24h");
					}
					else if(timeSpan.TotalHours <= 48)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_48h");
					}
					else if(timeSpan.TotalDays <= 7)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_7d", timeSpan.Days);
					}
					else if(timeSpan.TotalDays <= 14)
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_14d");
					}
					else
					{
						lblLogoutTime.text = Localization.Get("PanelPlaywithFriends_Renew_Status_more14d");
					}
				}
			}
		}
		
		if (null != goWiFiOn) 
		{
			goWiFiOn.SetActive (isOnline);
		}
	}
	
	/// <summary>
	/// The picture arrives asynchronously, so the texture is assigned only on success and only
	/// while texPicture is still set.
	/// </summary>
	private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if(success && this.texPicture != null)
		{
			this.texPicture.mainTexture = texture;
		}
	}

	/// <summary>
	/// This is null until Play has run.
	/// </summary>
	public FriendInfo FriendInfo
	{
		get { return m_info; }
	}
}
