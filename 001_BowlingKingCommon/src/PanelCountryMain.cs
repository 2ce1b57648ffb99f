/*
 * Runs the country (equipment group) shop panel. On enable it builds a horizontal list of flag
 * slots from the shop's country infos, keeping groups that are owned or marked for display. The
 * list is sorted New first, then Hot, then by view ID, and the view scrolls to a requested group
 * or to the first one. Picking a flag stores the group, fills the ball, pin and lane preview slots
 * from its package items and updates the name, flag, price and buy/select-all buttons. A coroutine
 * polls the equipped IDs and counts every 0.1 seconds, refreshing the affected slot and the group
 * state when they change. The left and right buttons page the list by MOVE_VALUE flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelCountryMain : MonoBehaviourObject
{
    /// <summary>
    /// When 0 or more on enable, the list scrolls to and selects the flag whose group ID equals
    /// this value; otherwise the first flag is used.
    /// </summary>
    public static int _nViewID = -1;

	#region Public Value
	public UIScrollView m_FlagDragPanel;
	public UIGrid m_FlagGrid;
	public GameObject m_BaseFlag;
	public GameObject m_btnLeft;
	public GameObject m_btnRight;
	public GameObject m_btnGroupSelectAll;
	public GameObject m_btnInactive;
	public GameObject m_btnGroupBuy;
	public GameObject m_objPrice;
	public GameObject m_objCash;
	public GameObject m_objChip;
	public GameObject m_objDiamond;
	public UILabel m_labelMoneyPrice;
	public UILabel m_labelName;
	public UITexture m_texFlag;
	public PanelBallSlot m_SlotBall;
	public PanelPinSlot m_SlotPin;
	public PanelLaneSlot m_SlotLane;

	/// <summary>
	/// Number of visible flags counted per page, also the page step used by MoveFlag.
	/// </summary>
	private const int MOVE_VALUE = 5;
	#endregion
	#region Private Value
	/// <summary>
	/// Kept in sorted order; SetSort names each entry by its index so the grid's alphabetic sort
	/// shows the same order.
	/// </summary>
	private List<PanelFlagSlot> m_listCountrySlots = new List<PanelFlagSlot>();
	private UIPanel m_FlagUIPanel = null;
	private EquipGroupShopInfo m_CurrEquipGroupInfo = null;
	#endregion
	#region Function
	private void Awake()
	{
		m_BaseFlag.SetActive(false);

		UIEventListener.Get(m_btnGroupBuy).onClick = OnClickFunction;
		UIEventListener.Get(m_btnGroupSelectAll).onClick = OnClickFunction;
		UIEventListener.Get(m_btnLeft).onClick = OnClickFunction;
		UIEventListener.Get(m_btnRight).onClick = OnClickFunction;

		// Cached panel used by MoveFlag to test which flag textures are visible.
		m_FlagUIPanel = m_FlagDragPanel.GetComponent<UIPanel>();
	}

	/// <summary>
	/// Last-seen equipped ID and owned count per item type; the coroutine compares against these to
	/// detect changes.
	/// </summary>
	int m_lastPinId = 0;
	int m_lastPinCount = 0;

	int m_lastBallId = 0;
	int m_lastBallCount = 0;

	int m_lastLaneId = 0;
	int m_lastLaneCount = 0;

	void OnEnable()
	{
		// Syncing the caches before the coroutine starts keeps its first pass from refreshing
		// slots for values that have not changed.
		int currentId = EquipmentManager.Instance.CurrentBallId;
		int count = EquipmentManager.Instance.BallCount;

		if (currentId != m_lastBallId || m_lastBallCount != count)
		{
			m_lastBallId = currentId;
			m_lastBallCount = count;
		}

		currentId = EquipmentManager.Instance.CurrentPinId;
		count = EquipmentManager.Instance.PinCount;

		if (currentId != m_lastPinId || m_lastPinCount != count)
		{
			m_lastPinId = currentId;
			m_lastPinCount = count;
		}

		currentId = EquipmentManager.Instance.CurrentPinId;
		count = EquipmentManager.Instance.PinCount;

		if (currentId != m_lastLaneId || m_lastLaneCount != count)
		{
			m_lastLaneId = currentId;
			m_lastLaneCount = count;
		}

	    // InitCountry clears the current group, so the OnClickFlag call below is never skipped as
	    // a repeat click on the same group.
	    InitCountry();
		UpdateCountryIcon(true);
        
        if (_nViewID >= 0)
        {
            AutoMoveSlot(_nViewID);
        }
        else
        {
            SetDragePanel(0);
            OnClickFlag(GetCountryFirst());
        }

		StopAllCoroutines();
		StartCoroutine(UpdateCoroutine());
	}

    /// <summary>
    /// 국가의 뷰아이디로 해당 슬롯 위치로 이동시킴
    /// </summary>
    /// <param name="nViewID"></param>
    private void AutoMoveSlot(int nViewID)
    {
        // Linear search by group ID, skipping null slots. If nothing matches, the panel is not
        // scrolled, and GetCountry(-1) falls back to the first flag.
        int count = m_listCountrySlots.Count;
        int targetIdx = -1;
        for (int i = 0; i < count; ++i)
        {
            if (m_listCountrySlots[i] == null || m_listCountrySlots[i].EquipGroupShopInfo == null)
                continue;

            if (m_listCountrySlots[i].EquipGroupShopInfo.ID == nViewID)
            {
                targetIdx = i;
                break;
            }
        }

        if (targetIdx >= 0)
        {
            SetDragePanel(targetIdx);
        }

        OnClickFlag(GetCountry(targetIdx));
    }

	IEnumerator UpdateCoroutine()
	{
		int Id = 0;
		int count = 0;
		// Collects changes from all three checks so UpdateCountryState runs at most once per tick.
		bool isUpdate = false;
				
		while (true)
		{
			Id = EquipmentManager.Instance.CurrentBallId;
			count = EquipmentManager.Instance.BallCount;

			if(Id != m_lastBallId || m_lastBallCount != count)
			{
				isUpdate = true;
				m_lastBallId = Id;
				m_lastBallCount = count;
				m_SlotBall.UpdateState();
			}

			Id = EquipmentManager.Instance.CurrentPinId;
			count = EquipmentManager.Instance.PinCount;
			
			if(Id != m_lastPinId || m_lastPinCount != count)
			{
				isUpdate = true;
				m_lastPinId = Id;
				m_lastPinCount = count;
				m_SlotPin.UpdateState();			
			}
			
			Id = EquipmentManager.Instance.CurrentLaneId;
			count = EquipmentManager.Instance.LaneCount;
			
			if(Id != m_lastLaneId || m_lastLaneCount != count)
			{
				isUpdate = true;
				m_lastLaneId = Id;
				m_lastLaneCount = count;
				m_SlotLane.UpdateState();
			}

			if (isUpdate)
			{
				isUpdate = false;
				UpdateCountryState();
			}

			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// Does nothing until a group is selected. An owned group shows only select-all. Otherwise, if
	/// any preview slot is locked, the inactive button replaces buy; if none is,
	/// IsNotHaveMyEquipmentGroup chooses between buy and inactive. The price is shown for unowned
	/// groups.
	/// </summary>
	private void UpdateCountryState()
	{
		if (m_CurrEquipGroupInfo == null)
		{
			return;
		}

		bool is_my_group = EquipmentManager.Instance.IsMyEquipmentGroup(m_CurrEquipGroupInfo);

		m_btnGroupSelectAll.SetActive(is_my_group == true);

		if (is_my_group == true)
		{
			m_btnGroupBuy.SetActive(false);
			m_btnInactive.SetActive(false);
			m_objPrice.SetActive(false);
		}
		else
		{
			if (m_SlotBall.IsLock == true || m_SlotPin.IsLock == true || m_SlotLane.IsLock == true)
			{
				m_btnInactive.SetActive(true);
				m_btnGroupBuy.SetActive(false);
			}
			else
			{
				bool not_have_my_group = EquipmentManager.Instance.IsNotHaveMyEquipmentGroup(m_CurrEquipGroupInfo);
				m_btnInactive.SetActive(not_have_my_group == false);
				m_btnGroupBuy.SetActive(not_have_my_group == true);
			}

			m_objPrice.SetActive(true);
		}

		m_labelName.text = DesignDataLocalization.Instance.Get(m_CurrEquipGroupInfo.Name);
		// The flag image is loaded from Resources under "Flag/" plus the group's ImageID.
		m_texFlag.mainTexture = Resources.Load("Flag/" + m_CurrEquipGroupInfo.ImageID) as Texture;

		// Exactly one currency icon or the store price label is shown, chosen by CostType.
		m_objCash.SetActive(m_CurrEquipGroupInfo.CostType == CommonDefine.CostType.Cash);
		m_objChip.SetActive(m_CurrEquipGroupInfo.CostType == CommonDefine.CostType.Chip);
		m_objDiamond.SetActive(m_CurrEquipGroupInfo.CostType == CommonDefine.CostType.Diamond);
		m_labelMoneyPrice.gameObject.SetActive(m_CurrEquipGroupInfo.CostType == CommonDefine.CostType.CashPurchase);

		if (m_CurrEquipGroupInfo.CostType == CommonDefine.CostType.CashPurchase)
		{
			// For store purchases the label shows the price from the cash shop entry; when no
			// entry is found, the label keeps its previous text.
			CashShopInfo cash_info = ShopInfoManager.Instance.GetCashShopInfo(m_CurrEquipGroupInfo.CashShopID);
			if (cash_info != null)
			{
				m_labelMoneyPrice.text = ShopInfoManager.Instance.GetStoreCost(cash_info.productId, cash_info.price);
			}
		}
		else
		{
			UILabel costLabel = null;
			switch (m_CurrEquipGroupInfo.CostType)
			{
				case CommonDefine.CostType.Cash:
					// The amount is written into the label found under the chosen currency icon,
					// formatted with the "Number" localization key.
					costLabel = m_objCash.GetComponentInChildren<UILabel>();
					break;

				case CommonDefine.CostType.Chip:
					costLabel = m_objChip.GetComponentInChildren<UILabel>();
					break;

				case CommonDefine.CostType.Diamond:
					costLabel = m_objDiamond.GetComponentInChildren<UILabel>();
					break;
			}

			if (costLabel != null)
			{
				costLabel.text = Localization.Get("Number", m_CurrEquipGroupInfo.CostValue);
			}
		}
	}

	private void SelectFlagSlot(PanelFlagSlot select_flag)
	{
		// Marks the given slot selected and all others unselected; a null argument leaves every
		// flag unchanged.
		if (select_flag == null)
		{
			return;
		}

		for (int i = 0; i < m_listCountrySlots.Count; ++i)
		{
			if (m_listCountrySlots[i] == null)
			{
				continue;
			}

			if (m_listCountrySlots[i] == select_flag)
			{
				m_listCountrySlots[i].SetSelectFlag(true);
			}
			else
			{
				m_listCountrySlots[i].SetSelectFlag(false);
			}
		}
	}

	private PanelFlagSlot GetCountry(int index)
	{
		// An out-of-range index falls back to the first flag, which is null when the list is
		// empty.
		if (index >= 0 && index < m_listCountrySlots.Count)
		{
			return m_listCountrySlots[index];
		}

		return GetCountryFirst();
	}

	private PanelFlagSlot GetCountryFirst()
	{
		return (m_listCountrySlots.Count > 0) ? m_listCountrySlots[0] : null;
	}

	private void SetDragePanel(int count)
	{
		// Scrolls so the slot at index count sits at the left edge: target x is -count ×
		// cellWidth, z is kept. Example: cellWidth 100, index 3, current x -50 gives target -300,
		// so it moves by -250. RestrictWithinBounds then clamps to the content.
		if (m_FlagDragPanel == null)
		{
			return;
		}

		m_FlagDragPanel.DisableSpring();
		m_FlagDragPanel.MoveRelative(new Vector3(count * -m_FlagGrid.cellWidth, 0, m_FlagDragPanel.transform.localPosition.z) - m_FlagDragPanel.transform.localPosition);
		m_FlagDragPanel.RestrictWithinBounds(true);
	}

	private void UpdateCountryIcon(bool isCreate)
	{
		// With isCreate true the slots are destroyed and rebuilt; otherwise only the grid is
		// repositioned.
		if (isCreate == true)
		{
			ClearSlot();

			GameObject obj = null;
			List<EquipGroupShopInfo> infos = ShopInfoManager.Instance.GetCountryInfos();

			for (int i = 0; i < infos.Count; ++i)
			{
                if (infos[i] == null)
                    continue;
                
                // A group is skipped only when it is neither owned nor flagged for display.
                if(EquipmentManager.Instance.IsMyEquipmentGroup(infos[i]) == false
                   && infos[i].IsDisplay == false)
                    continue;

	            obj = MakeSlot(infos[i]);
				Utility.SetParentSaveChildLocalTranform(m_FlagGrid.transform, obj.transform);
			}

			SetSort();
		}

	    // Alphabetic grid sorting relies on the zero-padded names assigned by SetSort.
	    m_FlagGrid.sorting = UIGrid.Sorting.Alphabetic;
		m_FlagGrid.Reposition();
	}

	private void ClearSlot()
	{
		for (int i = 0; i < m_listCountrySlots.Count; ++i)
		{
			if (m_listCountrySlots[i] == null)
			{
				continue;
			}

			// Immediate destruction removes the old flags from the grid before the rebuild and
			// Reposition in the same frame.
			GameObject.DestroyImmediate(m_listCountrySlots[i].gameObject);
			m_listCountrySlots[i] = null;
		}

		m_listCountrySlots.Clear();
	}

	void SetSort()
	{
		m_listCountrySlots.Sort(new System.Comparison<PanelFlagSlot>(SortList));

		for (int i = 0; i < m_listCountrySlots.Count; ++i)
		{
			if (m_listCountrySlots[i] == null)
			{
				continue;
			}

			// Names the slots "000", "001" and so on, so index 7 becomes "007".
			m_listCountrySlots[i].name = string.Format("{0:000}", i);
		}
	}

	// ```small > ```large
	int SortList(PanelFlagSlot a, PanelFlagSlot b)
	{
		// Slots with the New badge come first, then Hot, then ascending ViewID. Example: a Hot
		// group with ViewID 5 against an unbadged group with ViewID 1 returns -1, so the Hot group
		// comes first.
		EquipGroupShopInfo aa = a.EquipGroupShopInfo;
		EquipGroupShopInfo bb = b.EquipGroupShopInfo;

		if (aa.Badge == CommonDefine.BadgeType.New && bb.Badge != CommonDefine.BadgeType.New)
		{
			return -1;
		}
		else if (aa.Badge != CommonDefine.BadgeType.New && bb.Badge == CommonDefine.BadgeType.New)
		{
			return 1;
		}
		else if (aa.Badge == CommonDefine.BadgeType.Hot && bb.Badge != CommonDefine.BadgeType.Hot)
		{
			return -1;
		}
		else if (aa.Badge != CommonDefine.BadgeType.Hot && bb.Badge == CommonDefine.BadgeType.Hot)
		{
			return 1;
		}
		else
		{
			if (aa.ViewID == bb.ViewID) return 0;
			return (aa.ViewID > bb.ViewID) ? 1 : -1;
		}
	}

	private GameObject MakeSlot(EquipGroupShopInfo info)
	{
		// Clones the hidden template flag and registers OnClickFlag as its click callback.
		GameObject obj = Instantiate(m_BaseFlag) as GameObject;
		obj.SetActive(true);
		PanelFlagSlot slot = obj.GetComponent<PanelFlagSlot>();
		slot.PlayCountry(info, OnClickFlag);

		m_listCountrySlots.Add(slot);

		return obj;
	}

	void OnClickFlag(PanelFlagSlot flag_slot)
	{
		if (flag_slot == null)
		{
			return;
		}

		// Clicking the group already shown is ignored.
		if (m_CurrEquipGroupInfo != null && m_CurrEquipGroupInfo.ID == flag_slot.EquipGroupShopInfo.ID)
		{
			return;
		}

		m_CurrEquipGroupInfo = flag_slot.EquipGroupShopInfo;

		SelectFlagSlot(flag_slot);
		UpdateSlotState();
		UpdateCountryState();
	}

	private void UpdateSlotState()
	{
		InitCountryInfo();

		PinShopProductInfo infoPin = null;
		LaneShopProductInfo infoLane = null;
        BallShopProductInfo infoBall = null;

		if (m_CurrEquipGroupInfo != null)
		{
			// If a package holds several items of one type, the last one wins; interior items are
			// not previewed here.
			PackageItemInfo[] items = ShopInfoManager.Instance.GetPackageItemInfos(m_CurrEquipGroupInfo.PackageItemID);

			if (items != null)
			{
				for (int i = 0; i < items.Length; ++i)
				{
					if (items[i] == null)
					{
						continue;
					}

					switch (items[i].packageItemType)
					{
						case CommonDefine.PackageItemType.Ball:
							infoBall = ShopInfoManager.Instance.GetBallProductInfo(items[i].itemId);
							break;

						case CommonDefine.PackageItemType.Pin:
							infoPin = (PinShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(items[i].itemId);
							break;

						case CommonDefine.PackageItemType.Lane:
							infoLane = (LaneShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(items[i].itemId);
							break;
					}
				}
			}
		}

		if (infoBall != null)
		{
            m_SlotBall.Play(infoBall, CommonDefine.EquipSubType.Standard);
		}

		if (infoPin != null)
		{
		    m_SlotPin.Play(infoPin, CommonDefine.EquipSubType.Standard);
		}

		if (infoLane != null)
		{
		    m_SlotLane.Play(infoLane, CommonDefine.EquipSubType.Standard);
		}

		// Each preview slot is hidden when the group contains no item of that type.
		m_SlotBall.SetActive(infoBall != null);
		m_SlotPin.SetActive(infoPin != null);
		m_SlotLane.SetActive(infoLane != null);
	}

	private void InitCountry()
	{
		m_CurrEquipGroupInfo = null;
		InitCountryInfo();
		ShopUI.Instance.ShowTopBarFromType("CashChip");
	}

	/// <summary>
	/// Aligns all three caches with the current equipment without triggering any refresh.
	/// </summary>
	private void InitCountryInfo()
	{
		int currentId = EquipmentManager.Instance.CurrentBallId;
		int count = EquipmentManager.Instance.BallCount;

		if (currentId != m_lastBallId || m_lastBallCount != count)
		{
			m_lastBallId = currentId;
			m_lastBallCount = count;
		}

		currentId = EquipmentManager.Instance.CurrentPinId;
		count = EquipmentManager.Instance.PinCount;

		if (currentId != m_lastPinId || m_lastPinCount != count)
		{
			m_lastPinId = currentId;
			m_lastPinCount = count;
		}

		currentId = EquipmentManager.Instance.CurrentLaneId;
		count = EquipmentManager.Instance.LaneCount;

		if (currentId != m_lastLaneId || m_lastLaneCount != count)
		{
			m_lastLaneId = currentId;
			m_lastLaneCount = count;
		}
	}

    private void OnClickFunction(GameObject go)
    {
		if (m_btnGroupSelectAll == go)
		{
			ChangeEquip();
		}
		else if (m_btnGroupBuy == go)
		{
			// Store-priced groups go through ShopManager's purchase flow; other currencies open
			// the purchasing popup and send a buy request with the group ID.
			if (m_CurrEquipGroupInfo != null)
			{
				if (m_CurrEquipGroupInfo.CostType == CommonDefine.CostType.CashPurchase)
				{
					ShopManager.Instance.Purchase(m_CurrEquipGroupInfo.CashShopID);
				}
				else
				{
					ShopUI.Instance.OpenPurchasingPopup(false);
					BKNetwork.Instance.BuyEquipGroupReq(m_CurrEquipGroupInfo.ID);
				}
			}
		}
		else if (m_btnLeft == go)
		{
			MoveFlag(false);
		}
		else if ((m_btnRight= go) == true)
		{
			MoveFlag(true);
		}
    }

	/// <summary>
	/// Sends a change request only when at least one package item differs from what is currently
	/// equipped, and stops scanning at the first difference.
	/// </summary>
	private void ChangeEquip()
	{
		if (m_CurrEquipGroupInfo != null)
		{
			PackageItemInfo[] items = ShopInfoManager.Instance.GetPackageItemInfos(m_CurrEquipGroupInfo.PackageItemID);

			if (items != null)
			{
				bool is_change = false;

				for (int i = 0; i < items.Length; ++i)
				{
					if (items[i] == null)
					{
						continue;
					}

					switch (items[i].packageItemType)
					{
						case CommonDefine.PackageItemType.Ball:
							if (items[i].itemId != EquipmentManager.Instance.CurrentBallId)
							{
								is_change = true;
							}
							break;

						case CommonDefine.PackageItemType.Pin:
							if (items[i].itemId != EquipmentManager.Instance.CurrentPinId)
							{
								is_change = true;
							}
							break;

						case CommonDefine.PackageItemType.Lane:
							if (items[i].itemId != EquipmentManager.Instance.CurrentLaneId)
							{
								is_change = true;
							}
							break;

						case CommonDefine.PackageItemType.Interior:
							if (items[i].itemId != EquipmentManager.Instance.CurrentInteriorID)
							{
								is_change = true;
							}
							break;
					}

					if (is_change)
					{
						break;
					}
				}

				if (is_change == true)
				{
					BKNetwork.Instance.ChangeEquipGroupReq(m_CurrEquipGroupInfo.PackageItemID);
				}
			}
		}
	}

	/// <summary>
	/// Right: scans from the start, counting visible flags, and stops one slot past the
	/// MOVE_VALUE-th visible flag, then scrolls so that slot leads, clamped to Count - MOVE_VALUE.
	/// Example: with 20 slots and slots 2–6 visible, the scan stops at 7. Left: scans from the end
	/// and stops one before the earliest of the last five visible flags, then steps back MOVE_VALUE
	/// - 1. Example: with slots 7–11 visible, the scan stops at 6, giving 2. Nothing moves when
	/// fewer than MOVE_VALUE flags are visible.
	/// </summary>
	private void MoveFlag(bool isRight)
	{
		if (m_FlagUIPanel == null)
		{
			return;
		}
		
		if (isRight == true)
		{
			int count = 0;
			int index = 0;

			for (index = 0; index < m_listCountrySlots.Count; ++index)
			{
				if (m_listCountrySlots[index] == null)
				{
					continue;
				}

				if (count >= MOVE_VALUE)
				{
					break;
				}

				if (m_FlagUIPanel.IsVisible(m_listCountrySlots[index].m_texFlag) == true)
				{
					++count;
				}
			}

			if (count >= MOVE_VALUE)
			{
				// Example: with 10 slots the leading index is capped at 5, so the last page still
				// shows five flags.
				if (index > m_listCountrySlots.Count - MOVE_VALUE)
				{
					index = m_listCountrySlots.Count - MOVE_VALUE;
				}

				SetDragePanel(index);
			}
		}
		else
		{
			int count = 0;
			int index = 0;

			for (index = m_listCountrySlots.Count-1; index >= 0; --index)
			{
				if (m_listCountrySlots[index] == null)
				{
					continue;
				}

				if (count >= MOVE_VALUE)
				{
					break;
				}
				
				if (m_FlagUIPanel.IsVisible(m_listCountrySlots[index].m_texFlag) == true)
				{
					++count;
				}
			}

			if (count >= MOVE_VALUE)
			{
				// Clamps to 0 when the page would start before the first flag.
				if (index - MOVE_VALUE + 1 < 0)
				{
					index = 0;
				}
				else
				{
					index = index - MOVE_VALUE + 1;
				}

				SetDragePanel(index);
			}
		}
	}

    #endregion
}
