/*
 * Friend alert popup. Play chooses an open type: a plain friend alert with flag and name or, for
 * Facebook friends while no shop purchase is processing, an in-game invite or a lobby online,
 * challenger or encounter alert. The type decides which layout objects show, which label gets the
 * friend's name once it is resolved, and which texture gets the profile picture. Non-plain types
 * close after a configured time. The battle button starts a friend battle or, for a challenger
 * without enough chips, opens the chip shop.
 */
using UnityEngine;
using System.Collections;

public class PanelFriendOnline : UIPopupPanel
{
	public enum AlarmType
	{
		Online,
		Offline_Challenger,
		Offline_Connecter
	}

	public UITexture texFlag;
    public UITexture texProfile;

	// 소셜 폰
    public UITexture m_texFacebookProfile;
    public UILabel labelName;
    public UILabel m_labelFacebookName;// 로비에서 접속 알림 대상
	public UILabel m_labelIngame;// 인게임에서 초대 알림 대상

	public GameObject m_IngameFriend;
	public GameObject m_FacebookFriend;

    public GameObject m_btnClose;
    public GameObject m_btnBattle;

	public GameObject m_OutGameObj;// 로비에서 사용
	public GameObject m_InGameObj;// 인게임에서 사용

	// 열리는 종류
	enum OpenType
	{
		None,						// 일반 친구
		OutGameFacebookFriend,		// 로비에서 열린 페이스북 알림 대상
		InGameFacebookFriend,		// 인게임에서 열린 페이스북 알림 대상
		Offline_Challenger,			// 친구 도전
		Offline_Connecter			// 친구 조우
	}
	/// <summary>
	/// Set by SetInfo on each Play and read by the coroutines, the picture callback and the click
	/// handler.
	/// </summary>
	OpenType m_eOpenType = OpenType.None;
	FriendInfo m_info;

	public void Play(FriendInfo friendInfo, long chip, int level, AlarmType type = AlarmType.Online)
    {
        // A null friend leaves the panel untouched.
        if (friendInfo == null )
        {
            return;
        }

		// Handlers are assigned on every Play; because the field is assigned rather than added to,
		// repeated calls leave one handler per button.
		UIEventListener.Get(m_btnClose).onClick = OnClickFunction;
		UIEventListener.Get(m_btnBattle).onClick = OnClickFunction;

		m_info = friendInfo;

		SetInfo(chip, level, type);

		if (string.IsNullOrEmpty(m_info.facebookId) == false)
		{
			FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, OnUserProfileTextureDelegate);
		}
		
		// Deactivating before In() makes each Play reopen the panel from hidden, even if it was
		// already showing.
		gameObject.SetActive(false);
		In();

		// Stops the name and timer coroutines of an earlier Play, so they cannot act on the new
		// friend.
		StopAllCoroutines();
		StartCoroutine(UpdateNameLabel());

