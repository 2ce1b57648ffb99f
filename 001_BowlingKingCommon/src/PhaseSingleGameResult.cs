using UnityEngine;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

/// <summary>
/// Result of a single-player challenge game. A game played to the end shows the stage-success
/// popup when the score reaches the challenge's clear score, otherwise the failed popup; a game
/// left early shows nothing. Closing either popup, or leaving, returns to the main menu, which
/// reopens the challenge map in Single mode.
/// </summary>
public class PhaseSingleGameResult : PhaseBase
{
	/// <summary>
	/// Set by PhaseSingleGame: true only when the lane ended by showdown.
	/// </summary>
	public static bool _bIsEndPlay = false;

	private bool m_isBack;

	public PanelPopupSingleStageSuccess panelPopupSingleStageSuccess
	{
		get { return PrefabManager.Instance.panelPopupSingleStageSuccess; }
	}

	public PanelPopupSingleFailed panelPopupSingleFailed
	{
		get { return PrefabManager.Instance.panelPopupSingleFailed; }
	}

	private void Update()
	{
		// A game left early goes back from here, not from inside OnEnter's phase change.
		if (m_isBack)
		{
			m_isBack = false;
			BackBtnClick();
		}
	}

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(true);

		m_isBack = (_bIsEndPlay == false);
		if (m_isBack)
			return;

		int nScore = BowlingGameSystem.Instance.LastMyScore;
		int nClearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);

		if (nScore >= nClearScore)
		{
			// The first clear's reward arrives after the result; it shows over the success popup.
			BKNetwork.Instance.SetNotifyWeeklyChallengeReward(OnNotifyWeeklyChallengeReward);
			panelPopupSingleStageSuccess.SetSingleGameResult(this);
			PopupUI.Instance.OpenSingleStageSuccess(nScore);
		}
		else
		{
			panelPopupSingleFailed.SetSingleGameResult(this);
			panelPopupSingleFailed.SetClearScore(nClearScore);
			UIPopupPanelManager.PlayPopup(panelPopupSingleFailed);
		}
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		BKNetwork.Instance.SetNotifyWeeklyChallengeReward(null);

		// The popups are cleared of this phase first: the success popup calls back when hidden.
		panelPopupSingleStageSuccess.SetSingleGameResult(null);
		panelPopupSingleFailed.SetSingleGameResult(null);

		panelPopupSingleStageSuccess.OutNow();
		panelPopupSingleFailed.OutNow();
	}

	private void OnNotifyWeeklyChallengeReward(List<CReward> listReward)
	{
		if (listReward.Count > 0)
		{
			PopupUI.Instance.OpenSingleRewardPopup(listReward[0]);
		}
	}

	public void BackBtnClick()
	{
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
	}
}
