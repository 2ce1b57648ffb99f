/*
 * Fills an NGUI scroll grid with lane slots for one equipment tab, chosen by m_eType, and keeps
 * them current. On enable it rebuilds the slots only when CurrentLaneId or LaneCount differs from
 * the last values seen; otherwise it scrolls back to the first row. A language change refreshes
 * every slot's state. Each frame it watches the same two values: outside the shop a change closes
 * the enclosing popup, and inside the shop it refreshes the slots in place. SortList orders the
 * slots, and SetSort renames them with zero-padded indices so the grid's alphabetic sort keeps
 * that order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelTapLane : MonoBehaviourObject {
	public CommonDefine.EquipSubType	m_eType;
	public GameObject	m_baseObject = null;
	public UIGrid m_uiGrid = null;
	
	/// <summary>
	/// Unity runs OnEnable before Start, so these are still 0 on the first OnEnable; a nonzero lane
	/// id or count then builds the slots.
	/// </summary>
	int m_lastLaneId = 0;
	int m_lastLaneCount = 0;
	
	/// <summary>
	/// Language the slot states were last refreshed for.
	/// </summary>
	string m_lastLangage = string.Empty;
	
	UIScrollView m_UIDraggablePanel = null;
	
	List<PanelLaneSlot> m_listLaneSlots = new List<PanelLaneSlot>();
	
	void Start() {
		m_UIDraggablePanel = GetComponent<UIScrollView>();
		// The template stays hidden; MakeSlot clones it and activates each clone.
		m_baseObject.SetActive(false);
		
		m_lastLaneId = EquipmentManager.Instance.CurrentLaneId;
		m_lastLaneCount = EquipmentManager.Instance.LaneCount;
	}
	
	void OnEnable()
	{
		int nLaneId = EquipmentManager.Instance.CurrentLaneId;
		int nLaneCount = EquipmentManager.Instance.LaneCount;
		if(nLaneId != m_lastLaneId || m_lastLaneCount != nLaneCount)//장비가 변경이 되면
		{
			ClearSlots();
			MakeShopLaneSlot();
			m_lastLaneId = nLaneId;
			m_lastLaneCount = nLaneCount;
		}
		else
		{
			// SetDragePanel(0) moves the panel to row 0, back to the top of the list.
			SetDragePanel(0);
		}
		//languageManager
		if(m_lastLangage != Localization.language)
		{
			m_lastLangage = Localization.language;
			
			int nSize = m_listLaneSlots.Count;
			for(int i = 0; i < nSize; ++i)
			{
				if(m_listLaneSlots[i] == null)
					continue;
				
				m_listLaneSlots[i].UpdateState();
			}
		}
	}
	
	void Update()
	{
		int nLaneId = EquipmentManager.Instance.CurrentLaneId;
		int nLaneCount = EquipmentManager.Instance.LaneCount;
		if(nLaneId != m_lastLaneId || m_lastLaneCount != nLaneCount)
		{
			// Outside the shop the enclosing popup is closed, and the return skips storing the new
			// values. The change is therefore still seen by the next OnEnable, which rebuilds the
			// slots.
			if(PanelLaneMain._isShop == false) {
				UIPopupPanel uiPopupPanel = gameObject.GetComponentInParent<UIPopupPanel>();
				if(uiPopupPanel != null)
					uiPopupPanel.Out();
				return;
			} else {
				int nSize = m_listLaneSlots.Count;
				for(int i = 0; i < nSize; ++i)
				{
					if(m_listLaneSlots[i] == null)
						continue;
					
					m_listLaneSlots[i].UpdateState();
				}
			}
		}
		// Stored every frame, so each change is acted on only once.
		m_lastLaneId = nLaneId;
		m_lastLaneCount = nLaneCount;
	}
	
	public void SetAutoMoveSlot(int nViewID)
	{
		StartCoroutine(OnAutoMoveSlot(nViewID));
	}
	
	IEnumerator OnAutoMoveSlot(int nViewID)
	{
		// Yielding a plain float resumes on the next frame, after which the slot whose viewId
		// matches is looked up.
		yield return 0.5f;
		
		int nSize = m_listLaneSlots.Count;
		int nCount = -1;
		for(int i = 0; i < nSize; ++i)
		{
			if(m_listLaneSlots[i] == null || m_listLaneSlots[i].laneShopProductInfo == null)
				continue;
			
			if(m_listLaneSlots[i].laneShopProductInfo.viewId == nViewID)
			{
				// A list index is also the grid row, because SetSort names each slot by its sorted
				// position.
				nCount = i;
				break;
			}
		}
		
		// With no match, the scroll position is left unchanged.
		if(nCount >= 0)
			SetDragePanel(nCount);
	}
	
	void SetDragePanel(int count)
	{
		if(m_UIDraggablePanel == null)
			return;
		// Moves the panel so its local position becomes (0, count × cellHeight, z). For example,
		// count 3 with cellHeight 100 targets y = 300, three rows down. The panel is then clamped
		// back inside the scroll bounds.
		m_UIDraggablePanel.MoveRelative(new Vector3(0,(float)count * m_uiGrid.cellHeight, transform.localPosition.z) - transform.localPosition);
		m_UIDraggablePanel.RestrictWithinBounds(true);
	}
	
	/// <summary>
	/// Comparison for List.Sort. The Owned tab puts the default lane last, then Special tier, then
	/// Premium, then the rest. Other tabs put New badges first, then Hot. Remaining ties go by
	/// ascending viewId.
	/// </summary>
	int SortList(PanelLaneSlot a, PanelLaneSlot b) 
	{
		LaneShopProductInfo A1 = a.laneShopProductInfo;
		LaneShopProductInfo B1 = b.laneShopProductInfo;
		
		if(m_eType == CommonDefine.EquipSubType.Owned) {
			// The default lane is checked before tier, so it sorts last whatever its tier.
			if (A1.id == ShardConfigInfo.Instance.DefalutLaneID)
				return 1;
			else if(B1.id == ShardConfigInfo.Instance.DefalutLaneID)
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
		
		if (a.laneShopProductInfo.viewId >= b.laneShopProductInfo.viewId)
			return 1;
		else
			return -1;
	}
	
	void ClearSlots() 
	{
		int nSize = m_listLaneSlots.Count;
		for (int i = 0; i < nSize; i++ ) {
			if(m_listLaneSlots[i] == null)
				continue;
			// DestroyImmediate takes the old slots out of the grid at once, so the Reposition
			// after a rebuild lays out only the new slots.
			DestroyImmediate(m_listLaneSlots[i].gameObject);
		}
		m_listLaneSlots.Clear();
	}
	
	void MakeShopLaneSlot() 
	{
		GameObject obj = null;
		// Every tab except Owned keeps only displayTypeB 1 items. Basic, Premium and Special keep
		// only their own tier. Owned keeps every lane for which IsMyLane is true, whatever its
		// displayTypeB.
		CollectEquipmentShopProductInfo[] infos =  ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Lane);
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
					if(EquipmentManager.Instance.IsMyLane(infos[i].id) == false)
						continue;
				}
				
				// MakeSlot adds the slot to m_listLaneSlots and returns null only when no template
				// is set.
				obj = MakeSlot((LaneShopProductInfo)infos[i]);
				if(obj == null)
					continue;
				Utility.SetParentSaveChildLocalTranform(m_uiGrid.transform, obj.transform);
				
			}
		}
		
		// Renames slots 000, 001 and so on in sorted order; the Alphabetic grid sort then lays
		// them out in that order.
		SetSort();
				
		m_uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		m_uiGrid.Reposition();
	}
	
	void SetSort()
	{
		m_listLaneSlots.Sort(SortList);
		int nSize = m_listLaneSlots.Count;
		for(int i = 0; i < nSize; ++i) {
			if(m_listLaneSlots[i] == null)
				continue;
			m_listLaneSlots[i].name = string.Format("{0:000}", i);
		}
	}
	
	GameObject MakeSlot(LaneShopProductInfo info) 
	{
		if(m_baseObject == null) {
			return null;
		}
		
		GameObject obj = (GameObject)Instantiate(m_baseObject);
		PanelLaneSlot slot = obj.GetComponent<PanelLaneSlot>();
		slot.Play(info, m_eType);
		m_listLaneSlots.Add(slot);
		// A provisional name from viewId; SetSort overwrites it with the sorted index.
		obj.name = string.Format("{0:000}", info.viewId);
		obj.SetActive(true);
		
		return obj;
	}
}