		// Plain alerts get no timer and stay open until closed.
		if(m_eOpenType != OpenType.None)
		{
			// UI 시간체크
			StartCoroutine(TimeCheckCoroutine());
		}
    }
	
	void SetInfo(long chip, int level, AlarmType type)
	{
		// Starts as the plain type; only a Facebook friend with no shop purchase processing can
		// get another type.
		m_eOpenType = OpenType.None;
		// 소셜폰 - 인게임 초대단계
		if(m_info.friendType == CommonDefine.FriendType.FacebookFriend && ShopManager.Instance.IsProcessing == false)
		{
			// 인게임 체크
			if(PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game
				|| PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame
				|| PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameResult
				|| PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameResult)
			{
				// In game, the invite type needs no invite already received and a successful
				// battle setup; otherwise the alert stays plain.
				if(PlayWithFriendManager.Instance.IsRecieved == false && PlayWithFriendManager.Instance.InGameFacebookFriendBattleSetting(m_info, chip, level))
				{
					m_eOpenType = OpenType.InGameFacebookFriend;
					m_texFacebookProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
				}
			}
			else if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Mainmenu)
			{
				// In the main menu, each alarm type maps to its own open type; phases other than
				// game and main menu keep the plain type.
				switch(type)
				{
				case AlarmType.Online:
					m_eOpenType = OpenType.OutGameFacebookFriend;
					break;
				case AlarmType.Offline_Challenger:
					m_eOpenType = OpenType.Offline_Challenger;
					break;
				case AlarmType.Offline_Connecter:
					m_eOpenType = OpenType.Offline_Connecter;
					break;
				}
				m_texFacebookProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
			}
		}

		if(m_eOpenType == OpenType.None)
		{
			texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_info.countryCode);
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}

		// Plain alerts use the in-game friend layout. All other types use the Facebook layout,
		// split into a lobby part and an in-game part.
		m_IngameFriend.SetActive(m_eOpenType == OpenType.None);
		m_FacebookFriend.SetActive(m_eOpenType != OpenType.None);
		m_OutGameObj.SetActive(m_eOpenType == OpenType.OutGameFacebookFriend || m_eOpenType == OpenType.Offline_Challenger || m_eOpenType == OpenType.Offline_Connecter);
		m_InGameObj.SetActive(m_eOpenType == OpenType.InGameFacebookFriend);
	}
	
	IEnumerator TimeCheckCoroutine()
	{
		float time = TimeHelper.time;
		float check_time = ShardConfigInfo.Instance.FriendOnlineTime;
		
		// Example: with FriendOnlineTime 5, the popup closes after about 5 seconds, or sooner on
		// the first frame in which a shop purchase is processing.
		while(TimeHelper.time - time < check_time)
		{
			if(ShopManager.Instance.IsProcessing == true)
			{
				Out();
				yield break;
			}
			yield return null;
		}

		if(m_eOpenType != OpenType.None)
		{
			Out();
		}
	}

	IEnumerator UpdateNameLabel()
	{
		// Waits one frame at a time until the name is resolved. Each label falls back to the uid
		// when the name is empty.
		while (!m_info.isUpdatedName)
		{
			yield return null;
		}
		
		if (m_eOpenType == OpenType.OutGameFacebookFriend)
		{
			m_labelFacebookName.text = Localization.Get("FriendBattle_Online", string.IsNullOrEmpty(m_info.name) ? m_info.uid : m_info.name);
		}
		else if(m_eOpenType == OpenType.InGameFacebookFriend)
		{
			m_labelIngame.text = Localization.Get("PanelGameMatchT_LabelScript", string.IsNullOrEmpty(m_info.name) ? m_info.uid : m_info.name);
		}
		else if(m_eOpenType == OpenType.Offline_Challenger)
		{
			m_labelFacebookName.text = Localization.Get("FriendBattle_ChallengeMsg_Online_OfflineChallenge", string.IsNullOrEmpty(m_info.name) ? m_info.uid : m_info.name);
		}
		else if(m_eOpenType == OpenType.Offline_Connecter)
		{
			m_labelFacebookName.text = Localization.Get("FriendBattle_ChallengeMsg_Online_OfflineFriends", string.IsNullOrEmpty(m_info.name) ? m_info.uid : m_info.name);
		}
		else
		{
	        labelName.text = UIUtility.SetLabelTextPossible(labelName, m_info.name, m_info.uid);
		}
	}

    void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
		// The picture goes to the plain profile texture for plain alerts and to the Facebook
		// profile texture otherwise.
		if (success && texProfile != null)
		{
			if(m_eOpenType == OpenType.None)
			{
				texProfile.mainTexture = texture;
			}
			else
			{
				m_texFacebookProfile.mainTexture = texture;
			}
		}
    }	

	bool IsChallengeAccept(int stageId)
	{
		bool retValue = false;
		
		StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(stageId);
		// Accepted only when the stage exists and the current chip count allows playing it.
		if (stageInfo != null && stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
		{
			retValue = true;
		}

		return retValue;
	}
	

	void OnClickFunction(GameObject go)
	{
        if(  m_btnClose == go )
        {
            Out();
        }
        else if( m_btnBattle == go )
		{
			// 소셜 폰 초대 배틀
			if(ShopManager.Instance.IsProcessing == false)
			{
				if(m_eOpenType == OpenType.Offline_Challenger)
				{
					// The challenger's stage is used as it is: with enough chips the game goes
					// straight to game ready, and with too few the chip shop opens.
					PlayWithFriendManager.OfflineChallengerInfo info = PlayWithFriendManager.Instance.GetOfflineChallenger();
					
					// Without a stored challenger, nothing happens before the popup closes.
					if(info != null)
					{
						int stageId = info.stageId;
						
						// 아래 순서대로 Accept 체크
						// 도전자 보낸스테이지 돈 체크
						// 로컬 돈 체크..
						// 도전자 정보로 넘어가기.
						if(IsChallengeAccept(stageId) == true)
						{
							UIPopupPanelManager.CloseAll();
							PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode, false);
							GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
							StageManager.Instance.SetStageIndex(stageId, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
							GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
							PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
						}
						else
						{
							ShopUI.Instance.CloseAll();
							ShopUI.Instance.OpenChipShop();
						}
					}
				}
				else
				{
					// Other types prepare the friend battle and send the main menu to stage
					// select, where the player picks the stage.
					UIPopupPanelManager.CloseAll();
					PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode, false);
					GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
					GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
					PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
				}
			}

			// Runs on every battle press, including when a shop purchase is processing and no
			// battle was set up.
			Out();
        }
        
    }
}
