using UnityEngine;

/// <summary>
/// Result popup of a jackpot-king game: the score, the season best and the chips won. OK (or the
/// back button) returns to the mini-game menu, which reopens the jackpot-king screen.
/// </summary>
public class PanelJackpotResult : UIPopupPanel
{
	public UILabel		labelScore;
	public UILabel		labelBestScore;
	public UILabel		labelRewardChip;
	public GameObject	btnOk;

	private void Awake()
	{
		UIEventListener.Get(btnOk).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		labelScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();
		labelBestScore.text = JackpotKingUI.Instance.i16MyBestScore.ToString();
		labelRewardChip.text = Localization.Get("Number", BowlingGameSystem.Instance.CurrentGameFinalWinChip);
	}

	protected override void OnUpdate()
	{
		if (UIPopupPanelManager.IsActiveInputDefence == false && InputHelper.IsPressedBackButton && IsFocus)
		{
			BackToMenu();
		}
	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnOk)
		{
			BackToMenu();
		}
	}

	private void BackToMenu()
	{
		PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
	}
}
