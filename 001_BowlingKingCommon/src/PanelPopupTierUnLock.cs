/*
 * Lists, in a scrollable grid, the items that a given pin or lane unlocks, with one slot per item
 * that has a shop product. SetData stores the item and a list. OnIn closes the popup when either
 * is missing or the list is empty; otherwise it builds the slots from EquipmentInfoManager's
 * unlock list for the item. OnOut destroys the slots.
 */
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

public class PanelPopupTierUnLock : UIPopupPanel
{
	public UIScrollView	dragPanel;
	public UIGrid uiGrid;
	public GameObject originalObject;
	
	public GameObject	btnOK;

	CollectEquipmentInfo	m_info = null;
	List<CollectEquipmentInfo>	m_listUnlockInfo = null;

	private List<PanelPopupTierUnLockSlot>	m_listSlots = new List<PanelPopupTierUnLockSlot>();
	
    void Awake()
    {
		originalObject.SetActive(false);
		
		UIEventListener.Get(btnOK).onClick = OnClickFunction;
    }
	
	protected override void OnIn(bool isFirstCall)
	{
		if(m_info == null || m_listUnlockInfo == null || m_listUnlockInfo.Count == 0)
		{
			Out();
			return;
		}

		MakeUnlockTierSlot();
	}
	
	protected override void OnOut()
	{
		foreach(var slot in m_listSlots)
		{
			DestroyImmediate(slot.gameObject);
		}
		
		m_listSlots.Clear();
	}

	public void SetData (int id, List<CollectEquipmentInfo> infos)
	{
		m_info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
		m_listUnlockInfo = infos;
	}

	private void MakeUnlockTierSlot ()
	{
		// DestroyImmediate removes old slots at once rather than at frame end, so Reposition sees
		// only the new children.
		foreach(var slot in m_listSlots)
		{
			DestroyImmediate(slot.gameObject);
		}

		m_listSlots.Clear();
		
		List<CollectEquipmentInfo> listInfo = EquipmentInfoManager.Instance.GetUnlockCollectEquipment(m_info.id);

		foreach(CollectEquipmentInfo info in listInfo)
		{
			MakeSlot(info.id);
		}

		// The alphabetic sort orders slots by the zero-padded names that each slot takes from its
		// viewId.
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
		
		dragPanel.ResetPosition();
	}

	private void MakeSlot (int id)
	{
		CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(id);
        // Items without a shop product get no slot.
        if(info == null)
            return;

		GameObject slotPrefab = Instantiate(originalObject) as GameObject;
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slotPrefab.transform);
		
		PanelPopupTierUnLockSlot unlockSlot = slotPrefab.GetComponent<PanelPopupTierUnLockSlot>();
		unlockSlot.Play(id);
		
		m_listSlots.Add(unlockSlot);
		
		slotPrefab.SetActive(true);
	}

	private void OnClickFunction (GameObject go)
	{
		if( go == btnOK )
		{
			Out();
		}
	}
}
