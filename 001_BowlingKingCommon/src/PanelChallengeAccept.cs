/*
 * A popup for answering a friend's challenge. OnIn fills in the stage terms and both players from
 * the invite received by PlayWithFriendManager, mutes the background music and plays a sound.
 * OnUpdate shows the remaining time and closes the challenge UI when time runs out. It also closes
 * it when the invite is no longer received and the local player has not declined. It treats the
 * back-button input as a decline. Accepting with enough chips switches server if needed, waits for
 * login, then sets the UI mode, game mode, stage and phase. Without enough chips, the chip shop
 * opens instead.
 */
using UnityEngine;
using System.Collections;

public class PanelChallengeAccept : UIPopupPanel {

	public GameObject	btnAccept;
	public GameObject	btnDecline;
	public UILabel		labelWantChallenge;
	public UILabel		labelPrize;
	public UILabel		labelEnterChip;
	public UILabel		labelRules;
	public UILabel		labelRemainTime;
	public PanelChallengeAcceptPlayer panelChallengeAcceptPlayerMy;
	public PanelChallengeAcceptPlayer panelChallengeAcceptPlayerFriend;
	public AudioClip	audioClip;

	/// <summary>
	/// Set by Decline, so OnUpdate does not report the friend as busy when the invite ends because
	/// of the player's own refusal.
	/// </summary>
	bool				m_isMyDecline;
	bool				m_isTrickshot;
	bool				m_isQuickfire;

	void Awake()
	{
		UIEventListener.Get(btnAccept).onClick = OnClickFunction;
		UIEventListener.Get(btnDecline).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		PlayWithFriendManager.OpponentInfo oppInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
		StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(PlayWithFriendManager.Instance.ReceiveStageID);

		// Missing opponent or stage data refuses the invite and closes the panel before any label
		// is set.
		if(oppInfo == null || stageInfo == null)
		{
			PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
			Out();
			return;
		}

		labelWantChallenge.text = Localization.Get("ChallengeAccept_WantChallenge", oppInfo.name);
		labelPrize.text = Localization.Get("Number", stageInfo.winChip);
		labelEnterChip.text = Localization.Get("ChallengeAccept_EnterChip", stageInfo.entryChip);
		if(stageInfo.stageType == CommonDefine.StageType.Quickfire){
			// Integer division by 1000: a timeLimit of 60000 shows as 60.
			labelRules.text = Localization.Get("QuickFire_ChallengeAccept_Rules", stageInfo.timeLimit/1000);
		}
		else{
			labelRules.text = Localization.Get("ChallengeAccept_Rules", stageInfo.maxFrame);
		}

		panelChallengeAcceptPlayerMy.Play(true, AccountManager.Instance.UID, AccountManager.Instance.Name, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, AccountManager.Instance.CountryCode);
		panelChallengeAcceptPlayerFriend.Play(false, oppInfo.uid, oppInfo.name, oppInfo.isFacebookLogin, oppInfo.facebookId, oppInfo.countryCode);
		AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
		PhaseManager.Instance.BGMMute(true);
		m_isMyDecline = false;
		// Captured now so the coroutine can pick the game mode and phase without reading the stage
		// again.
		m_isTrickshot = (stageInfo.stageType == CommonDefine.StageType.TrickShot);
		m_isQuickfire = (stageInfo.stageType == CommonDefine.StageType.Quickfire);
		PopupUI.Instance.ClosePopupFail();
	}

	protected override void OnOut()
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();
		PhaseManager.Instance.BGMMute(false);
	}

	protected override void OnUpdate()
	{
		if(m_isMyDecline == false && PlayWithFriendManager.Instance.IsRecieved == false)
		{
			ChallengeUI.Instance.Close();
			PopupUI.Instance.OpenFriendBusy(1801);
			return;
		}

		float remain = PlayWithFriendManager.Instance.RecieveRemainTime;
		labelRemainTime.text = Localization.Get("ChallengeAccept_RemainTime", remain);
		if(remain <= 0f)
		{
			ChallengeUI.Instance.Close();
		}
		else if(!UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && IsFocus)
		{
			Decline();
		}
	}

	void Accept()
	{
		StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(PlayWithFriendManager.Instance.ReceiveStageID);
		// The stage is looked up again at accept time; a null stage also goes to the chip shop
		// branch.
		if(stageInfo != null && stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip)){ // 有充足的筹码!
			StartCoroutine(WaitChangeServerAndPlayGame());
		}		
		else{ // 筹码不足
			ShopUI.Instance.CloseAll();
			ShopUI.Instance.OpenChipShop();
		}
	}

	void Decline()
	{
		m_isMyDecline = true;

		PlayWithFriendManager.OpponentInfo opponentInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
		if(opponentInfo != null)
		{
			// The refusal is sent to the server only when opponent info exists, but the local
			// invite is cleared either way.
			BKNetwork.Instance.RefuseFriendBattleReq(opponentInfo.uid, PlayWithFriendManager.Instance.ReceiveServerID, PlayWithFriendManager.Instance.ReceiveStageID);
		}
		PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
		ChallengeUI.Instance.Close();
	}

	void OnClickFunction(GameObject go)
	{
		if(btnAccept == go)
		{
			Accept();
		}
		else if(btnDecline == go)
		{
			Decline();
		}
	}

	IEnumerator WaitChangeServerAndPlayGame()
	{
		if(PlayWithFriendManager.Instance.IsChangeServer)
		{
			BKNetwork.Instance.ChangeServer(PlayWithFriendManager.Instance.ServerIP, (ushort)PlayWithFriendManager.Instance.ServerPort);
		}

		// An input-blocking black backdrop stays up while the loop polls IsLogin once per frame.
		// There is no timeout, so it waits until login succeeds.
		UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true);
		while(true)
		{
			yield return 0;
			if(BKNetwork.Instance.IsLogin)
			{
				break;
			}
		}
		UIPopupPanelManager.Instance.CloseTouchDefence();

		ChallengeUI.Instance.Close();
		GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
		// The game mode is TrickShot, Quickfire or normal friend play; Quickfire also gets its own
		// ready phase below.
		if(m_isTrickshot)
		{
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.TrickShotPlayWithFriends);
		}
		else if( m_isQuickfire ){
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.QuickfireWithFriends);
		}
		else{
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
		}
		StageManager.Instance.SetStageIndex(PlayWithFriendManager.Instance.ReceiveStageID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
		
		if( m_isQuickfire ){
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.QuickfireReady);
		}
		else{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
		}
	}
}
