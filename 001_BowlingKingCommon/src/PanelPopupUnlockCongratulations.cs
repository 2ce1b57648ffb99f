/*
 * Congratulates the player on an unlocked mode. UnLockType must be set before the popup opens,
 * because it picks the title text and which of two images shows, and it also decides what the play
 * button does. Only the Challenge type starts a game, and every type then closes the popup at
 * once.
 */
using UnityEngine;

public class PanelPopupUnlockCongratulations : UIPopupPanel {
	public GameObject m_btnPlay;
	public GameObject m_imageChallege;
	public GameObject m_imageSaga;
	public UILabel m_labelName;

	private CommonDefine.UnLockTypes m_UnLockType;
	public CommonDefine.UnLockTypes UnLockType {
		get{ return m_UnLockType; }
		set{ m_UnLockType = value; }
	}

	void Awake () {
		UIEventListener.Get(m_btnPlay).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall) {
		// Starts as true, so a type other than Challenge or Saga leaves the label unchanged and
		// still shows the challenge image.
		bool isChallenge = true;
		switch(m_UnLockType) {
		case CommonDefine.UnLockTypes.Challenge:
			if(m_labelName != null) {
				m_labelName.text = Localization.Get( "MainMenu_Challenge" );
			}
			break;
			
		case CommonDefine.UnLockTypes.Saga:
			isChallenge = false;
			if(m_labelName != null) {
				m_labelName.text = Localization.Get( "PanelPopupUnLock_ChallengeSaga" );
			}
			break;
		}

		if(m_imageChallege != null){
			m_imageChallege.SetActive(isChallenge);
		}

		if(m_imageSaga != null){
			m_imageSaga.SetActive(!isChallenge);
		}
	}

	void OnClickFunction(GameObject go) {
		if( go == m_btnPlay ) {
			switch(m_UnLockType) {
			case CommonDefine.UnLockTypes.Challenge:

				// Prepares a single-player game on the tutorial challenge stage, with mission
				// group 0 and challenge -1. All of these are set before the switch to the
				// SingleGameReady phase, which comes last.
				GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.Single);
				GameManager.Instance.CurMissionGroupID = 0;
				GameManager.Instance.CurChallengeID = -1;
				StageManager.Instance.SetStageIndex (ShardConfigInfo.Instance.TutorialChallengeStageID, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);

				PhaseManager.Instance.ChangePhase( CommonDefine.Phase.SingleGameReady );
				break;
			}

			OutNow();
		}
	}
}
