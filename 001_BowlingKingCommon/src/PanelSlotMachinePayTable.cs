/*
 * Builds the pay table rows each time the popup opens and destroys them when it closes. Only icons
 * whose ticket type is Ticket8 get a row. The first bigSlotCount of those rows clone the big
 * template and the rest clone the small one.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelSlotMachinePayTable : UIPopupPanel
{
	public GameObject bigSlot;
	public GameObject smallSlot;
	public UITable uiTable;

	public int bigSlotCount = 2;

	private List<GameObject> m_listSlot = new List<GameObject>();

	protected override void OnIn(bool isFirstCall)
	{
		if(isFirstCall == true)
		{
			// The templates stay inactive, so only their clones are shown.
			bigSlot.SetActive(false);
			smallSlot.SetActive(false);
		}

		MakeSlot();
	}

	protected override void OnOut()
	{
		ClearSlot();
	}

	private void ClearSlot()
	{
		foreach(GameObject slot in m_listSlot)
		{
			// DestroyImmediate removes the old rows before the table repositions.
			DestroyImmediate(slot);
		}

		m_listSlot.Clear();
	}

	private void MakeSlot()
	{
		ClearSlot();

		int[] iconIds = SlotMachineInfoManager.Instance.IconIds;

		int bigSlotIndex = 0;
		foreach(int iconId in iconIds)
		{
			CommonDefine.SlotMachineTicketType ticketType = SlotMachineInfoManager.Instance.GetIconTicketType(iconId);
			if(ticketType == CommonDefine.SlotMachineTicketType.Ticket8)
			{

				// E.g. with Ticket8 icons 5, 7 and 9 and a bigSlotCount of 2, rows 5 and 7 are big
				// and row 9 is small.
				MakeSlot(iconId, bigSlotIndex < bigSlotCount);
				bigSlotIndex++;
			}
		}

		uiTable.sorting = UITable.Sorting.None;
		uiTable.Reposition();
	}

	private void MakeSlot(int id, bool isBig)
	{
		GameObject slotPrefab = isBig ? bigSlot : smallSlot;

		GameObject slot = (GameObject)GameObject.Instantiate(slotPrefab);

		PanelSlotMachinePayTableSlot payTableSlot = slot.GetComponent<PanelSlotMachinePayTableSlot>();
		payTableSlot.Play(id);

		// The id is padded to three digits, e.g. 7 becomes "007".
		slot.name = string.Format("{0:000}", id);

		Utility.SetParentSaveChildLocalTranform(uiTable.transform, slot.transform);

		slot.SetActive(true);

		m_listSlot.Add(slot);
	}
}
