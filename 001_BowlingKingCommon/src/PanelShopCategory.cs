/*
 * Rebuilds the cash shop product slots for one product type each time the popup opens, destroying
 * the old slots first. It marks a slot as on sale when the server time falls inside the event
 * window and the product's id is in that type's event set. Slots go into the table if one is set,
 * otherwise into the grid, and are sorted by their zero-padded viewID names.
 */
using System.Collections.Generic;

using UnityEngine;

public class PanelShopCategory : UIPopupPanel
{
	public CommonDefine.ProductType productType;
	public PanelShopProductFreeSlot panelShopProductFreeSlot;
	public GameObject originalObject;
	public UITable uiTable;
	public UIGrid uiGrid;

	List<GameObject> m_listSlots = new List<GameObject>();

	protected override void OnIn(bool isFirstCall)
	{
		if(isFirstCall)
		{
			originalObject.SetActive(false);
		}

		MakeShopSlot();
	}
		
	void MakeShopSlot()
	{
		foreach (var slot in m_listSlots)
		{
			DestroyImmediate(slot);
		}
		m_listSlots.Clear();

		if (panelShopProductFreeSlot != null)
		{
			if (ShardConfigInfo.Instance.CanRecvAdReward)
			{
				panelShopProductFreeSlot.Stop();
			}
			else
			{
				panelShopProductFreeSlot.Stop();
			}
		}
			
		// 기본 타입
		CashShopInfo[] infos = ShopInfoManager.Instance.GetCashShopInfos(productType);

		// 이벤트 시간
		HashSet<int> events = ShopUI.Instance.GetCashShopEventItem(productType);
		CCashShopEventInfo2 eventTime = ShopUI.Instance.GetCashShopEventTime(productType);
		bool bEvent = false;
		if (eventTime != null && events != null)
		{
			// The event is active from its start time inclusive up to its end time exclusive,
			// measured in server time.
			if ((BKNetwork.Instance.ServerTime - eventTime.dtStartTime).TotalSeconds >= 0.0d)
			{
				if ((eventTime.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0.0f)
				{
					bEvent = true;
				}
			}
		}
			
		bool isEvent = false;
		var endTime = System.DateTime.MinValue;
		// 슬롯 업데이트
		foreach (var info in infos)
		{
			// 숨김
			if (!info.isDisplay)	continue;
					
			if (info.productType == CommonDefine.ProductType.Stamina)
			{
				// 하트 패키지는 미보유 하트 보다 많이 구매가능해지므로 50개 미만만
				PackageItemInfo[] packInfo = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);
				// Stamina packages of 50 or more hearts are hidden, except the amount set by the
				// A/B test value.
				if (packInfo.Length > 0 && packInfo[0].amount >= 50L && packInfo[0].amount != ABTestManager.Instance.Getheart_10dallor)
					continue;
			}

			// 슬롯에 이벤트 진행여부 전달
			endTime = System.DateTime.MinValue;
			isEvent = false;
			if (bEvent)
			{
				isEvent = events.Contains(info.id);
				endTime = eventTime.dtEndTime;	
			}
					
			GameObject slot = MakeSlot(info, endTime, isEvent);
			// 셀 리포지션
			if (uiTable != null)
			{
				Utility.SetParentSaveChildLocalTranform(uiTable.transform, slot.transform);
			}
			else if (uiGrid != null)
			{
				Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slot.transform);
			}
			m_listSlots.Add(slot);
		}

		// UI 갱신
		if (uiTable != null)
		{
			uiTable.sorting = UITable.Sorting.Alphabetic;
			uiTable.Reposition();
		}
		if (uiGrid != null)
		{
			uiGrid.sorting = UIGrid.Sorting.Alphabetic;
			uiGrid.Reposition();
		}
	}

	GameObject MakeSlot(CashShopInfo info, System.DateTime EndTime, bool bIsEvent)
	{
		GameObject newObj = Object.Instantiate(originalObject) as GameObject;
		PanelShopProductSlot purchaseSlot = newObj.GetComponent<PanelShopProductSlot>();

		// 셀 즉시 세팅
		purchaseSlot.Play(info, EndTime, bIsEvent);

		newObj.name = string.Format("{0:000}", info.viewID);
		newObj.SetActive(true);
		return newObj;
	}
}
