/*
 * Shows an incoming friend-battle challenge and lets the player accept or refuse it. OnIn picks
 * the message from the received opponent, then the cancelled opponent, then an in-game Facebook
 * friend with a stage; if none of these exists, the panel closes itself. Accepting leaves any
 * current lane. For an in-game friend challenge that was not received, it readies the battle, sets
 * stage, UI mode and game mode, and enters the GameReady phase; every other case returns to the
 * main menu. Refusing tells the server when a received opponent exists, then clears the pending
 * battle.
 */
using UnityEngine;

public class PanelPopupGameMatchReception : UIPopupPanel 
{
	public GameObject btnOk;
	public GameObject btnClose;
	
	public UILabel labelText;
	
	void Awake()
	{
		UIEventListener.Get(btnOk)			.onClick = OnClickFunction;
		UIEventListener.Get(btnClose)		.onClick = OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		PlayWithFriendManager.OpponentInfo recieveOpponentInfo;
		recieveOpponentInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
		
		if(null == recieveOpponentInfo)
			recieveOpponentInfo = PlayWithFriendManager.Instance.CancelOpponentInfo;
		
		if(null == recieveOpponentInfo)
		{
			FriendInfo info = PlayWithFriendManager.Instance.InGameFacebookFriend;
			StageInfo stageInfo = PlayWithFriendManager.Instance.IngameFacebookFriendStage;
			if(null == info || null == stageInfo)
			{
				Out();
				return;
			}
			
			// Trick shot mode uses its own message key; both keys take the stage name and the
			// friend name.
			if( GameManager.Instance.IsTrickShot() )
				labelText.text = Localization.Get("FriendBattle_ChallengeMsg_Trickshot", stageInfo.name, info.name);
			else
				labelText.text = Localization.Get("FriendBattle_ChallengeMsg", stageInfo.name, info.name);
			
			
			return;
		}
			
		labelText.text = Localization.Get("PanelPopupGameMatchReception_LabelGameMatchPlayer", recieveOpponentInfo.name);
	}
	
	void PlayGameMatch()
	{
		// 친구 대전.
		if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Normal || GameManager.Instance.IsTrickShot() || GameManager.Instance.IsWithFriendGame())
		{
			BKNetwork.Instance.LeaveLane(); // 일반모드, 트릭샷모드 들어온 상태면 LeaveLane 날려준다.
		}
		
		if(PlayWithFriendManager.Instance.IsRecieved == false && PlayWithFriendManager.Instance.IsInGameFacebookFriend == true)
		{
			StageInfo stageInfo = PlayWithFriendManager.Instance.IngameFacebookFriendStage;
			FriendInfo opponentFriendInfo = PlayWithFriendManager.Instance.InGameFacebookFriend;
			
			if (stageInfo != null && opponentFriendInfo != null)
			{
				PlayWithFriendManager.Instance.ReadyFriendBattle(opponentFriendInfo.uid, opponentFriendInfo.pid, opponentFriendInfo.name, opponentFriendInfo.facebookId, opponentFriendInfo.countryCode, true);
				
				StageManager.Instance.SetStageIndex(stageInfo.id, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);
				
				GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
				CommonDefine.GameMode gameMode = CommonDefine.GameMode.PlayWithFriends;
				// Game mode follows the stage type: TrickShot and Quickfire stages get their own
				// friend modes, and any other type stays PlayWithFriends.
				if (stageInfo.stageType == CommonDefine.StageType.TrickShot)	gameMode =	CommonDefine.GameMode.TrickShotPlayWithFriends;
				else if (stageInfo.stageType == CommonDefine.StageType.Quickfire)	gameMode =	CommonDefine.GameMode.QuickfireWithFriends;
				
				GameManager.Instance.ChangeGameMode(gameMode);
				
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
			}
			else
			{
				// If either the stage or the friend is missing, no battle is set up.
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
			}
		}
		else
		{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		}
	}
	
	void Close()
	{
		PlayWithFriendManager.OpponentInfo recieveOpponentInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
		if(null != recieveOpponentInfo)
		{
			// The refusal is sent only for a received challenge, while RefuseRecieveFriendBattle
			// runs in every case.
			BKNetwork.Instance.RefuseFriendBattleReq(recieveOpponentInfo.uid, PlayWithFriendManager.Instance.ReceiveServerID, PlayWithFriendManager.Instance.ReceiveStageID);
		}

		PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
			
		Out();
	}
	
	void OnClickFunction( GameObject go )
	{
		if( btnOk == go )
		{
			PlayGameMatch();
		}
		else if( btnClose == go )
		{
			Close();
		}
	}
}
