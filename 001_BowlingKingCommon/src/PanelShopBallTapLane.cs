/*
 * Builds and maintains the lane shop list: one slot per lane product that is either listed for
 * everyone and allowed for purchase, or already owned. OnEnable rebuilds only when the language or
 * the equipped lane ID or owned count has changed since the last build. Update refreshes every
 * slot when those values change; otherwise it compares each slot's lane info with
 * EquipmentManager's data and replays the slots that need it. SetAutoMoveSlot scrolls to a lane by
 * ViewID, offset by the static base position recorded on the first enable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelShopBallTapLane : MonoBehaviourObject
{
    public GameObject originalObject = null;
    public UIGrid uiGrid = null;
    public UIWrapContent uiWrapContent = null;

    private int m_lastLaneId = 0;
    private int m_lastLaneCount = 0;
    private string m_lastLangage = string.Empty;

    private List<PanelShopLaneSlot> m_listLaneSlots = new List<PanelShopLaneSlot>();
    /// <summary>
    /// Static, so every instance shares it; only the first OnEnable records it, and each
    /// auto-scroll uses it as the base offset.
    /// </summary>
    private static Vector3 m_pos = Vector3.zero;
    private static bool m_IsposInit = false;

    void Start()
    {
        originalObject.SetActive(false);
        m_lastLaneId = EquipmentManager.Instance.CurrentLaneId;
        m_lastLaneCount = EquipmentManager.Instance.LaneCount;
    }

    void OnEnable()
    {
        int nCurrentLaneId = EquipmentManager.Instance.CurrentLaneId;
        int nCurrentLaneCount = EquipmentManager.Instance.LaneCount;
        if (m_lastLangage != Localization.language ||
            nCurrentLaneId != m_lastLaneId ||
            m_lastLaneCount != nCurrentLaneCount)
        {
            ClearSlots();
            MakeShopLaneSlot();

            m_lastLangage = Localization.language;
            m_lastLaneId = nCurrentLaneId;
            m_lastLaneCount = nCurrentLaneCount;
        }

        // 현재 로컬 위치 저장
        Vector3 vec3 = _transform.localPosition;
        if (false == m_IsposInit)
        {
            m_pos = vec3;
            m_IsposInit = true;
        }
    }

    /// <summary>
    /// 자동으로 슬롯을 잡는 코루틴.
    /// </summary>
    private IEnumerator OnAutoMoveSlot(int nViewID)
    {
        // 자동으로 Sort 시 초기화가 될 수도 있어 시간 약간 지연.
        yield return 0.5f;

        // 리스트 사이즈.
        int nSize = m_listLaneSlots.Count;

        // 정렬.
        m_listLaneSlots.Sort(SortList);

        // 해당 슬롯을 찾기.
        int nCount = -1;
        // The list is sorted by ViewID just before this search, so the index found matches the
        // grid row, which follows the zero-padded viewId names.
        for (int i = 0; i < nSize; ++i)
        {
            if (m_listLaneSlots[i].ViewID == nViewID)
            {
                nCount = i;
                break;
            }
        }

        // Target y is index times cellHeight plus the recorded base y; e.g. index 2, cellHeight
        // 100 and base 30 give 230.
        if (0 <= nCount)
        {
            // 그리드 슬롯 한칸이 cellHeight
            UIUtility.ScrollViewMoveRelative(gameObject, new Vector3(0.0f, (nCount * uiGrid.cellHeight) + m_pos.y, 0.0f), true);
        }
    }

    /// <summary>
    /// 정렬.
    /// </summary>
    private int SortList(PanelShopLaneSlot a, PanelShopLaneSlot b)
    {
        if (a.ViewID >= b.ViewID)
            return 1;
        return -1;
    }

    /// <summary>
    /// 자동으로 슬롯을 잡는 함수.
    /// </summary>
    public void SetAutoMoveSlot(int nViewID)
    {
        StartCoroutine(OnAutoMoveSlot(nViewID));
    }

    void Update()
    {
        int nCurrentLaneId = EquipmentManager.Instance.CurrentLaneId;
        int nCurrentLaneCount = EquipmentManager.Instance.LaneCount;
        // A change in the equipped lane or owned count refreshes the state of every slot.
        if (nCurrentLaneId != m_lastLaneId || m_lastLaneCount != nCurrentLaneCount)
        {
            foreach (PanelShopLaneSlot slot in m_listLaneSlots)
                slot.UpdateState();
        }
        else
        {
            // Otherwise each slot is checked against the data EquipmentManager holds for the same
            // lane id, skipping slots or ids without data, and replayed with that info when
            // IsNeedUpdate asks for it.
            foreach (PanelShopLaneSlot slot in m_listLaneSlots)
            {
                LaneInfo info = slot.LaneInfo;
                if (null == info)
                    continue;

                CollectEquipmentInfo cinfo = EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
                if (null == cinfo)
                    continue;

                LaneInfo laneinfo = (LaneInfo)cinfo;
                if (slot.IsNeedUpdate(laneinfo))
                    slot.Play(laneinfo);
            }
        }

        m_lastLaneId = nCurrentLaneId;
        m_lastLaneCount = nCurrentLaneCount;
    }

    /// <summary>
    /// 슬롯 클리어
    /// </summary>
    private void ClearSlots()
    {
        foreach (PanelShopLaneSlot slot in m_listLaneSlots)
        {
            DestroyImmediate(slot.gameObject);
        }
        m_listLaneSlots.Clear();
    }

    /// <summary>
    /// 레인 슬롯 생성.
    /// </summary>
    private void MakeShopLaneSlot()
    {
        ClearSlots();

        CollectEquipmentShopProductInfo[] arrInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Lane);
        // The foreach casts each collect-equipment product to LaneShopProductInfo.
        foreach (LaneShopProductInfo info in arrInfo)
        {
            // Only display type 1 lists a lane for everyone; any other value needs the lane to be
            // owned.
            if (info.displayTypeB != 1)
            {
                // 돈으로 구매해야하면 슬롯을 보여줌.
                if (!EquipmentManager.Instance.IsMyLane(info.id))
                    continue;
            }

            // While purchases are off, a lane payable in cash at regular, sale or direct price is
            // hidden unless owned.
            if (ABTestManager.Instance.IsPurchase == false)
            {
                if ((info.buyCostType == CommonDefine.CostType.CashPurchase ||
                    info.buySaleCostType == CommonDefine.CostType.CashPurchase ||
                    info.directBuyCostType == CommonDefine.CostType.CashPurchase)
                    && !EquipmentManager.Instance.IsMyLane(info.id))
                {
                    continue;
                }
            }

            GameObject obj = MakeSlot(info);
            Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
        }

        // Slot names are the zero-padded viewId, so alphabetic grid order is ViewID order.
        uiGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiGrid.Reposition();

        // The wrap content is looked up on first use; later builds re-sort it alphabetically.
        if (null == uiWrapContent)
            uiWrapContent = uiGrid.transform.GetComponent<UIWrapContent>();
        else
            uiWrapContent.SortAlphabetically();
    }

    /// <summary>
    /// 레인 슬롯 생성.
    /// </summary>
    private GameObject MakeSlot(LaneShopProductInfo info)
    {
        GameObject objSlot = GameObject.Instantiate(originalObject) as GameObject;
        PanelShopLaneSlot slot = objSlot.GetComponent<PanelShopLaneSlot>();
        slot.Play(info);
        m_listLaneSlots.Add(slot);

        // Name read by the alphabetic grid sort; viewId 12 becomes "012".
        objSlot.name = string.Format("{0:000}", info.viewId);

        objSlot.SetActive(true);

        return objSlot;
    }
}
