/*
 * Builds and maintains a vertical list of ball shop slots, filtered by eType (one item tier, or
 * owned only), by display type and by whether cash purchases are allowed. OnEnable rebuilds the
 * list only when the language or the equipped ball ID or owned count has changed since the last
 * build. Update polls the same two values every frame and only refreshes the existing slots.
 * SetAutoMoveSlot scrolls to a ball by ViewID, offset by the static base position recorded on the
 * first enable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelShopBallTapBall : MonoBehaviourObject
{
    /// <summary>
    /// Chooses which balls this tab lists: Normal, Premium and Special keep that tier, and Owned
    /// keeps only balls the player has.
    /// </summary>
    public CommonDefine.EquipSubType eType = CommonDefine.EquipSubType.Normal;

    public GameObject originalObject = null;
    public UIGrid uiGrid = null;
    public UIWrapContent warpContent = null;

    private int m_lastBallId = 0;
    private int m_lastBallCount = 0;
    private string m_lastLangage = string.Empty;

    private List<PanelShopBallSlot> m_listBallSlots = new List<PanelShopBallSlot>();
    /// <summary>
    /// Static, so every instance of this tab shares it; only the first OnEnable of any instance
    /// records it, and each auto-scroll uses it as the base offset.
    /// </summary>
    private static Vector3 m_pos = Vector3.zero;
    private static bool m_IsposInit = false;

    void Start()
    {
        originalObject.SetActive(false);
        m_lastBallId = EquipmentManager.Instance.CurrentBallId;
        m_lastBallCount = EquipmentManager.Instance.BallCount;
    }

    void OnEnable()
    {
        int nCurrentBallId = EquipmentManager.Instance.CurrentBallId;
        int nCurrentBallCount = EquipmentManager.Instance.BallCount;
        // Rebuild only when something differs, then store the values that caused the rebuild so
        // the next enable can compare against them.
        if (m_lastLangage != Localization.language ||
            nCurrentBallId != m_lastBallId ||
            m_lastBallCount != nCurrentBallCount)
        {
            ClearSlots();
            MakeShopBallSlot();

            m_lastLangage = Localization.language;
            m_lastBallId = nCurrentBallId;
            m_lastBallCount = nCurrentBallCount;
        }

        // 현재 로컬 위치 저장
        Vector3 vec3 = _transform.localPosition;
        if(false == m_IsposInit)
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
        int nSize = m_listBallSlots.Count;

        // 해당 슬롯을 찾기.
        int nCount = -1;
        // Finds the slot's index in m_listBallSlots, which MakeShopBallSlot sorted by ViewID so
        // that the index equals the grid row; -1 means no scroll.
        for (int i = 0; i < nSize; ++i)
        {
            if (m_listBallSlots[i].ViewID == nViewID)
            {
                nCount = i;
                break;
            }
        }

        // Target y is row times cellHeight plus the recorded base y; e.g. row 3, cellHeight 120
        // and base 50 give 410.
        if (0 <= nCount)
        {
            // 그리드 슬롯 한칸이 cellHeight
            UIUtility.ScrollViewMoveRelative(gameObject, new Vector3(0.0f, (nCount * uiGrid.cellHeight) + m_pos.y, 0.0f), true);
        }
    }

    /// <summary>
    /// 자동으로 슬롯을 잡는 함수.
    /// </summary>
    public void SetAutoMoveSlot(int nViewID)
    {
        StartCoroutine(OnAutoMoveSlot(nViewID));
    }

    /// <summary>
    /// 정렬.
    /// </summary>
    private int SortList(PanelShopBallSlot a, PanelShopBallSlot b)
    {
        // Ascending ViewID.
        if (a.ViewID >= b.ViewID)
            return 1;
        return -1;
    }

    /// <summary>
    /// 슬롯을 갱신.
    /// </summary>
    void Update()
    {
        // A change in the equipped ball or owned count refreshes every slot in place; no slots are
        // created or removed here.
        int nCurrentBallId = EquipmentManager.Instance.CurrentBallId;
        int nCurrentBallCount = EquipmentManager.Instance.BallCount;
        if (nCurrentBallId != m_lastBallId || m_lastBallCount != nCurrentBallCount)
        {
            foreach (PanelShopBallSlot slot in m_listBallSlots)
                slot.UpdateState();
        }

        m_lastBallId = nCurrentBallId;
        m_lastBallCount = nCurrentBallCount;
    }

    /// <summary>
    /// 슬롯 클리어
    /// </summary>
    private void ClearSlots()
    {
        foreach (PanelShopBallSlot slot in m_listBallSlots)
        {
            // DestroyImmediate so the old children are already gone when the grid repositions
            // later in the same call.
            DestroyImmediate(slot.gameObject);
        }
        m_listBallSlots.Clear();
    }

    /// <summary>
    /// 볼 슬롯 생성.
    /// </summary>
    private void MakeShopBallSlot()
    {
        ClearSlots();

        BallShopProductInfo[] arrInfo = ShopInfoManager.Instance.GetBallProductInfos();
        foreach (BallShopProductInfo info in arrInfo)
        {
            // Display type 1 or 2 always lists the ball; any other value lists it only if the
            // player already owns it.
            if (info.displayTypeB < 1 || info.displayTypeB > 2)
            {
                // 돈으로 구매해야하면 슬롯을 보여줌.
                if (!EquipmentManager.Instance.IsMyBall(info.ballId))
                    continue;
            }

            // While purchases are off, balls priced in cash, at regular or sale cost, are hidden
            // unless owned.
            if (ABTestManager.Instance.IsPurchase == false)
            {
                if ((info.buyCostType == CommonDefine.CostType.CashPurchase ||
                    info.buySaleCostType == CommonDefine.CostType.CashPurchase)
                    && !EquipmentManager.Instance.IsMyBall(info.ballId))
                {
                    continue;
                }
            }

            // Tier tabs keep only their own tier.
            if ((CommonDefine.EquipSubType.Normal == eType) && (CommonDefine.EquipItemTier.Normal != info.EquipItemTier))
                continue;
            if ((CommonDefine.EquipSubType.Premium == eType) && (CommonDefine.EquipItemTier.Premium != info.EquipItemTier))
                continue;
            if ((CommonDefine.EquipSubType.Special == eType) && (CommonDefine.EquipItemTier.Special != info.EquipItemTier))
                continue;

            // 보유 체크.
            if ((CommonDefine.EquipSubType.Owned == eType) && !(EquipmentManager.Instance.IsMyBall(info.ballId)))
                continue;

            GameObject obj = MakeSlot(info);
            Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
        }

        // Slot names are the zero-padded viewId, so alphabetic order is ViewID order for IDs below
        // 1000.
        uiGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiGrid.Reposition();

        // The wrap content is looked up on first use; later builds re-sort it alphabetically.
        if (null == warpContent)
            warpContent = uiGrid.transform.GetComponent<UIWrapContent>();
        else
            warpContent.SortAlphabetically();

        // 리스트 정렬.
        m_listBallSlots.Sort(SortList);
    }
    /// <summary>
    /// 볼 슬롯 생성.
    /// </summary>
    private GameObject MakeSlot(BallShopProductInfo info)
    {
        GameObject objSlot = GameObject.Instantiate(originalObject) as GameObject;
        PanelShopBallSlot slot = objSlot.GetComponent<PanelShopBallSlot>();
        slot.Play(info);
        m_listBallSlots.Add(slot);

        // Name read by the alphabetic grid sort; viewId 7 becomes "007".
        objSlot.name = string.Format("{0:000}", info.viewId);

        objSlot.SetActive(true);

        return objSlot;
    }
}
