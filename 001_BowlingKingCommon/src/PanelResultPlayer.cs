/*
 * Result panel for a single player. Play fills in the win and draw objects, name, level, flag and
 * win streak, and resets the profile to the default texture. It also works out an equipment bonus
 * chip amount shown under m_EquipBenefit. Update swaps in the player's own profile texture once it
 * is available. While enabled, the panel listens to BKNetwork chat notifications and shows
 * messages whose PID matches its player. The chat button opens panelChatSelect and the profile
 * button opens a profile popup. Update, the click handler and the chat handler read
 * m_bowlingPlayer, which Play sets.
 */
using UnityEngine;

/// <summary>
/// 각 플레이어 결과 패널.
/// </summary>
public class PanelResultPlayer : MonoBehaviour 
{
	public UITexture 	texProfile = null;
	public UILabel		labelName = null;
	public UILabel		labelLevel = null;	
	public UITexture	texFlag = null;

	// Win&Lose.
	public GameObject[] winObjects = null;
	public GameObject[] drawObjects = null;

	// Chat UI.
	public GameObject	btnChat = null;
	public PanelChatSelect	panelChatSelect = null;
	public PanelChat	panelChat = null;

	//winStreak Info
	public GameObject winStreak = null;
	public UILabel labelWinStreak = null;

	// out User;
	public GameObject	outPlayerObject = null;

	// ProfileLisnter;
	public GameObject	btnProfile = null;
	
	// ALLIN
	public GameObject	allinObject = null;

	// 국대
	public GameObject   nationalPlayer = null;

	// wink
	public GameObject	m_Wink = null;

	// 효과.
	public GameObject	m_EquipBenefit = null;
	public UILabel		m_labelEffect = null;
	public UILabel		m_labelChip = null;

	BowlingPlayer		m_bowlingPlayer = null;
	Collider	 		m_btnChatCollider = null;
	/// <summary>
	/// True once the player's profile texture has been applied; Play clears it so the next player's
	/// texture gets loaded.
	/// </summary>
	bool				m_isLoadProfile = false;
	
	// Use this for initialization
	void Awake() 
	{
		if (btnChat != null)
		{
			// Both buttons share one handler, which tells them apart by the clicked GameObject.
			UIEventListener.Get(btnChat).onClick = OnClickFunction;
			m_btnChatCollider = btnChat.GetComponent<Collider>();
		}
		
		UIEventListener.Get(btnProfile).onClick = OnClickFunction;

		if (panelChatSelect != null)
		{
			panelChatSelect.Stop();
		}
	}
	
	void OnEnable()
	{
		if (btnChat != null)
		{
			// The chat button starts hidden on every enable, and SetActiveChat shows it.
			btnChat.SetActive(false);
		}

		if (BKNetwork.Instance != null)
		{
			// Registered here and removed in OnDisable, so chat messages reach the panel only
			// while it is active.
			BKNetwork.Instance.AddNotifySendChatDelegate(NotifySendChat);
		}
	}
	
	void OnDisable()
	{
		if (BKNetwork.Instance != null)
		{
			BKNetwork.Instance.DeleteNotifySendChatDelegate(NotifySendChat);
		}
	}

	void Update()
	{
		if (!m_isLoadProfile && m_bowlingPlayer.ProfileTexture != null)
		{
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile = true;

			// The wink is hidden once a real profile picture replaces the default texture.
			if (AccountInfoManager.Instance.DefaultProfileTexture != m_bowlingPlayer.ProfileTexture)
			{
				SetWink(false);
			}
		}
	}
	
	public void SetActiveChat(bool active)
	{
		if (btnChat == null)
		{
			return;
		}

		// Returns when nothing changes, so the chat select panel is stopped only when the button
		// is actually being hidden.
		if (btnChat.activeSelf == active)
		{
			return;
		}

		btnChat.SetActive(active);
		
		if (panelChatSelect != null && panelChatSelect.gameObject.activeSelf && !active)
		{
			panelChatSelect.Stop();
		}
	}

	public void HideEffect()
	{
		if (m_EquipBenefit != null)
			m_EquipBenefit.SetActive(false);
	}

