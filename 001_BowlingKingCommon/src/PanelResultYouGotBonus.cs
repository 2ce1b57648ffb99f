/*
 * Runs each time the popup comes in. It sums the amounts of the question boxes earned in the
 * current game by type, then writes the cash, chip, ticket and in-game item totals into their
 * labels with one shared localization key. The popup closes right away when no box was earned.
 */
using UnityEngine;

public class PanelResultYouGotBonus : UIPopupPanel
{
	public UILabel labelCash = null;
	public UILabel labelChip = null;
	public UILabel labelTicket = null;
	public UILabel labelInGameItem = null;
	
	protected override void OnIn (bool isFirstCall)
	{
		QuestionBoxInfo[] boxes = QuestionBoxManager.Instance.GetCurrentGamePlayQuestionBoxInfos();

		// 안얻었다
		if (boxes.Length == 0)
		{
			// Returns after OutNow so the labels are not filled in for an empty result.
			OutNow();
			return;
		}

		long cash = 0; 		// 캐쉬.
		long chip = 0;		// 칩.
		long ticket = 0;	// 부활티켓.
		long inGameItem = 0;	// 인게임 아이템.

		foreach (var box in boxes)
		{
			// Box types other than these four are not counted.
			switch (box.type)
			{
				case CommonDefine.QuestionBoxType.Cash:
					cash += box.amount;
					break;
				case CommonDefine.QuestionBoxType.Chip:
					chip += box.amount;
					break;
				case CommonDefine.QuestionBoxType.Ticket:
					ticket += box.amount;
					break;
				case CommonDefine.QuestionBoxType.InGameItem:
					inGameItem += box.amount;
					break;
			}
		}

		labelCash.text = Localization.Get("Result_YouGotTheBonus_Amount", cash);
		labelChip.text = Localization.Get("Result_YouGotTheBonus_Amount", chip);
		labelTicket.text = Localization.Get("Result_YouGotTheBonus_Amount", ticket);
		labelInGameItem.text = Localization.Get("Result_YouGotTheBonus_Amount", inGameItem);
	}
}
