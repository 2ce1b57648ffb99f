/*
 * Shows the ticket-cost choices for a spin and stays hidden while a free spin is available. Play
 * reads which toggle is checked and uses Ticket2 when none is. It then checks only the button that
 * matches both the stored index and that type. It also keeps the callback for the auto-spin
 * button.
 */
using UnityEngine;
using System;

public class PanelSlotMachineSpinOption : MonoBehaviourObject
{
	public delegate void VoidDelegate();
	
	[Serializable]
	public class ButtonInfo
	{
		public int Index;
		public CommonDefine.SlotMachineTicketType ticketType;
		public PanelSlotMachineSpinOptionButton panelSlotMachineSpinOptionButton;
	}

	public ButtonInfo[] buttonInfos;
	public GameObject btnAutoSpin;

	private int nCurIndex;
	private VoidDelegate m_autoSpinDelegate;

    void Awake()
	{
		UIEventListener.Get(btnAutoSpin).onClick = OnClickFunction;
	}

    public void Play(VoidDelegate autoSpinDelegate)
    {
        this.SetActive(!AccountManager.Instance.CanPlayFreeSlotMachine);

        // The getter also updates nCurIndex, so it has to run before the loop compares against it.
        CommonDefine.SlotMachineTicketType ticketType = CurrentTicketType;
        if (ticketType == CommonDefine.SlotMachineTicketType.Invalid)
        {
            ticketType = CommonDefine.SlotMachineTicketType.Ticket2;
        }

        foreach (ButtonInfo buttonInfo in buttonInfos)
        {
            // E.g. with nothing checked, nCurIndex becomes 0 and only a button with Index 0 and
            // type Ticket2 ends up checked.
            buttonInfo.panelSlotMachineSpinOptionButton.Play(nCurIndex == buttonInfo.Index && buttonInfo.ticketType == ticketType, buttonInfo.ticketType);
        }

        m_autoSpinDelegate = autoSpinDelegate;
    }

    public void Stop()
    {
        this.SetActive(false);
    }

	private void OnClickFunction(GameObject go)
	{
		if(go == btnAutoSpin)
		{
			if(m_autoSpinDelegate != null){
				m_autoSpinDelegate();
			}
		}
	}

	public CommonDefine.SlotMachineTicketType CurrentTicketType
	{
		get
		{
			foreach(ButtonInfo buttonInfo in buttonInfos)
			{
				if(buttonInfo.panelSlotMachineSpinOptionButton.IsCheck == true)
				{
					// If several buttons are checked, the first one in buttonInfos wins.
					nCurIndex = buttonInfo.Index;
					return buttonInfo.ticketType;
				}
			}
			
			nCurIndex = 0;

			return CommonDefine.SlotMachineTicketType.Invalid;
		}
	}
}
