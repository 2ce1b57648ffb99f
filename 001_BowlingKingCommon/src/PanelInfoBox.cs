using System.Collections.Generic;
using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary>
/// Gift-box list inside the gift popup: one PanelGiftSlot per received gift, cloned from
/// m_originalSlot under m_uiGrid. A slot removes itself through RemoveSlot once its gift is taken.
/// </summary>
public class PanelInfoBox : MonoBehaviourObject
{
	public UIGrid		m_uiGrid;
	public GameObject	m_originalSlot;
	public GameObject	m_goEmpty;			// Shown when there is no gift

	private Dictionary<int, GameObject> m_dicSlots = new Dictionary<int, GameObject>();

	/// <summary>
	/// Rebuilds every slot from GiftBoxManager.
	/// </summary>
	public void Play()
	{
		ClearSlots();
		m_originalSlot.SetActive(false);

		int nSlotIndex = 0;
		foreach (CGiftBoxInfo info in GiftBoxManager.Instance.DicMyGiftBox.Values)
		{
			GameObject slot = (GameObject)Instantiate(m_originalSlot);
			// Zero-padded names keep the grid in arrival order.
			slot.name = string.Format("{0:000}", nSlotIndex);
			Utility.SetParentSaveChildLocalTranform(m_uiGrid.transform, slot.transform);
			slot.SetActive(true);

			PanelGiftSlot giftSlot = slot.GetComponent<PanelGiftSlot>();
			giftSlot.Play(nSlotIndex, info);
			giftSlot.SetPanelPopupGiftList(this);

			m_dicSlots.Add(nSlotIndex, slot);
			nSlotIndex++;
		}

		Reposition();
	}

	public void RemoveSlot(int nSlotIndex)
	{
		GameObject slot;
		if (m_dicSlots.TryGetValue(nSlotIndex, out slot))
		{
			m_dicSlots.Remove(nSlotIndex);
			DestroyImmediate(slot);
		}

		Reposition();
	}

	private void ClearSlots()
	{
		foreach (GameObject slot in m_dicSlots.Values)
		{
			if (slot != null)
				DestroyImmediate(slot);
		}
		m_dicSlots.Clear();
	}

	private void Reposition()
	{
		if (m_goEmpty != null)
			m_goEmpty.SetActive(m_dicSlots.Count == 0);

		m_uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		m_uiGrid.Reposition();
	}
}
