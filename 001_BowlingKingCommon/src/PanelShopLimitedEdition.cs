/*
 * Lists limited-time cash shop deals. Each time the panel opens, it destroys the previous slots
 * and clones a hidden template for each product that can be displayed. Special products are always
 * considered, and DailyNonPUItem products only while NonPUSale is set. Each clone is named by its
 * zero-padded view id, so the grid's alphabetic sort orders slots by view id. Each slot receives
 * this panel so it can later remove itself through DeleteSlot by that name. Closing stops pending
 * web loads and clears the slots.
 */
using System.Collections.Generic;
using UnityEngine;

///////////////////////////////////////////////////////////////////////////////////////////////
/// Play In Light of ABTest. 2017.02.17
public class PanelShopLimitedEdition : UIPopupPanel
{
	public GameObject originalObject = null;
	public UIGrid uiGrid = null;
	public UIAnchor uiAnchor = null;

	private List<GameObject> m_listSlots = new List<GameObject>();

	///////////////////////////////////////////////////////////////////////////////////////////////
	#region UI callbacks

	protected override void OnIn(bool isFirstCall)
	{
		if (isFirstCall)
		{
			// The template stays inactive so only clones appear in the grid.
			originalObject.SetActive(false);
		}

		if (uiAnchor != null)
		{
			if (ShopInfoManager.Instance.IsPurchaseBonusTime)
			{
				// Shifts the panel down 90 pixels while the purchase bonus period is active; the
				// offset goes back to 0 otherwise and on close.
				uiAnchor.pixelOffset = new Vector2(uiAnchor.pixelOffset.x, -90.0f);
			}
			else
			{
				uiAnchor.pixelOffset = new Vector2(uiAnchor.pixelOffset.x, 0.0f);
			}
		}

		// Clearing before rebuilding keeps a reopened panel from holding duplicate slots.
		Clear();
		MakeSlot();
	}

	protected override void OnOut()
	{
		if (uiAnchor != null)
		{
			uiAnchor.pixelOffset = new Vector2(uiAnchor.pixelOffset.x, 0.0f);
		}

		WWWManager.Instance.StopAllLoadWWW(true);

		Clear();
	}

	#endregion

	void Clear()
	{
		foreach (var slot in m_listSlots)
		{
			// DestroyImmediate removes the objects at once, so the old children are gone before
			// the grid repositions the new slots.
			DestroyImmediate(slot);
		}
		m_listSlots.Clear();
	}


	void MakeSlot()
	{
		CashShopInfo[] tempCashShopInfoArr = ShopInfoManager.Instance.GetCashShopInfos(CommonDefine.ProductType.Special);
		for (int ii = 0; ii < tempCashShopInfoArr.Length; ++ii)
		{
			if (tempCashShopInfoArr[ii] == null)
			{
				continue;
			}

			MakeSlot(tempCashShopInfoArr [ii]);
		}

		if (ShopInfoManager.Instance.NonPUSale == true)
		{
			tempCashShopInfoArr = ShopInfoManager.Instance.GetCashShopInfos(CommonDefine.ProductType.DailyNonPUItem);
			for (int ii = 0; ii < tempCashShopInfoArr.Length; ++ii)
			{
				if (tempCashShopInfoArr[ii] == null)
				{
					continue;
				}

				MakeSlot(tempCashShopInfoArr [ii]);
			}
		}

		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
	}


	#region Play In Light of ABTest.
	void MakeSlot(CashShopInfo info)
	{
		// 광고가 표시되지 않는다면 처리 하지 않는다.
		if (info.isDisplay == false)
			return;

		// 한정판매 슬롯인지 체크
		if (ShopInfoManager.Instance.IsInProductRemainTime(info.id) == false)
			return;

		// 한정판매 남은시간이 남았는지 확인
		if (CheckLimitTime(info) == false)
			return;

		// 한국에서 표시할수 없는 딜은 메이킹 하지 않는다.
		if (this.CheckKoreanDeal(info.packageItemID) == false)
			return;

		// 여기까지 왔으면 나타나도 되는것이기 때문에 Make 한다.
		GameObject tmpObject = Instantiate(originalObject) as GameObject;
		// The view id is padded to three digits, e.g. 7 becomes 007, so alphabetic sorting matches
		// numeric order up to 999; DeleteSlot finds slots by this name.
		tmpObject.name = string.Format("{0:000}", info.viewID);
		tmpObject.SetActive(true);
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, tmpObject.transform);
		m_listSlots.Add(tmpObject);

		PanelShopLimitedEditionSlot slot = tmpObject.GetComponent<PanelShopLimitedEditionSlot>();
		slot.Play(info, this);
	}

	public bool CheckKoreanDeal(int package_id)
	{
		// Deals flagged as special products are shown only when the account's IsDeliberate flag is
		// set; every other deal passes.
		bool isKoreanDeal = ShardConfigInfo.Instance.IsKoreanSpecialProduct(package_id.ToString());
		if (isKoreanDeal == true)
		{
			// isKoreanDeal true 인데.. 한국사람이 아니라면 표시해 줄 수 없다.
			if (AccountManager.Instance.IsDeliberate == true)
			{
				return true;
			}
			else
			{
				return false;
			}	
		}

		// 일반 딜 이라면 표시해도 무방하다.
		return true;
	}


	public bool CheckLimitTime(CashShopInfo info)
	{
		System.TimeSpan remainTime;
		// 한정판매인지 아닌지는 밖에서 체크
		if( ShopInfoManager.Instance.TryGetProductRemainTime(info, out remainTime) == true)
		{
			// A product with no remaining-time entry passes; one whose time is zero or negative is
			// dropped.
			if (remainTime.TotalSeconds <= 0)
			{
				return false;
			}
		}
		return true;
	}
	#endregion

	// Flexible하게 바뀜에 대한 처리
	public void DeleteSlot(string slotName)
	{
		GameObject foundObject = null;
		foreach (var item in m_listSlots)
		{
			if (item.name == slotName)
			{
				foundObject = item;
				break;
			}
		}

		// An unknown name does nothing, and only the first slot with that name is removed before
		// the grid is re-sorted.
		if (foundObject != null)
		{
			m_listSlots.Remove(foundObject);
			DestroyImmediate(foundObject);

			uiGrid.sorting = UIGrid.Sorting.Alphabetic;
			uiGrid.Reposition(); //this will update the table and rearange the items if needed
		}
	}
}