	/// <summary>
	/// 패널 플레이.
	/// </summary>
	public void Play(BowlingPlayer bowlingPlayer)
	{
		// The panel's own player uses IsLastWin; any other player uses IsLastLose as its win flag.
		bool isWin = bowlingPlayer.IsMine ? BowlingGameSystem.Instance.IsLastWin : BowlingGameSystem.Instance.IsLastLose;
		bool isDraw = BowlingGameSystem.Instance.IsLastDraw;
		
		foreach (var obj in winObjects)
		{
			obj.SetActive(isWin);
		}
		
		foreach (var obj in drawObjects)
		{
			obj.SetActive(isDraw);
		}

		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);
		labelLevel.text = bowlingPlayer.Level.ToString();
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);

		m_bowlingPlayer = bowlingPlayer;

		panelChat.Stop();

		winStreak.SetActive(bowlingPlayer.CurrentWinStreak > 1);
		labelWinStreak.text = bowlingPlayer.CurrentWinStreak.ToString();

		// The default texture shows until Update finds the player's profile texture.
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		m_isLoadProfile = false;

		// 효과.
		bool isVisible = false;

		// The label key stays on the lane effect unless the pin bonus applies below.
		string groupID = "Gameresult_Lane_Effect";
		long receiveChip = 0;

		// 이겼다
		if (isWin)
		{
			SetWink(true);
			// 모든 경기 끝났다.
			if (BowlingGameSystem.Instance.IsLastAllPlayed)
			{
				// 레인 정보.
				LaneInfo laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(bowlingPlayer.LaneId);
				// Lane bonus for a win once every game is played. The first stageCondition entry
				// that is "0" or equals the current stage id decides the result, and the loop
				// stops there even when the effect has no rate.
				if (laneInfo != null && laneInfo.stageCondition != null && laneInfo.stageCondition.Length > 0)
				{
					int stageId = StageManager.Instance.CurrentStageId;
					for (int i = 0; i < laneInfo.stageCondition.Length; ++i)
					{
						if (laneInfo.stageCondition[i].Equals("0") || laneInfo.stageCondition[i].Equals(stageId.ToString()))
						{
							EffectInfo effectInfo = EffectInfoManager.Instance.GetFirstEffectInfo(laneInfo.effectGroupID);
							if (effectInfo != null && effectInfo.nRateValue > 0)
							{								
								// Percent of the entry chip, e.g. entry 1000 at rate 10 gives 100.
								// Integer division drops any remainder.
								receiveChip = BowlingGameSystem.Instance.CurrentGameEntryChip * effectInfo.nRateValue / 100;
								isVisible = true;
							}

							break;
						}
					}
				}

			}
		}
		// 졌다.
		else
		{
			SetWink(false);

			// 모든 경기 끝났다. 비김 아님.
			if (BowlingGameSystem.Instance.IsLastAllPlayed)
			{
				// The pin bonus applies only to a loss once all games are played; a draw gets no
				// bonus.
				if (!isDraw)
				{
					// 핀셋.
					PinInfo pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(bowlingPlayer.PinId);
					if (pinInfo != null && pinInfo.stageCondition != null && pinInfo.stageCondition.Length > 0)
					{
						int stageId = StageManager.Instance.CurrentStageId;
						for (int i = 0; i < pinInfo.stageCondition.Length; ++i)
						{
							if (pinInfo.stageCondition[i].Equals("0") || pinInfo.stageCondition[i].Equals(stageId.ToString()))
							{
								EffectInfo effectInfo = EffectInfoManager.Instance.GetFirstEffectInfo(pinInfo.effectGroupID);
								if (effectInfo != null && effectInfo.nRateValue > 0)
								{									
									receiveChip = BowlingGameSystem.Instance.CurrentGameEntryChip * effectInfo.nRateValue / 100;
									isVisible = true;

									groupID = "Gameresult_Pin_Effect";
								}
								
								break;
							}
						}
					}
				}
			}
		}

		if (m_EquipBenefit != null)
			m_EquipBenefit.SetActive(isVisible);

		if (m_labelEffect != null)
			m_labelEffect.text = Localization.Get(groupID);

		if (m_labelChip != null)
			m_labelChip.text = string.Format(Localization.Get("Gameresult_Pin_Lane_Effect_Chip"), receiveChip);


		// 이탈자.
		if (outPlayerObject != null)
		{
			// The out-player, national and all-in markers are cleared on every Play; OutPlayer and
			// ReMatch turn them back on.
			outPlayerObject.SetActive(false);
		}


		if (null != nationalPlayer)
			nationalPlayer.SetActive(false);

		allinObject.SetActive(false);
	}

	public void ReMatch(bool isAllin)
	{
		// The rematch message stays up for 100 seconds. An all-in rematch also shows the marker
		// and sets the game-wide all-in flag.
		panelChat.Play("Game_Chat_ReMatch", 100.0f);
		if (isAllin)
		{
			allinObject.SetActive(true);
			GameManager.Instance.IsAllInGame = true;
		}
	}

	public void OutPlayer()
	{
		if(outPlayerObject != null)
		{
			outPlayerObject.SetActive(true);
		}

		panelChat.Play("Game_Chat_OutPlayer", 100.0f);
	}
	
	void OpenChatSelect()
	{
		if (panelChatSelect != null)
		{
			panelChatSelect.Play(CloseChatSelect);
		}
		
		if (m_btnChatCollider != null)
		{
			// The button's collider is disabled while the select panel is open; CloseChatSelect,
			// passed as its close callback, enables it again.
			m_btnChatCollider.enabled = false;
		}
	}
	
	void CloseChatSelect()
	{
		if (m_btnChatCollider != null)
		{
			m_btnChatCollider.enabled = true;
		}
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnChat)
		{
			OpenChatSelect();
		}
		else if (go == btnProfile)
		{
			if (m_bowlingPlayer.IsMine)
			{
				PopupUI.Instance.OpenMyProfilePopup();
			}
			else
			{
				PopupUI.Instance.OpenProfilePopup(m_bowlingPlayer);
			}
		}
	}
	
	void NotifySendChat(int nUserPID, string strMessage)
	{
		// Only chat from this panel's player is shown, for 4 seconds.
		if (m_bowlingPlayer.PID == nUserPID)
		{
			panelChat.Play(strMessage, 4.0f);
		}
	}

	void SetWink(bool visible)
	{
		if (m_Wink != null)
			m_Wink.SetActive(visible);
	}
}
