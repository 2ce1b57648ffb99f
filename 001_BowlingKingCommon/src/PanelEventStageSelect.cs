/*
 * Stage-select popup for event modes, where the select button always picks stage 1. One-on-one and
 * trick-shot modes go straight to the game-ready phase. Tournament mode first asks the server to
 * join round 1, then waits for the reply. On success it moves to the tournament-ready phase;
 * otherwise it shows the server error.
 */
using UnityEngine;
using BowlingKingCommon;

public class PanelEventStageSelect : UIPopupPanel
{
	[SerializeField] GameObject btnSelectStage;
	[SerializeField] GameObject btnRewardInfo;

	StageInfo	m_OneOnOneStageInfo;			// 일대일 게임의 경우 선택 StageInfo
	TournamentStageInfo m_pTournamentStageInfo; // 토너먼트 게임의 경우 선택 StageInfo
	int			m_nTournamentRound = 0;			// 토너먼트 게임의 경우 선택 Round
	bool m_bIsTournamentTicket = false;
	
	void Awake()
	{
		UIEventListener.Get(btnSelectStage).onClick = OnClickFunction;
		UIEventListener.Get(btnRewardInfo).onClick = OnClickFunction;
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnSelectStage)
		{
			OnSelectStage ();
		}
		else if (go == btnRewardInfo)
		{
		}
	}
	
	void OnSelectStage()
	{
		// Game modes other than these three do nothing here.
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OneOnOne || GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.TrickShot)
		{
			OnOneOnOneStageSelect ( StageInfoManager.Instance.GetStageInfo(1) );
		}
		else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Tournament)
		{
			OnTournamentStageSelect (1, TournamentStageInfoManager.Instance.GetStageInfo(1));
		}
	}

	void OnOneOnOneStageSelect (StageInfo stageInfo)
	{
		m_OneOnOneStageInfo = stageInfo;
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
	}
	
	void OnTournamentStageSelect (int nRound, TournamentStageInfo stageInfo)
	{
		// Ignored while the panel is animating in or out, so a tap during the animation sends no
		// request.
		if (IsInOrOutAnimationPlaying)
			return;
  
		m_bIsTournamentTicket = TournamentManager.Instance.GetRound2Ticket(stageInfo.nID) >= 1;
        
		// Touches are blocked for the wait, given 10 seconds; JoinTournamentAck closes the block
		// when the reply arrives.
		UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
		// The callback, stage and round are stored before the request is sent, because the reply
		// handler reads them.
		BKNetwork.Instance.JoinTournamentAck = this.JoinTournamentAck;
		m_pTournamentStageInfo = stageInfo;
		m_nTournamentRound = nRound;		
		BKNetwork.Instance.JoinTournamentReq (m_pTournamentStageInfo.nID, nRound);		
	}
	
	void JoinTournamentAck(int nErrorCode)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();
		// An error code of 1 means success. Any other value is cast to COMMON_ERROR_CODE, and its
		// enum name is used as the localization key for the message.
		if (nErrorCode == 1)
		{
			TournamentManager.Instance.SetStageIndex(m_pTournamentStageInfo.nID, m_nTournamentRound);
			TournamentManager.Instance.IsNextRound = true;
			TournamentManager.Instance.InitMatchData();
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.TournamentReady);
		}
		else
		{
			COMMON_ERROR_CODE error = (BowlingKingCommon.COMMON_ERROR_CODE)nErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(error.ToString()), null);
		}
	}
}
