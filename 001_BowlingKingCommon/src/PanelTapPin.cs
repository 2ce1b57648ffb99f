/*
 * Fills an NGUI scroll grid with pin slots for one equipment tab chosen by m_eType, and keeps them
 * in step with CurrentPinId and PinCount. OnEnable rebuilds the slots when either value changed
 * since last seen, else scrolls back to the first row, and refreshes slot states after a language
 * change. Update watches the same values each frame: outside the shop a change closes the parent
 * popup, and in the shop it refreshes slots in place. Slots are sorted by SortList and renamed
 * with padded indices so the alphabetic grid sort matches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelTapPin : MonoBehaviourObject {
	public CommonDefine.EquipSubType	m_eType;
	public GameObject	m_baseObject = null;
	public UIGrid m_uiGrid = null;
	
	/// <summary>
	/// Still 0 on the first OnEnable, since Unity calls OnEnable before Start, so a nonzero pin id
	/// or count builds the slots then.
	/// </summary>
	int m_lastPinId = 0;
	int m_lastPinCount = 0;
	
	/// <summary>
	/// Language the slot states were last refreshed for.
	/// </summary>
	string m_lastLangage = string.Empty;
	
	UIScrollView m_UIDraggablePanel = null;
	
	List<PanelPinSlot> m_listPinSlots = new List<PanelPinSlot>();
	
	void Start() {
		m_UIDraggablePanel = GetComponent<UIScrollView>();
		// The template stays hidden; each slot is an activated clone of it.
		m_baseObject.SetActive(false);
		
		m_lastPinId = EquipmentManager.Instance.CurrentPinId;
		m_lastPinCount = EquipmentManager.Instance.PinCount;
	}
	
	void OnEnable()
	{
		int nPinId = EquipmentManager.Instance.CurrentPinId;
		int nPinCount = EquipmentManager.Instance.PinCount;
		if(nPinId != m_lastPinId || m_lastPinCount != nPinCount)//장비가 변경이 되면
		{
			ClearSlots();
			MakeShopPinSlot();
			m_lastPinId = nPinId;
			m_lastPinCount = nPinCount;
		}
		else
		{
			// Moves the panel back to row 0, the top of the list.
			SetDragePanel(0);
		}
		//languageManager
		if(m_lastLangage != Localization.language)
		{
			m_lastLangage = Localization.language;
			
			int nSize = m_listPinSlots.Count;
			for(int i = 0; i < nSize; ++i)
			{
				if(m_listPinSlots[i] == null)
					continue;
				
				m_listPinSlots[i].UpdateState();
			}
		}
	}
	
	void Update()
	{
		int nPinId = EquipmentManager.Instance.CurrentPinId;
		int nPinCount = EquipmentManager.Instance.PinCount;
		if(nPinId != m_lastPinId || m_lastPinCount != nPinCount)
		{
			// Outside the shop the parent popup closes, and returning here skips storing the new
			// values. The next OnEnable therefore still sees the change and rebuilds.
			if(PanelPinMain._isShop == false) {
				UIPopupPanel uiPopupPanel = gameObject.GetComponentInParent<UIPopupPanel>();
				if(uiPopupPanel != null)
					uiPopupPanel.Out();
				return;
			} else {
				int nSize = m_listPinSlots.Count;
				for(int i = 0; i < nSize; ++i)
				{
					if(m_listPinSlots[i] == null)
						continue;
					
					m_listPinSlots[i].UpdateState();
				}
			}
		}
		// Stored every frame, so each change is handled once.
		m_lastPinId = nPinId;
		m_lastPinCount = nPinCount;
	}
	
	public void SetAutoMoveSlot(int nViewID)
	{
		StartCoroutine(OnAutoMoveSlot(nViewID));
	}
	
	IEnumerator OnAutoMoveSlot(int nViewID)
	{
		// Yielding a float resumes on the next frame, not after half a second.
		yield return 0.5f;
		
		int nSize = m_listPinSlots.Count;
		int nCount = -1;
		for(int i = 0; i < nSize; ++i)
		{
			if(m_listPinSlots[i] == null || m_listPinSlots[i].pinShopProductInfo == null)
				continue;
			
			if(m_listPinSlots[i].pinShopProductInfo.viewId == nViewID)
			{
				// The list index equals the grid row, since SetSort names slots by sorted
				// position.
				nCount = i;
				break;
			}
		}
		
		if(nCount >= 0)
			SetDragePanel(nCount);
	}
	
	void SetDragePanel(int count)
	{
		if(m_UIDraggablePanel == null)
			return;
		// Targets a local position of (0, count × cellHeight, z). For example, count 2 with
		// cellHeight 120 gives y = 240, two rows down. The panel is then clamped inside the scroll
		// bounds.
		m_UIDraggablePanel.MoveRelative(new Vector3(0,(float)count * m_uiGrid.cellHeight, transform.localPosition.z) - transform.localPosition);
		m_UIDraggablePanel.RestrictWithinBounds(true);
	}
	
	/// <summary>
	/// Owned tab: default pin last, then Special, then Premium, then others. Other tabs: New badges
	/// first, then Hot. Remaining ties go by ascending viewId.
	/// </summary>
	int SortList(PanelPinSlot a, PanelPinSlot b) 
	{
		PinShopProductInfo A1 = a.pinShopProductInfo;
		PinShopProductInfo B1 = b.pinShopProductInfo;
		
		if(m_eType == CommonDefine.EquipSubType.Owned) {
			// Checked before tier, so the default pin sorts last whatever its tier.
			if (A1.id == ShardConfigInfo.Instance.DefalutPinID)
				return 1;
			else if(B1.id == ShardConfigInfo.Instance.DefalutPinID)
				return -1;
			if(A1.EquipItemTier == CommonDefine.EquipItemTier.Special && B1.EquipItemTier != CommonDefine.EquipItemTier.Special)
				return -1;
			else if(B1.EquipItemTier == CommonDefine.EquipItemTier.Special && A1.EquipItemTier != CommonDefine.EquipItemTier.Special)
				return 1;
			if(A1.EquipItemTier == CommonDefine.EquipItemTier.Premium && B1.EquipItemTier != CommonDefine.EquipItemTier.Premium)
				return -1;
			else if(B1.EquipItemTier == CommonDefine.EquipItemTier.Premium && A1.EquipItemTier != CommonDefine.EquipItemTier.Premium)
				return 1;
		} else {
			if(A1.Badge == CommonDefine.BadgeType.New && B1.Badge != CommonDefine.BadgeType.New)
				return -1;
			else if(B1.Badge == CommonDefine.BadgeType.New && A1.Badge != CommonDefine.BadgeType.New)
				return 1;
			if(A1.Badge == CommonDefine.BadgeType.Hot && B1.Badge != CommonDefine.BadgeType.Hot)
				return -1;
			else if(B1.Badge == CommonDefine.BadgeType.Hot && A1.Badge != CommonDefine.BadgeType.Hot)
				return 1;
		}
		
		if (a.pinShopProductInfo.viewId >= b.pinShopProductInfo.viewId)
			return 1;
		else
			return -1;
	}
	
	void ClearSlots() 
	{
		int nSize = m_listPinSlots.Count;
		for (int i = 0; i < nSize; i++ ) {
			if(m_listPinSlots[i] == null)
				continue;
			// Immediate destruction keeps the old slots out of the following Reposition.
			DestroyImmediate(m_listPinSlots[i].gameObject);
		}
		m_listPinSlots.Clear();
	}
	
	void MakeShopPinSlot() 
	{
		GameObject obj = null;
		// Tabs other than Owned keep only displayTypeB 1 items. Basic, Premium and Special filter
		// by their tier. Owned keeps pins for which IsMyPin is true, whatever their displayTypeB.
		CollectEquipmentShopProductInfo[] infos =  ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);
		if (infos != null) {
			for (int i = 0; i < infos.Length; i++) {
				if(infos[i].displayTypeB != 1 && m_eType != CommonDefine.EquipSubType.Owned)
					continue;
				
				if(m_eType == CommonDefine.EquipSubType.Basic && infos[i].EquipItemTier != CommonDefine.EquipItemTier.Basic)
					continue;
				 
				if(m_eType == CommonDefine.EquipSubType.Premium && infos[i].EquipItemTier != CommonDefine.EquipItemTier.Premium)
					continue;
				
				if(m_eType == CommonDefine.EquipSubType.Special) {
					if(infos[i].EquipItemTier != CommonDefine.EquipItemTier.Special)
						continue;
					
					if(AccountManager.Instance.IsDeliberate && infos[i].displayTypeB == 2)
						continue;
				} else if(m_eType == CommonDefine.EquipSubType.Owned)  {
					if(EquipmentManager.Instance.IsMyPin(infos[i].id) == false)
						continue;
				}
				
				obj = MakeSlot((PinShopProductInfo)infos[i]);
				if(obj == null)
					continue;
				Utility.SetParentSaveChildLocalTranform(m_uiGrid.transform, obj.transform);
			}
		}
		
		// Renames the slots 000, 001 and so on in sorted order, which the Alphabetic grid sort
		// follows.
		SetSort();
		
		m_uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		m_uiGrid.Reposition();
	}
	
	void SetSort()
	{
		m_listPinSlots.Sort(SortList);
		int nSize = m_listPinSlots.Count;
		for(int i = 0; i < nSize; ++i) {
			if(m_listPinSlots[i] == null)
				continue;
			m_listPinSlots[i].name = string.Format("{0:000}", i);
		}
	}
	
	GameObject MakeSlot(PinShopProductInfo info) 
	{
		if(m_baseObject == null) {
			return null;
		}
		
		GameObject obj = (GameObject)Instantiate(m_baseObject);
		PanelPinSlot slot = obj.GetComponent<PanelPinSlot>();
		slot.Play(info, m_eType);
		m_listPinSlots.Add(slot);
		// Temporary name from viewId; SetSort replaces it with the sorted index.
		obj.name = string.Format("{0:000}", info.viewId);
		obj.SetActive(true);
		
		return obj;
	}
}
