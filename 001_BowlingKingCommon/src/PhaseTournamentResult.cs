using UnityEngine;

/// <summary>
/// Result of a tournament match: the win/lose/draw message with the score, then the result panel.
/// Back (or the result panel's automatic back after a won round) goes to the next round when the
/// player goes on, otherwise to the tournament stage select.
/// </summary>
public class PhaseTournamentResult : PhaseBase
{
	public UIPopupPanel panelWin { get { return PrefabManager.Instance.panelWin; } }
	public UIPopupPanel panelLose { get { return PrefabManager.Instance.panelLose; } }
	public UIPopupPanel panelDraw { get { return PrefabManager.Instance.panelDraw; } }
	public PanelTournamentScore panelTournamentScore { get { return PrefabManager.Instance.panelTournamentScore; } }
	public PanelTournamentResult panelTournamentResult { get { return PrefabManager.Instance.panelTournamentResult; } }
	public PanelBtnBack panelBtnBack { get { return PrefabManager.Instance.panelBtnBack; } }
	public PanelCachChip panelCashChip { get { return PrefabManager.Instance.panelCashChip; } }

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		AchievementUI.Instance.CanShowBanner(true);
		AchievementUI.Instance.CanShowPopup(false);

		UIPopupPanel panelResultMessage;
		if (BowlingGameSystem.Instance.IsLastWin) { panelResultMessage = panelWin; }
		else if (BowlingGameSystem.Instance.IsLastLose) { panelResultMessage = panelLose; }
		else { panelResultMessage = panelDraw; }

		UIPopupPanelManager.Play(panelResultMessage, panelTournamentScore);
		UIPopupPanelManager.Play(panelTournamentResult, panelBtnBack, panelCashChip);

		panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);
		panelTournamentResult.SetAutoBackBtnClickDelegate(BackBtnClick);
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

		panelTournamentScore.OutNow();
		panelTournamentResult.OutNow();
		panelBtnBack.OutNow();
		panelCashChip.OutNow();
	}

	private void BackBtnClick()
	{
		if (TournamentManager.Instance.IsNextRound)
		{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.TournamentReady);
		}
		else
		{
			PhaseMainmenu.SetState(PhaseMainmenu.State.TournamentStageSelect);
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		}
	}
}
