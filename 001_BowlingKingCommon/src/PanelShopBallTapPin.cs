/*
 * Shows the shop's pin list as one slot per pin product and keeps the slots in step with the
 * player's equipment. OnEnable rebuilds every slot when the language, the current pin id or the
 * owned pin count differs from the stored values. Update refreshes the slots every frame and then
 * stores those values, so OnEnable only sees changes made while the panel was disabled.
 * SetAutoMoveSlot scrolls to a slot by its view id, measured from a start position that all
 * instances share.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelShopBallTapPin : MonoBehaviourObject
{
	public GameObject originalObject;
	public UIGrid uiGrid;
	public UIWrapContent uiWrapContent;

	int m_lastPinId;
	int m_lastPinCount;
	string	m_lastLangage = string.Empty;
	List<PanelShopPinSlot>	m_listPinSlots	= new List<PanelShopPinSlot>();


	void Start()
	{
		// The template stays inactive; MakeSlot clones it and activates only the copies.
		originalObject.SetActive(false);

		m_lastPinId = EquipmentManager.Instance.CurrentPinId;
		m_lastPinCount = EquipmentManager.Instance.PinCount;
	}

	void OnEnable()
	{
		int pinId = EquipmentManager.Instance.CurrentPinId;
		int pinCount = EquipmentManager.Instance.PinCount;

		// 핀 레벨이 업데이트 되었거나 / 핀을 맨 처음 구입한 경우
		if (m_lastLangage != Localization.language 
		    || pinId != m_lastPinId 
		    || m_lastPinCount != pinCount)
		{
			// 일단 지우고
			ClearSlots();

			// 다시 만들고
			MakeShopPinSlot();

			// 값에 넣어주고
			m_lastLangage = Localization.language;
			m_lastPinId = pinId;
			m_lastPinCount = pinCount;
		}

		Vector3 currentPos = _transform.localPosition;
		// m_pos is static, so only the first enable of any instance records the start position
		// used by OnAutoMoveSlot.
		if (!m_IsposInit)
		{
			m_pos = currentPos;
			m_IsposInit = true;
		}
	}

	IEnumerator OnAutoMoveSlot(int nViewID)
	{
		yield return new WaitForSeconds(0.5f);						// 문제 발생으로, 0.5초 뒤에 이동할 수 있도록

		int nSize = m_listPinSlots.Count;
		// Sorting in place also reorders m_listPinSlots, so the found index matches the grid
		// order.
		m_listPinSlots.Sort(SortList);								// ViewID 기준으로 정렬
		int nCount = -1;											// 몇번 째 Index에 있는지

		for (int nIndex = 0; nIndex < nSize; nIndex += 1)			
		{
			if (m_listPinSlots[nIndex].ViewID == nViewID)
			{
				nCount = nIndex;
				break;
			}
		}

		if (0 <= nCount)
		{
			// Target offset is index times cell height plus the start y, e.g. index 3, cellHeight
			// 100 and m_pos.y 20 give 320. If the view id is not found, no scroll happens.
			UIUtility.ScrollViewMoveRelative(gameObject, new Vector3(0, nCount * uiGrid.cellHeight + m_pos.y), true);
		}
	}		

	int SortList(PanelShopPinSlot a, PanelShopPinSlot b)
	{
		// Orders slots by ascending ViewID; it never returns 0, so equal ids also return 1.
		if(a.ViewID >= b.ViewID)
		{
			return 1;
		}
		else
		{
			return -1;
		}
	}

	public void SetAutoMoveSlot(int nViewID)
	{
		StartCoroutine(OnAutoMoveSlot(nViewID));
	}

	void Update()
	{
		int pinId = EquipmentManager.Instance.CurrentPinId;
		int pinCount = EquipmentManager.Instance.PinCount;

		// 핀 레벨이 업데이트 되었거나 / 핀을 맨 처음 구입한 경우
		if (pinId != m_lastPinId || m_lastPinCount != pinCount)
		{
			// When the equipped pin or the pin count changed, each slot recomputes its own state
			// instead of being tweened.
			foreach (PanelShopPinSlot slot in m_listPinSlots)
			{
				slot.UpdateState();
			}	
		}
		else
		{
			foreach (PanelShopPinSlot slot in m_listPinSlots)
			{
				PinInfo pinInfo = slot.PinInfo;
				if (pinInfo == null)
					continue;

				// 보유중인 핀은 업데이트 정보를 구함
				CollectEquipmentInfo ceInfo = EquipmentManager.Instance.GetCollectEquipmentInfo(pinInfo.id);
				if (ceInfo == null)
					continue;

				PinInfo currentPinInfo = ceInfo as PinInfo;

				// 레벨이 변경된 경우에만 업데이트
				if (slot.IsNeedUpdate(currentPinInfo))
				{
					// 트윈으로 업데이트
					slot.Play(currentPinInfo);
				}
			}
		}
		
		m_lastPinId = pinId;
		m_lastPinCount = pinCount;
	}

	void ClearSlots()
	{
		foreach (var slot in m_listPinSlots)
		{
			DestroyImmediate(slot.gameObject);
		}
		m_listPinSlots.Clear();
	}

	void MakeShopPinSlot()
	{
		ClearSlots();

		CollectEquipmentShopProductInfo[] shopInfos = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);

		foreach (PinShopProductInfo shopInfo in shopInfos)
		{
			// A pin whose displayTypeB is not 1 is listed only if the player owns it.
			if (shopInfo.displayTypeB != 1)
			{
				if (!EquipmentManager.Instance.IsMyPin(shopInfo.id))
					continue;
			}
				
			// NOTE : ABTest 구입여부로 리스트 숨기기
			if (!ABTestManager.Instance.IsPurchase)
			{
				// In this A/B group, unowned pins bought with a cash purchase in any of the three
				// cost types are hidden.
				if ((shopInfo.buyCostType == CommonDefine.CostType.CashPurchase 
				    || shopInfo.buySaleCostType == CommonDefine.CostType.CashPurchase 
				    || shopInfo.directBuyCostType == CommonDefine.CostType.CashPurchase)
				    && !EquipmentManager.Instance.IsMyPin(shopInfo.id))
					continue;
			}

			// 행 추가
			GameObject gameObj = MakeSlot(shopInfo);
			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, gameObj.transform);
		}
			
		// UI 갱신
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();

		if (uiWrapContent == null)
			uiWrapContent = uiGrid.transform.GetComponent<UIWrapContent>();
		else
			uiWrapContent.SortAlphabetically();
	}
		
	GameObject MakeSlot(PinShopProductInfo info)
	{
		GameObject newObj = Object.Instantiate(originalObject) as GameObject;
		PanelShopPinSlot pinSlot = newObj.GetComponent<PanelShopPinSlot>();

		// 셀 즉시 세팅
		pinSlot.Play(info);
		m_listPinSlots.Add(pinSlot);

		newObj.name = string.Format("{0:000}", info.viewId);
		newObj.SetActive(true);

		return newObj;
	}

	static Vector3 m_pos  = Vector3.zero;
	static bool m_IsposInit = false;
}
