/*
 * Keeps the ticket label in step with the account's ticket count and opens the ticket shop from
 * its button.
 */
using UnityEngine;

public class PanelSlotMachineTickets : MonoBehaviour
{
	public UILabel labelTicket;
	public GameObject btnBuyTicket;

	/// <summary>
	/// The -1 forces the first Update to write the label; later frames write only when the count
	/// changes.
	/// </summary>
	private int m_lastTicketCount = -1;

	private void Awake()
	{
		UIEventListener.Get(btnBuyTicket).onClick = OnClickFunction;
	}
	
	private void Update()
	{
		if(m_lastTicketCount != AccountManager.Instance.Ticket)
		{
			m_lastTicketCount = AccountManager.Instance.Ticket;
			labelTicket.text = m_lastTicketCount.ToString();
		}
	}

	private void OnClickFunction(GameObject go)
	{
		if(go == btnBuyTicket)
		{
			ShopUI.Instance.OpenTicketShop();
		}
	}
}
