/*
 * Fills one spin option with the best prize and ticket count for its ticket type and sets its
 * toggle.
 */
using UnityEngine;

public class PanelSlotMachineSpinOptionButton : MonoBehaviour
{
	public UILabel labelMax;
	public UILabel labelTicket;
	public UIToggle checkbox;

	public void Play(bool isCheck, CommonDefine.SlotMachineTicketType ticketType)
	{
		int prize = SlotMachineInfoManager.Instance.GetBestPrize(ticketType);
		// Converts the prize to millions for the label, e.g. 2,500,000 shows as 2.5.
		float prizeMillion = ((float)prize) / 1000000.0f;

		labelMax.text = Localization.Get("SlotMachineSpinOption_Button_Max", prizeMillion);
		labelTicket.text = SlotMachineInfoManager.Instance.GetTicketCount(ticketType).ToString();
		
		checkbox.isChecked = isCheck;
	}

	public bool IsCheck
	{
		get
		{
			return checkbox.isChecked;
		}
	}
}
