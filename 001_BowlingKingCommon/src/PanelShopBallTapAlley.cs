/*
 * Runs the bowling-alley package page of the shop. It builds a horizontal strip of flag slots, one
 * per equipment group the player owns, ordered New first, then Hot, then by ViewID. The ball, pin,
 * lane and interior of the selected group appear in four slots and a 3D preview. OnEnable rebuilds
 * the strip, selects the group whose ID matches the static _nViewID (or the first slot), and
 * starts a coroutine that polls the equipped IDs and owned counts every 0.1 seconds against the
 * m_last* snapshot, which InitAlleyInfo also refreshes. The arrow buttons page the strip five
 * slots at a time, and the select-all button sends a change-equip-group request through BKNetwork.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 레인 샾
/// </summary>
public class PanelShopBallTapAlley : MonoBehaviourObject
{
    public UIScrollView m_FlagDragPanel = null;
    public UIGrid m_FlagGrid = null;
    /// <summary>
    /// Inactive template that MakeSlot clones for every flag slot, which is why Awake hides it.
    /// </summary>
    public GameObject m_BaseFlag = null;
    public UIScrollView m_AlleyDragPanel = null;

    public ShopImage3D m_ShopImage3D = null;
    public UILabel m_labelName = null;

    public GameObject m_btnGroupSelectAll = null;
    public GameObject m_BadgeNew = null;
    public GameObject m_BadgeHot = null;

    public GameObject m_btnLeft = null;
    public GameObject m_btnRight = null;

    public PanelBowlingAlleySlot m_SlotBall = null;
    public PanelBowlingAlleySlot m_SlotPin = null;
    public PanelBowlingAlleySlot m_SlotLane = null;
    public PanelBowlingAlleySlot m_SlotInterior = null;

    /// <summary>
    /// Page size for the arrow buttons: MoveFlag needs five visible flags before it scrolls, and it
    /// moves the strip by five.
    /// </summary>
    private const int MOVE_VALUE = 5;
    /// <summary>
    /// Static ID of the group to focus when the panel is enabled, shared by every instance; zero or
    /// less means select the first slot instead.
    /// </summary>
    public static int _nViewID = -1;

    /// <summary>
    /// Taken from m_FlagDragPanel in Awake; MoveFlag asks it which flag textures currently lie
    /// inside the visible area.
    /// </summary>
    private UIPanel m_FlagUIPanel = null;
    /// <summary>
    /// Flag slots in display order once SetSort has run; SetDragePanel(i) scrolls the strip so that
    /// slot i sits where slot 0 starts.
    /// </summary>
    private List<PanelFlagSlot> m_listBowlingAlleySlots = new List<PanelFlagSlot>();

    /// <summary>
    /// Group selected in the strip; null until OnClickFlag picks one, and while null the state
    /// refreshes skip the package lookup or return early.
    /// </summary>
    private EquipGroupShopInfo m_CurrEquipGroupInfo = null;

    /// <summary>
    /// Contents of the selected group's package, refilled by UpdateSlotState; any kind the package
    /// does not contain stays null.
    /// </summary>
    private BallInfo m_BallInfo = null;
    private PinInfo m_PinInfo = null;
    private LaneInfo m_LaneInfo = null;
    private InteriorInfo m_InteriorInfo = null;

    /// <summary>
    /// Last seen equipped ID and owned count for each item kind; a difference from EquipmentManager
    /// is what UpdateCoroutine treats as a change.
    /// </summary>
    private int m_lastPinId = 0;
    private int m_lastPinCount = 0;
    private int m_lastBallId = 0;
    private int m_lastBallCount = 0;
    private int m_lastLaneId = 0;
    private int m_lastLaneCount = 0;
    private int m_lastInteriorId = 0;
    private int m_lastInteriorCount = 0;

    private void Awake()
    {
        m_BaseFlag.SetActive(false);

        // All three buttons share one handler, which dispatches on the clicked object.
        UIEventListener.Get(m_btnGroupSelectAll).onClick = OnClickFunction;
        UIEventListener.Get(m_btnLeft).onClick = OnClickFunction;
        UIEventListener.Get(m_btnRight).onClick = OnClickFunction;

        m_FlagUIPanel = m_FlagDragPanel.GetComponent<UIPanel>();     
    }

    private void OnEnable()
    {
        // 현재 정보값 가져오기
        InitBowlingAlley();

        // 슬롯 갱신
        UpdateBowlingAlleyIcon(true);

        // 슬롯 5개만 보여주도록 값 설정
        if (0 < _nViewID)
            AutoMoveSlot(_nViewID);
        else
        {
            // No target group: scroll the strip back to its start and select the first slot; an
            // empty strip selects nothing.
            SetDragePanel(0);
            OnClickFlag(GetBowlingAlleyFirst());
        }

        // 갱신 코루틴 시작
        StopAllCoroutines();
        // StopAllCoroutines runs first so a repeated enable never leaves two polling loops
        // running.
        StartCoroutine(UpdateCoroutine());
    }

    /// <summary>
    /// 사용했던 오브젝트 자원들 내리기
    /// </summary>
    public void DestoryObject()
    {
        // shop로드 에셋들 내리기
        StageLoader.Instance.DestroyShopAsset();

        // 샵 이미지 메모리 내리기
        if (null != m_ShopImage3D)
            m_ShopImage3D.DestroyObject();
    }

    /// <summary>
    /// 볼링장 초기화
    /// </summary>
    private void InitBowlingAlley()
    {
        // Clearing the selection makes the next OnClickFlag treat any slot, even the previously
        // selected one, as a new choice and refresh everything.
        m_CurrEquipGroupInfo = null;
        InitAlleyInfo();
    }
   
    /// <summary>
    /// 드레그 패널의 사이즈를 제한
    /// </summary>
    private void SetDragePanel(int count)
    {
        if (null == m_FlagDragPanel)
            return;

        m_FlagDragPanel.DisableSpring();
        // Moves by the difference between target and current position, so the panel ends at x =
        // -count * cellWidth, y 0, with its z kept; e.g. count 3 with cellWidth 100 targets x
        // -300, which brings the fourth slot to the start.
        m_FlagDragPanel.MoveRelative(new Vector3(count * -m_FlagGrid.cellWidth, 0, m_FlagDragPanel.transform.localPosition.z) - m_FlagDragPanel.transform.localPosition);
        // Clamps the result so that a target near the end cannot scroll past the last slots.
        m_FlagDragPanel.RestrictWithinBounds(true);
    }

    /// <summary>
    /// 자동으로 레인의 위치를 잡음.
    /// </summary>
    private void AutoMoveSlot(int nViewID)
    {
        // Linear search for the slot whose group ID equals nViewID; nCount stays -1 when none
        // matches, and the strip then stays where it is.
        int nSize = m_listBowlingAlleySlots.Count;
        int nCount = -1;
        for (int i = 0; i < nSize; ++i)
        {
            if (null == m_listBowlingAlleySlots[i]
                || null == m_listBowlingAlleySlots[i].EquipGroupShopInfo)
                continue;

            if (m_listBowlingAlleySlots[i].EquipGroupShopInfo.ID == nViewID)
            {
                nCount = i;
                break;
            }
        }

        if (0 <= nCount)
        {
            SetDragePanel(nCount);
        }

        // GetBowlingAlley(-1) falls back to the first slot, so an unknown ID still selects a group
        // when the strip is not empty.
        OnClickFlag(GetBowlingAlley(nCount));
    }

    /// <summary>
    /// 볼링장 선택 슬롯을 초기화 하는 함수
    /// </summary>
    private void initBowlingAlleySlot()
    {
        if (null == m_AlleyDragPanel)
            return;

        m_AlleyDragPanel.DisableSpring();
        // Snaps the alley drag panel back to x 0, y 0 so the item slots of a newly selected group
        // start from the beginning.
        m_AlleyDragPanel.MoveRelative(new Vector3(0, 0, m_AlleyDragPanel.transform.localPosition.z) - m_AlleyDragPanel.transform.localPosition);
        m_AlleyDragPanel.RestrictWithinBounds(true);
    }

    /// <summary>
    /// 볼링장 선택 슬롯 달라. 애니메이션 표시.
    /// </summary>
    private void SelectFlagSlot(PanelFlagSlot select_flag)
    {
        if (select_flag == null)
            return;
        // Exactly one slot gets the selected look when select_flag is in the list; every other
        // slot is cleared.
        for (int i = 0; i < m_listBowlingAlleySlots.Count; ++i)
        {
            if (null == m_listBowlingAlleySlots[i])
                continue;
            if (m_listBowlingAlleySlots[i] == select_flag)
                m_listBowlingAlleySlots[i].SetSelectFlag(true);
            else
                m_listBowlingAlleySlots[i].SetSelectFlag(false);
        }
    }

    /// <summary>
    /// Out-of-range indexes, including the -1 from AutoMoveSlot, return the first slot; an empty
    /// list yields null.
    /// </summary>
    private PanelFlagSlot GetBowlingAlley(int index)
    {
        if (index >= 0 && index < m_listBowlingAlleySlots.Count)
            return m_listBowlingAlleySlots[index];
        return GetBowlingAlleyFirst();
    }

    private PanelFlagSlot GetBowlingAlleyFirst()
    {
        if (m_listBowlingAlleySlots.Count <= 0)
            return null;
        return m_listBowlingAlleySlots[0];
    }

    /// <summary>
    /// 슬롯을 갱신함. 기존 컨테이너를 제거하고 다시 컨테이너에 넣어줌.
    /// </summary>
    private void UpdateBowlingAlleyIcon(bool isCreate)
    {
        // A true isCreate rebuilds the strip from scratch; false only sorts and lays out the
        // children that already exist.
        if (isCreate)
        {
            // 슬롯 초기화
            ClearSlot();
            GameObject objSlot = null;

            // 슬롯 추가.
            List<EquipGroupShopInfo> listEquipGroupShopInfo = ShopInfoManager.Instance.GetBowlingAlleyInfos();
            for (int i = 0; i < listEquipGroupShopInfo.Count; ++i)
            {
                if (null == listEquipGroupShopInfo[i])
                    continue;
                // 보유 여부.
                if (EquipmentManager.Instance.IsMyEquipmentGroup(listEquipGroupShopInfo[i]) == false)
                    continue;
                // Only groups the player owns get here. MakeSlot appends to
                // m_listBowlingAlleySlots, so the list follows ShopInfoManager's order until
                // SetSort reorders it.
                objSlot = MakeSlot(listEquipGroupShopInfo[i]);
                // 부모 수치 저장.
                Utility.SetParentSaveChildLocalTranform(m_FlagGrid.transform, objSlot.transform);
            }

            // 정렬.
            SetSort();
        }

        // Alphabetic sorting orders the grid by child name, and SetSort named each slot by its
        // sorted index, so the screen order matches the list.
        m_FlagGrid.sorting = UIGrid.Sorting.Alphabetic;

        // 테이블 다시 만들기.
        m_FlagGrid.Reposition();

        return;
    }

    /// <summary>
    /// 슬롯 클리어
    /// </summary>
    private void ClearSlot()
    {
        // DestroyImmediate removes the old flags at once, so the Reposition later in the same
        // frame lays out only the new ones.
        int nSize = m_listBowlingAlleySlots.Count;

        for (int i = 0; i < nSize; ++i)
        {
            if (null == m_listBowlingAlleySlots[i])
                continue;

            DestroyImmediate(m_listBowlingAlleySlots[i].gameObject);
            m_listBowlingAlleySlots[i] = null;
        }

        m_listBowlingAlleySlots.Clear();
    }

    /// <summary>
    /// 슬롯 정렬 함수
    /// </summary>
    private void SetSort()
    {
        // Sorts with SortList, then renames each slot with its new index padded to three digits
        // (index 7 becomes "007"), so name order equals list order.
        m_listBowlingAlleySlots.Sort(SortList);

        int nSize = m_listBowlingAlleySlots.Count;

        for (int i = 0; i < nSize; ++i)
        {
            if (null == m_listBowlingAlleySlots[i])
                continue;

            m_listBowlingAlleySlots[i].name = string.Format("{0:000}", i);
        }
    }

    /// <summary>
    /// 슬롯을 생성함.
    /// </summary>
    private GameObject MakeSlot(EquipGroupShopInfo info)
    {
        // The clone must be activated because Awake deactivated the template; PlayBowlingAlley
        // binds the group and registers OnClickFlag as the slot's click callback.
        GameObject obj = GameObject.Instantiate(m_BaseFlag) as GameObject;
        obj.SetActive(true);
        PanelFlagSlot slot = obj.GetComponent<PanelFlagSlot>();
        slot.PlayBowlingAlley(info, OnClickFlag);
        m_listBowlingAlleySlots.Add(slot);
        return obj;
    }

    /// <summary>
    /// 볼링장에 사용할 모델 정보 구하기
    /// </summary>
    private void InitAlleyInfo()
    {
        // 레인에 사용할 모델, 이미지 Info.
        m_BallInfo = null;
        // With all four infos reset, UpdateSlotState starts from nothing, and any kind the package
        // lacks is left null.
        m_PinInfo = null;
        m_LaneInfo = null;
        m_InteriorInfo = null;

        // Stores the currently equipped ID and count of each kind as the baseline, so
        // UpdateCoroutine reacts only to changes made after this call.
        int nBallId = EquipmentManager.Instance.CurrentBallId;
        int nBallCount = EquipmentManager.Instance.BallCount;
        if (nBallId != m_lastBallId || m_lastBallCount != nBallCount)
        {
            m_lastBallId = nBallId;
            m_lastBallCount = nBallCount;
        }

        int nPinId = EquipmentManager.Instance.CurrentPinId;
        int nPinCount = EquipmentManager.Instance.PinCount;
        if (nPinId != m_lastPinId || m_lastPinCount != nPinCount)
        {
            m_lastPinId = nPinId;
            m_lastPinCount = nPinCount;
        }

        int nLaneId = EquipmentManager.Instance.CurrentLaneId;
        int nLaneCount = EquipmentManager.Instance.LaneCount;
        if (nLaneId != m_lastLaneId || m_lastLaneCount != nLaneCount)
        {
            m_lastLaneId = nLaneId;
            m_lastLaneCount = nLaneCount;
        }

        int nInteriorId = EquipmentManager.Instance.CurrentInteriorID;
        int nInteriorCount = EquipmentManager.Instance.InteriorCount;
        if (nInteriorId != m_lastInteriorId || m_lastInteriorCount != nInteriorCount)
        {
            m_lastInteriorId = nInteriorId;
            m_lastInteriorCount = nInteriorCount;
        }
    }

    /// <summary>
    /// 선택한 정보 세팅
    /// </summary>
    private void UpdateSlotState()
    {
        // InitAlleyInfo clears the four infos and refreshes the polling baseline before the
        // package is read.
        InitAlleyInfo();

        if (null != m_CurrEquipGroupInfo)
        {
            // Resolves the selected group's package into one info per kind; if a package lists the
            // same kind twice, the later entry wins.
            PackageItemInfo[] arrInfo = ShopInfoManager.Instance.GetPackageItemInfos(m_CurrEquipGroupInfo.PackageItemID);
            if (null != arrInfo)
            {
                for (int i = 0; i < arrInfo.Length; ++i)
                {
                    if (null == arrInfo[i])
                        continue;

                    switch (arrInfo[i].packageItemType)
                    {
                    case CommonDefine.PackageItemType.Ball:
                        m_BallInfo = EquipmentInfoManager.Instance.GetBallInfo(arrInfo[i].itemId);
                        break;
                    case CommonDefine.PackageItemType.Pin:
                        // Pins and lanes come from the shared collect-equipment lookup and are
                        // cast to their concrete types.
                        m_PinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(arrInfo[i].itemId);
                        break;
                    case CommonDefine.PackageItemType.Lane:
                        m_LaneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(arrInfo[i].itemId);
                        break;
                    case CommonDefine.PackageItemType.Interior:
                        m_InteriorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(arrInfo[i].itemId);
                        break;
                    }
                }
            }
        }

        // 슬롯에 정보 세팅.
        m_SlotBall.UpdateState(m_BallInfo);
        // Every slot and the 3D preview are updated, including those whose info is null.
        m_SlotPin.UpdateState(m_PinInfo);
        m_SlotLane.UpdateState(m_LaneInfo);
        m_SlotInterior.UpdateState(m_InteriorInfo);

        // 이미지 3D에 텍스처 세팅.
        m_ShopImage3D.Set3DTexture(m_BallInfo, m_PinInfo, m_LaneInfo, m_InteriorInfo);
    }

    /// <summary>
    /// 볼링장 슬롯 갱신
    /// </summary>
    private void UpdateAlleyState()
    {
        if (null == m_CurrEquipGroupInfo)
            return;

        // The select-all button shows only while the player owns the selected group.
        bool isSelect = EquipmentManager.Instance.IsMyEquipmentGroup(m_CurrEquipGroupInfo);
        m_btnGroupSelectAll.SetActive(isSelect);
 
        // At most one badge is shown, matching the group's Badge value.
        m_BadgeNew.SetActive(m_CurrEquipGroupInfo.Badge == CommonDefine.BadgeType.New ? true : false);
        m_BadgeHot.SetActive(m_CurrEquipGroupInfo.Badge == CommonDefine.BadgeType.Hot ? true : false);

        m_labelName.text = DesignDataLocalization.Instance.Get(m_CurrEquipGroupInfo.Name);
    }

    /// <summary>
    /// 슬롯을 갱신할 코루틴
    /// </summary>
    private IEnumerator UpdateCoroutine()
    {
        // Each pass, a kind whose ID or count differs from the snapshot gets its slot refreshed
        // with the info already resolved for the selected package, and the snapshot is updated.
        int Id = 0;
        int count = 0;
        bool isUpdate = false;

        while (true)
        {
            Id = EquipmentManager.Instance.CurrentBallId;
            count = EquipmentManager.Instance.BallCount;
            if (Id != m_lastBallId || m_lastBallCount != count)
            {
                isUpdate = true;
                m_lastBallId = Id;
                m_lastBallCount = count;
                m_SlotBall.UpdateState(m_BallInfo);
            }

            Id = EquipmentManager.Instance.CurrentPinId;
            count = EquipmentManager.Instance.PinCount;
            if (Id != m_lastPinId || m_lastPinCount != count)
            {
                isUpdate = true;
                m_lastPinId = Id;
                m_lastPinCount = count;
                m_SlotPin.UpdateState(m_PinInfo);
            }

            Id = EquipmentManager.Instance.CurrentLaneId;
            count = EquipmentManager.Instance.LaneCount;
            if (Id != m_lastLaneId || m_lastLaneCount != count)
            {
                isUpdate = true;
                m_lastLaneId = Id;
                m_lastLaneCount = count;
                m_SlotLane.UpdateState(m_LaneInfo);
            }

            Id = EquipmentManager.Instance.CurrentInteriorID;
            count = EquipmentManager.Instance.InteriorCount;
            if (Id != m_lastInteriorId || m_lastInteriorCount != count)
            {
                isUpdate = true;
                m_lastInteriorId = Id;
                m_lastInteriorCount = count;
                m_SlotInterior.UpdateState(m_InteriorInfo);
            }

            // Any change found in this pass refreshes the name, button and badges once, not once
            // per kind.
            if (isUpdate)
            {
                isUpdate = false;
                UpdateAlleyState();
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// 람다식 정렬
    /// </summary>
    private int SortList(PanelFlagSlot a, PanelFlagSlot b)
    {
        // Orders New groups first, then Hot, then the rest by ascending ViewID; e.g. a New group
        // with ViewID 9 comes before an unbadged group with ViewID 1.
        EquipGroupShopInfo info = a.EquipGroupShopInfo;
        EquipGroupShopInfo info2 = b.EquipGroupShopInfo;

        if (info.Badge == CommonDefine.BadgeType.New && info2.Badge != CommonDefine.BadgeType.New)
            return -1;
        if (info2.Badge == CommonDefine.BadgeType.New && info.Badge != CommonDefine.BadgeType.New)
            return 1;

        if (info.Badge == CommonDefine.BadgeType.Hot && info2.Badge != CommonDefine.BadgeType.Hot)
            return -1;
        if (info2.Badge == CommonDefine.BadgeType.Hot && info.Badge != CommonDefine.BadgeType.Hot)
            return 1;

        // Reached only when both groups share the same badge tier, so the lower ViewID comes
        // first.
        if (info.ViewID >= info2.ViewID)
            return 1;
        return -1;
    }

    /// <summary>
    /// 볼링장 플래그슬롯 선택시, 스코어 카드와 이름을 갱신.
    /// </summary>
    private void OnClickFlag(PanelFlagSlot flag_slot)
    {
        // A null slot, such as the result for an empty strip, is ignored.
        if (null == flag_slot)
            return;

        // 같은 곳이면 패스
        if (null != m_CurrEquipGroupInfo && m_CurrEquipGroupInfo.ID == flag_slot.EquipGroupShopInfo.ID)
        {
            // Clicking the selected group again only resets the 3D preview camera and refreshes no
            // data.
            m_ShopImage3D.InitShopCamera();

            return;
        }
        m_CurrEquipGroupInfo = flag_slot.EquipGroupShopInfo;

        // The selection has to be stored before UpdateSlotState and UpdateAlleyState, because both
        // read m_CurrEquipGroupInfo.
        SelectFlagSlot(flag_slot);
        UpdateSlotState();
        UpdateAlleyState();
        initBowlingAlleySlot();

        return;
    }

    /// <summary>
    /// 플래그 5개씩. 선택 화살표 눌렀을 때. 5개씩 움직임.
    /// </summary>
    private void MoveFlag(bool isRight)
    {
        if (null == m_FlagUIPanel)
            return;

        if (isRight == true)
        {            
            // 왼쪽에서 5개가 있어야 이동 가능.
            int nCount = 0;
            // Scans from the left and counts flags whose texture the panel reports as visible; the
            // loop stops one index past the fifth visible flag, so nIndex becomes the first slot
            // of the next page.
            int nIndex = 0;
            for (; nIndex < m_listBowlingAlleySlots.Count; ++nIndex)
            {
                if (null == m_listBowlingAlleySlots[nIndex])
                    continue;
                if (MOVE_VALUE <= nCount)
                    break;
                if (true == m_FlagUIPanel.IsVisible(m_listBowlingAlleySlots[nIndex].m_texFlag))
                    nCount++;
            }

            // Fewer than five visible flags, as in a strip with under five slots, means no move.
            if (nCount >= MOVE_VALUE)
            {
                // Clamped so the last page still shows five slots; e.g. with 12 slots and flags 5
                // to 9 visible, nIndex 10 becomes 7.
                if (nIndex > m_listBowlingAlleySlots.Count - MOVE_VALUE)
                    nIndex = m_listBowlingAlleySlots.Count - MOVE_VALUE;
                SetDragePanel(nIndex);
            }
        }
        else
        {
            int nCount = 0;
            // Scans from the right; after the fifth visible flag, nIndex ends one before the first
            // visible slot.
            int nIndex = m_listBowlingAlleySlots.Count - 1;

            for (; nIndex >= 0; --nIndex)
            {
                if (null == m_listBowlingAlleySlots[nIndex])
                    continue;
                if (MOVE_VALUE <= nCount)
                    break;
                if (true == m_FlagUIPanel.IsVisible(m_listBowlingAlleySlots[nIndex].m_texFlag))
                    nCount++;
            }

            if (nCount >= MOVE_VALUE)
            {
                // Stepping back four more gives a page start five slots left of the current one;
                // e.g. flags 10 to 14 visible gives nIndex 9 and target 5, and negative results
                // clamp to 0.
                nIndex = nIndex - (MOVE_VALUE - 1);
                if (nIndex < 0)
                    nIndex = 0;
                SetDragePanel(nIndex);
            }
        }
    }

    /// <summary>
    /// 팝업 다음 위치 선택 버튼
    /// </summary>     
    private void OnClickFunction(GameObject go)
    {
        if (m_btnGroupSelectAll == go)
        {
            ChangeEquip();
            return;
        }

        if(m_btnLeft == go)
        {
            MoveFlag(false);
            return;
        }
        else if (m_btnRight == go)
        {
            MoveFlag(true);
            return;
        }
    }

    /// <summary>
    /// 그룹에서 필요로 하는 장비 바꾸기.
    /// </summary>
    private void ChangeEquip()
    {
        // Sends a request only if at least one package item differs from what is equipped now; the
        // scan stops at the first difference, and a package that is already fully equipped sends
        // nothing.
        if (null != m_CurrEquipGroupInfo)
        {
            PackageItemInfo[] arrInfo = ShopInfoManager.Instance.GetPackageItemInfos(m_CurrEquipGroupInfo.PackageItemID);
            if (null != arrInfo)
            {
                bool isChanged = false;
                for (int i = 0; i < arrInfo.Length; ++i)
                {
                    if (null == arrInfo[i])
                        continue;

                    switch (arrInfo[i].packageItemType)
                    {
                    case CommonDefine.PackageItemType.Ball:
                        if (arrInfo[i].itemId != EquipmentManager.Instance.CurrentBallId)
                            isChanged = true;
                        break;
                    case CommonDefine.PackageItemType.Pin:
                        if (arrInfo[i].itemId != EquipmentManager.Instance.CurrentPinId)
                            isChanged = true;
                        break;
                    case CommonDefine.PackageItemType.Lane:
                        if (arrInfo[i].itemId != EquipmentManager.Instance.CurrentLaneId)
                            isChanged = true;
                        break;
                    case CommonDefine.PackageItemType.Interior:
                        if (arrInfo[i].itemId != EquipmentManager.Instance.CurrentInteriorID)
                            isChanged = true;
                        break;
                    }

                    if (isChanged)
                        break;
                }

                if (isChanged)
                    BKNetwork.Instance.ChangeEquipGroupReq(m_CurrEquipGroupInfo.PackageItemID);
            }
        }
    }
}
