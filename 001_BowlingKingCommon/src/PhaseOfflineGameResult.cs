using UnityEngine;

/// <summary>
/// Result of an offline game: the clear popup when the score reaches the offline challenge's clear
/// score, otherwise the failed popup. Both offer a retry (OfflineGameReady) and a reconnect.
/// </summary>
public class PhaseOfflineGameResult : PhaseBase
{
	public PanelPopupSingleClear panelPopupSingleClear
	{
		get { return PrefabManager.Instance.panelPopupSingleClear; }
	}

	public PanelPopupSingleFailed panelPopupSingleFailed
	{
		get { return PrefabManager.Instance.panelPopupSingleFailed; }
	}

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		int nClearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);

		if (BowlingGameSystem.Instance.LastMyScore >= nClearScore)
		{
			panelPopupSingleClear.SetOfflineGameResult(this);
			UIPopupPanelManager.PlayPopup(panelPopupSingleClear);
		}
		else
		{
			panelPopupSingleFailed.SetOfflineGameResult(this);
			panelPopupSingleFailed.SetClearScore(nClearScore);
			UIPopupPanelManager.PlayPopup(panelPopupSingleFailed);
		}
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		panelPopupSingleClear.OutNow();
		panelPopupSingleFailed.OutNow();
	}
}
