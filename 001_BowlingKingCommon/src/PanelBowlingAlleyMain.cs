/*
 * Runs a shop panel that lists bowling-alley package offers as flags in a scrolling strip and
 * shows details for the selected offer: its ball, pin, lane and interior items, a 3D preview, its
 * price, badges and remaining sale time. On enable the flag list is rebuilt from shop data and
 * sorted. Then either the first flag or the flag whose group ID equals the static _nViewID is
 * selected. Selecting a flag looks up the package's items, refreshes the four slots and the
 * preview, and then refreshes the buttons, price and countdown. A coroutine checks the equipped
 * ids and counts every 0.1 seconds, refreshes the panel when they change and ticks the countdown.
 * When an offer's time runs out, its flag is removed and the first flag is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using static CommonDefine;

public class PanelBowlingAlleyMain : MonoBehaviourObject
{
#region MemberVariable.
    //==> Setter variable.
    private const int       MOVE_VALUE      = 5;

    public UIScrollView     m_FlagDragPanel     = null;
    public UIGrid           m_FlagGrid          = null;
    public GameObject       m_BaseFlag          = null;
    public UIScrollView     m_AlleyDragPanel    = null;

    public ShopImage3D      m_ShopImage3D       = null;
    public GameObject       m_SellTime          = null;
    public UILabel          m_labelSellTime     = null;
    public UILabel          m_labelName         = null;
    public UILabel          m_labelMoneyPrice   = null;

    public GameObject       m_objCash           = null;
    public GameObject       m_objChip           = null;
    public GameObject       m_objDiamond        = null;
    public GameObject       m_btnGroupBuy       = null;
    public GameObject       m_btnGroupSelectAll = null;
    public GameObject       m_BadgeNew          = null;
    public GameObject       m_BadgeHot          = null;

    public GameObject       m_btnLeft           = null;
    public GameObject       m_btnRight          = null;
    public PanelBowlingAlleySlot    m_SlotBall      = null;
    public PanelBowlingAlleySlot    m_SlotPin       = null;
    public PanelBowlingAlleySlot    m_SlotLane      = null;
    public PanelBowlingAlleySlot    m_SlotInterior  = null;

    //==> UIPanel.
    UIPanel         m_FlagUIPanel       = null;
    //==> List.
    List<PanelFlagSlot> m_listBowlingAlleySlots = new List<PanelFlagSlot>();

    //==> Custom variable.
    private CashShopInfo        m_CashShopInfo      = null;
    /// <summary>
    /// Offer currently selected; null until OnClickFlag sets it, and OnClickFlag compares its ID to
    /// tell a repeat click from a new selection.
    /// </summary>
    private EquipGroupShopInfo  m_CurrEquipGroupInfo= null;
    /// <summary>
    /// Items looked up from the selected package in UpdateSlotState; each stays null when the
    /// package has no item of that type, and is passed as is to its slot and to the 3D preview.
    /// </summary>
    private BallInfo            m_BallInfo          = null;
    private PinInfo             m_PinInfo           = null;
    private LaneInfo            m_LaneInfo          = null;
    private InteriorInfo        m_InteriorInfo      = null;

    /// <summary>
    /// Last seen equipped id and owned count for each category; UpdateCoroutine compares the
    /// manager's current values with these to detect changes, and InitAlleyInfo copies them in
    /// first so the opening pass does not treat the starting state as a change.
    /// </summary>
    private int m_lastPinId         = 0;
    private int m_lastPinCount      = 0;
    private int m_lastBallId        = 0;
    private int m_lastBallCount     = 0;
    private int m_lastLaneId        = 0;
    private int m_lastLaneCount     = 0;
    private int m_lastInteriorId    = 0;
    private int m_lastInteriorCount = 0;
    
    /// <summary>
    /// Whole seconds of remaining time last written to the label; the label is rewritten only when
    /// this value changes, so polling every 0.1 seconds redraws about once a second.
    /// </summary>
    private int m_lastTotalSec      = 0;
    /// <summary>
    /// True while the selected offer has a running countdown; the coroutine calls UpdateLimitTime
    /// only while this is set.
    /// </summary>
    private bool m_isUpdateTime     = false;

    /// <summary>
    /// When greater than zero on enable, the panel scrolls to and selects the flag whose group ID
    /// matches; zero or below selects the first flag. Because it is public and static, it can be
    /// set without a reference to the panel.
    /// </summary>
    public static int _nViewID      = -1;
#endregion.

#region MonoBehaviour functions.
    /// <summary>
    /// Hides the template flag so only clones made by MakeSlot show up, sends all four buttons to
    /// OnClickFunction (which checks the sender), and caches the strip's UIPanel for the visibility
    /// tests in MoveFlag.
    /// </summary>
    void Awake()
    {
        m_BaseFlag.SetActive(false);

        UIEventListener.Get(m_btnGroupBuy).onClick       = OnClickFunction;
        UIEventListener.Get(m_btnGroupSelectAll).onClick = OnClickFunction;
        UIEventListener.Get(m_btnLeft).onClick           = OnClickFunction;
        UIEventListener.Get(m_btnRight).onClick          = OnClickFunction;

        m_FlagUIPanel = m_FlagDragPanel.GetComponent<UIPanel>();
    }

    /// <summary>
    /// Order matters here: InitBowlingAlley clears the selection first so the OnClickFlag call
    /// below cannot stop early for an old ID, and the flags must be rebuilt before one can be
    /// selected. Stopping coroutines before starting keeps a single polling loop running.
    /// </summary>
    void OnEnable()
    {
        InitBowlingAlley();

        UpdateBowlingAlleyIcon(true);

        if (_nViewID <= 0)
        {
            SetDragePanel(0);
            OnClickFlag(GetBowlingAlleyFirst());
        }
        else
        {
            AutoMoveSlot(_nViewID);
        }

        StopAllCoroutines();
        StartCoroutine(UpdateCoroutine());
    }

    /// <summary>
    /// Frees the shop asset held by StageLoader and, when there is a preview, the preview's object.
    /// </summary>
    public void DestoryObject()
    {
        StageLoader.Instance.DestroyShopAsset();

        if (m_ShopImage3D != null)
            m_ShopImage3D.DestroyObject();
    }
#endregion.

#region Private functions.
    /// <summary>
    /// Clears the selection and the looked-up items, records the current equipment state, and shows
    /// the top bar for the "CashChip" type.
    /// </summary>
    void InitBowlingAlley()
    {
        m_CurrEquipGroupInfo = null;

        InitAlleyInfo();
        
        ShopUI.Instance.ShowTopBarFromType("CashChip");
    }

    /// <summary>
    /// Scrolls the flag strip so that flag number count sits at the left edge. The target x is
    /// -count * cellWidth, and MoveRelative takes the difference from the current position. For
    /// example, with cellWidth 120, count 3 and the current x at -120, the target is -360 and the
    /// move is -240. DisableSpring stops any running spring from undoing the move, and
    /// RestrictWithinBounds then clamps the result, so near the end the strip can stop short of the
    /// target.
    /// </summary>
    void SetDragePanel(int count)
    {
        if (m_FlagDragPanel == null) return;

        m_FlagDragPanel.DisableSpring();

        m_FlagDragPanel.MoveRelative(new Vector3(count * -m_FlagGrid.cellWidth, 0, m_FlagDragPanel.transform.localPosition.z) - m_FlagDragPanel.transform.localPosition);

        m_FlagDragPanel.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Searches in order for the flag whose group ID equals nViewID. If none matches, nIndex stays
    /// -1, nothing scrolls, and GetBowlingAlley(-1) falls back to the first flag. When the list is
    /// empty that is null, which OnClickFlag ignores.
    /// </summary>
    void AutoMoveSlot(int nViewID)
    {
        int     nCount = m_listBowlingAlleySlots.Count;
        int     nIndex = -1;

        for (int i = 0; i < nCount; ++i)
        {
            if (m_listBowlingAlleySlots[i] == null || m_listBowlingAlleySlots[i].EquipGroupShopInfo == null)       continue;

            if (m_listBowlingAlleySlots[i].EquipGroupShopInfo.ID == nViewID)
            {
                nIndex = i;
                break;
            }
        }

        if (nIndex >= 0) SetDragePanel(nIndex);

        OnClickFlag(GetBowlingAlley(nIndex));
    }

    /// <summary>
    /// Returns the item detail scroll view to its starting position after a new selection.
    /// </summary>
    void initBowlingAlleySlot()
    {
        if (m_AlleyDragPanel == null)
            return;

        m_AlleyDragPanel.ResetPosition();
    }

    /// <summary>
    /// Compares flags by reference: only the matching flag is highlighted and every other flag is
    /// cleared. A null argument leaves all highlights as they were.
    /// </summary>
    void SelectFlagSlot(PanelFlagSlot select_flag)
    {
        if (select_flag == null)
            return;

        int         nCount = m_listBowlingAlleySlots.Count;

        for (int i = 0; i < nCount; ++i)
        {
            if (m_listBowlingAlleySlots[i] == null)     continue;

            if (m_listBowlingAlleySlots[i] == select_flag)
            {
                m_listBowlingAlleySlots[i].SetSelectFlag(true);
            }
            else
            {
                m_listBowlingAlleySlots[i].SetSelectFlag(false);
            }
        }        
    }
#region Flag.
    /// <summary>
    /// Any index outside the list, including -1, falls back to the first flag.
    /// </summary>
    PanelFlagSlot GetBowlingAlley(int index)
    {
        if (index >= 0 && index < m_listBowlingAlleySlots.Count)
        {
            return m_listBowlingAlleySlots[index];
        }

        return GetBowlingAlleyFirst();
    }

    PanelFlagSlot GetBowlingAlleyFirst()
    {
        if (m_listBowlingAlleySlots.Count > 0)
        {
            return m_listBowlingAlleySlots[0];
        }

        return null;
    }

    /// <summary>
    /// With isCreate true, every flag is destroyed and rebuilt; with false, the existing children
    /// are only laid out again, as DeleteSlot needs. A group the player owns is always listed. Any
    /// other group is listed only if IsDisplay is set and, when it has a cash shop ID, its product
    /// is still within its sale time.
    /// </summary>
    void UpdateBowlingAlleyIcon(bool isCreate)
    {
        if (isCreate)
        {
            ClearSlot();

            GameObject          objBowlingAlley     = null;

            List<EquipGroupShopInfo> list = ShopInfoManager.Instance.GetBowlingAlleyInfos();
            for (int i = 0, imax = list.Count; i < imax; ++i)
            {
                if (list[i] == null)    continue;

                if (!EquipmentManager.Instance.IsMyEquipmentGroup(list[i]))
                {
                    if (!list[i].IsDisplay) continue;

                    if (list[i].CashShopID > 0)
                    {
                        if (!ShopInfoManager.Instance.IsInProductRemainTime(list[i].CashShopID))    continue;
                    }
                }

                objBowlingAlley = MakeSlot(list[i]);
                Utility.SetParentSaveChildLocalTranform(m_FlagGrid.transform, objBowlingAlley.transform);
            }

            SetSort();
        }

        // SetSort named the flags "000", "001" and so on, so sorting the grid alphabetically puts
        // the children in the same order as the list.
        m_FlagGrid.sorting = UIGrid.Sorting.Alphabetic;
        m_FlagGrid.Reposition();
    }

    /// <summary>
    /// DestroyImmediate removes the old flags at once rather than at the end of the frame, so the
    /// grid does not lay out flags that are being destroyed. The list is emptied afterwards.
    /// </summary>
    private void    ClearSlot()
    {
        for (int i = 0, imax = m_listBowlingAlleySlots.Count; i < imax; ++i)
        {
            if (m_listBowlingAlleySlots[i] == null)     continue;

            DestroyImmediate(m_listBowlingAlleySlots[i].gameObject);
            m_listBowlingAlleySlots[i] = null;
        }

        m_listBowlingAlleySlots.Clear();
    }

    /// <summary>
    /// Sorts with SortList and then names each flag by its index padded to three digits; index 7
    /// becomes "007", which keeps alphabetic order equal to numeric order for indices 0 to 999.
    /// </summary>
    void SetSort()
    {
        m_listBowlingAlleySlots.Sort(SortList);
        
        int             nCount = m_listBowlingAlleySlots.Count;

        for (int i = 0; i < nCount; ++i)
        {
            if (m_listBowlingAlleySlots[i] == null) continue;

            m_listBowlingAlleySlots[i].name = string.Format("{0:000}", i);
        }
    }

    /// <summary>
    /// Clones the template and activates it, since Awake made the template inactive.
    /// PlayBowlingAlley gives the clone its offer and OnClickFlag as its click callback. The clone
    /// is added to the list, and the caller sets its parent.
    /// </summary>
    GameObject MakeSlot(EquipGroupShopInfo info)
    {
        GameObject      slot_parent     = (GameObject)Instantiate(m_BaseFlag);
        slot_parent.SetActive(true);

        PanelFlagSlot       slot_info   = slot_parent.GetComponent<PanelFlagSlot>();
        slot_info.PlayBowlingAlley(info, OnClickFlag);

        m_listBowlingAlleySlots.Add(slot_info);

        return slot_parent;
    }    
#endregion.
    /// <summary>
    /// Clears the looked-up items, the cash shop entry and the cached second count, then copies the
    /// manager's current id and count for each category into the last seen fields. The if checks
    /// only guard the assignments, so the result is the same as copying them every time.
    /// </summary>
    void InitAlleyInfo()
    {
        m_BallInfo                  = null;
        m_PinInfo                   = null;
        m_LaneInfo                  = null;
        m_InteriorInfo              = null;

        m_CashShopInfo              = null;

        m_lastTotalSec              = 0;

        int nId = 0, nCount = 0;

        nId     = EquipmentManager.Instance.CurrentBallId;
        nCount  = EquipmentManager.Instance.BallCount;
        if (m_lastBallId != nId || m_lastBallCount != nCount)
        {
            m_lastBallId      = nId;
            m_lastBallCount   = nCount;
        }

        nId     = EquipmentManager.Instance.CurrentPinId;
        nCount  = EquipmentManager.Instance.PinCount;
        if (m_lastPinId != nId || m_lastPinCount != nCount)
        {
            m_lastPinId     = nId;
            m_lastPinCount  = nCount;
        }


        nId     = EquipmentManager.Instance.CurrentLaneId;
        nCount  = EquipmentManager.Instance.LaneCount;
        if (m_lastLaneId != nId || m_lastLaneCount != nCount)
        {
            m_lastLaneId     = nId;
            m_lastLaneCount  = nCount;

        }

        nId     = EquipmentManager.Instance.CurrentInteriorID;
        nCount  = EquipmentManager.Instance.InteriorCount;
        if (m_lastInteriorId != nId || m_lastInteriorCount != nCount)
        {
            m_lastInteriorId      = nId;
            m_lastInteriorCount   = nCount;
        }
    }

    /// <summary>
    /// Clears everything through InitAlleyInfo, then looks up the offer's cash shop entry and one
    /// item per package type. If a type appears twice, the later item wins. This has to run before
    /// UpdateAlleyState, which reads m_CashShopInfo for the countdown and the slots' lock state for
    /// the buy button.
    /// </summary>
    void UpdateSlotState()
    {
        InitAlleyInfo();

        if (m_CurrEquipGroupInfo != null)
        {
            m_CashShopInfo  = ShopInfoManager.Instance.GetCashShopInfo(m_CurrEquipGroupInfo.CashShopID);

            PackageItemInfo[] info  = ShopInfoManager.Instance.GetPackageItemInfos(m_CurrEquipGroupInfo.PackageItemID);

            if (info != null)
            {
                for (int i = 0; i < info.Length; ++i)
                {
                    if (info[i] == null)    continue;

                    switch (info[i].packageItemType)
                    {
                        case CommonDefine.PackageItemType.Ball:
                            m_BallInfo      = EquipmentInfoManager.Instance.GetBallInfo(info[i].itemId);
                            break;

                        case CommonDefine.PackageItemType.Pin:
                            m_PinInfo       = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info[i].itemId);
                            break;

                        case CommonDefine.PackageItemType.Lane:
                            m_LaneInfo      = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info[i].itemId);
                            break;

                        case CommonDefine.PackageItemType.Interior:
                            m_InteriorInfo  = EquipmentInfoManager.Instance.GetInteriorInfo(info[i].itemId);
                            break;

                    }
                }
            }
        }

        m_SlotBall.UpdateState(m_BallInfo);
        m_SlotPin.UpdateState(m_PinInfo);
        m_SlotLane.UpdateState(m_LaneInfo);
        m_SlotInterior.UpdateState(m_InteriorInfo);

        m_ShopImage3D.Set3DTexture(m_BallInfo, m_PinInfo, m_LaneInfo, m_InteriorInfo);
    }

    void UpdateAlleyState()
    {
        if (m_CurrEquipGroupInfo == null)   return;


        // Whether the player already owns this group decides between the buy button and the
        // select-all button, and whether a countdown can show.
        bool bIsEquipGroup = EquipmentManager.Instance.IsMyEquipmentGroup(m_CurrEquipGroupInfo);

        // btn state.
        m_btnGroupBuy.SetActive(!bIsEquipGroup && !m_SlotBall.IsLock && !m_SlotPin.IsLock && !m_SlotLane.IsLock);
        m_btnGroupSelectAll.SetActive(bIsEquipGroup);

        // price.
        m_objCash.SetActive(     m_CurrEquipGroupInfo.CostType == CostType.Cash);
        // Exactly one price display is shown for the four cost types listed; any other cost type
        // shows none.
        m_objChip.SetActive(     m_CurrEquipGroupInfo.CostType == CostType.Chip);
        m_objDiamond.SetActive(  m_CurrEquipGroupInfo.CostType == CostType.Diamond);
        m_labelMoneyPrice.gameObject.SetActive( m_CurrEquipGroupInfo.CostType == CostType.CashPurchase);

        // set String
        if (m_CurrEquipGroupInfo.CostType == CostType.CashPurchase)
        {
            // For store purchases the label gets its text from GetStoreCost, using the cash
            // entry's product id and price; with no entry, the label keeps its old text.
            CashShopInfo       cash_info    = ShopInfoManager.Instance.GetCashShopInfo(m_CurrEquipGroupInfo.CashShopID);
            if (cash_info != null)   m_labelMoneyPrice.text = ShopInfoManager.Instance.GetStoreCost(cash_info.productId, cash_info.price);
        }
        else
        {
            // For the other cost types, the number goes into the label inside whichever price
            // object is active; a cost type with no case leaves curLabel null, so no text is
            // written.
            UILabel     curLabel    = null;

            switch (m_CurrEquipGroupInfo.CostType)
            {
            case CostType.Cash   :  curLabel = m_objCash.GetComponentInChildren<UILabel>();     break;
            case CostType.Chip   :  curLabel = m_objChip.GetComponentInChildren<UILabel>();     break;
            case CostType.Diamond:  curLabel = m_objDiamond.GetComponentInChildren<UILabel>();  break;
            }

            if (curLabel != null)
                curLabel.text = Localization.Get("Number", m_CurrEquipGroupInfo.CostValue);
        }
        
        // badge
        m_BadgeNew.SetActive(m_CurrEquipGroupInfo.Badge == BadgeType.New);
        m_BadgeHot.SetActive(m_CurrEquipGroupInfo.Badge == BadgeType.Hot);
        
        // name
        m_labelName.text = DesignDataLocalization.Instance.Get(m_CurrEquipGroupInfo.Name);

        // time
        m_isUpdateTime = false;
        // A countdown is possible only for an offer the player does not own that has a cash shop
        // entry; UpdateLimitTime may still turn it off or delete the offer.
        if (!bIsEquipGroup)
        {
            if (m_CashShopInfo != null)
            {
                m_isUpdateTime = true;
                UpdateLimitTime();
            }
        }
        m_SellTime.SetActive(m_isUpdateTime);
    }    

    /// <summary>
    /// An offer with the Always policy has no countdown. Otherwise the format key is picked by the
    /// largest unit of at least one: 1 day 2 hours uses the Day key, 50 minutes the Min key, and 40
    /// seconds the Sec key. All four time parts are passed whatever the key. When no remaining time
    /// can be read, polling stops and the cached second count is reset.
    /// </summary>
    void UpdateLimitTime()
    {
        if (m_CashShopInfo == null) return;

        if (m_CashShopInfo.shopSalesPolicy == CommonDefine.ShopSalesPolicy.Always)
        {
            m_isUpdateTime = false;
            m_SellTime.SetActive(false);
            return;
        }

        TimeSpan        remain_time = new TimeSpan();
        if (ShopInfoManager.Instance.TryGetProductRemainTime(m_CashShopInfo, out remain_time))
        {
            // Redraws only when the whole second count changes: 125.4 and 125.9 seconds both give
            // 125, so the label is not rewritten.
            if (m_lastTotalSec != (int)remain_time.TotalSeconds)
            {
                if (remain_time.TotalSeconds <= 0)
                {
                    // Time has run out, so the offer's flag is removed and the first flag is
                    // selected.
                    DeleteSlot(m_CurrEquipGroupInfo.ID);
                    return;
                }
                else
                {
                    string      header_string = string.Empty;

                    if (remain_time.TotalDays >= 1)
                        header_string = "ShopLimitedEditionSlot_LeftTime_Day";
                    else if (remain_time.TotalHours >= 1)
                        header_string = "ShopLimitedEditionSlot_LeftTime_Hour";
                    else if (remain_time.TotalMinutes >= 1)
                        header_string = "ShopLimitedEditionSlot_LeftTime_Min";
                    else
                        header_string = "ShopLimitedEditionSlot_LeftTime_Sec";

                    m_labelSellTime.text = Localization.Get(header_string,   remain_time.Days,  remain_time.Hours,
                                                                             remain_time.Minutes, remain_time.Seconds);
                    m_lastTotalSec      = (int)remain_time.TotalSeconds;
                    m_isUpdateTime      = true;
                }
            }
        }
        else
        { 
            m_isUpdateTime      = false;
            m_lastTotalSec      = 0;
        }
    }

    /// <summary>
    /// Removes the first flag whose group ID matches and destroys its object. The loop stops right
    /// after RemoveAt, so the shift in indices does no harm. The remaining flags are laid out again
    /// without a rebuild, and the first one is selected.
    /// </summary>
    void DeleteSlot(int id)
    {
        bool            is_remove   = false;
        int             nCount      = m_listBowlingAlleySlots.Count;

        for (int i = 0; i < nCount; ++i)
        {
            if (m_listBowlingAlleySlots[i] == null || m_listBowlingAlleySlots[i].EquipGroupShopInfo == null)       continue;

            if (m_listBowlingAlleySlots[i].EquipGroupShopInfo.ID == id)
            {
                DestroyImmediate(m_listBowlingAlleySlots[i]._gameObject);
                m_listBowlingAlleySlots[i]  = null;
                m_listBowlingAlleySlots.RemoveAt(i);
                is_remove   = true;
                break;
            }
        }

        if (is_remove)
        {
            UpdateBowlingAlleyIcon(false);
            OnClickFlag(GetBowlingAlleyFirst());
        }        
    }

    #region Coroutine.
    /// <summary>
    /// Loops until stopped. When a category's id or count changes, its slot is refreshed with the
    /// item already looked up; the item is not looked up again. Any change in a pass leads to a
    /// single UpdateAlleyState call, because the buttons depend on the slots' lock state. The
    /// countdown ticks after that.
    /// </summary>
    IEnumerator UpdateCoroutine()
    {
        int     Id      = 0;
        int     count   = 0;
        bool    isUpdate= false;

        while (true)
        {
            Id      = EquipmentManager.Instance.CurrentBallId;
            count   = EquipmentManager.Instance.BallCount;
            if (Id != m_lastBallId || m_lastBallCount != count)
            {
                isUpdate        = true;
                m_lastBallId    = Id;
                m_lastBallCount = count;

                m_SlotBall.UpdateState(m_BallInfo);
            }

            Id = EquipmentManager.Instance.CurrentPinId;
            count   = EquipmentManager.Instance.PinCount;
            if (Id != m_lastPinId || m_lastPinCount != count)
            {
                isUpdate        = true;
                m_lastPinId     = Id;
                m_lastPinCount  = count;

                m_SlotPin.UpdateState(m_PinInfo);
            }


            Id = EquipmentManager.Instance.CurrentLaneId;
            count   = EquipmentManager.Instance.LaneCount;
            if (Id != m_lastLaneId || m_lastLaneCount != count)
            {
                isUpdate        = true;
                m_lastLaneId    = Id;
                m_lastLaneCount = count;

                m_SlotLane.UpdateState(m_LaneInfo);
            }

            Id = EquipmentManager.Instance.CurrentInteriorID;
            count   = EquipmentManager.Instance.InteriorCount;
            if (Id != m_lastInteriorId || m_lastInteriorCount != count)
            {
                isUpdate            = true;
                m_lastInteriorId    = Id;
                m_lastInteriorCount = count;

                m_SlotInterior.UpdateState(m_InteriorInfo);
            }

            if (isUpdate)
            {
                isUpdate = false;

                UpdateAlleyState();
            }

            if (m_isUpdateTime)
            {
                UpdateLimitTime();
            }
            
            yield return new WaitForSeconds(0.1f);
        }
    }
    #endregion.

    #region Sort.
    /// <summary>
    /// Comparison for List.Sort: New badges first, then Hot, then all others; within the same
    /// group, lower ViewID comes first. For example, (Hot,5), (None,1), (New,9), (Hot,2) sorts to
    /// New 9, Hot 2, Hot 5, None 1. Both flags and their offers are used without null checks.
    /// </summary>
    int SortList(PanelFlagSlot a, PanelFlagSlot b)
    {
        EquipGroupShopInfo       aInfo =   a.EquipGroupShopInfo;
        EquipGroupShopInfo       bInfo =   b.EquipGroupShopInfo;

        if (aInfo.Badge == CommonDefine.BadgeType.New && bInfo.Badge != CommonDefine.BadgeType.New) return -1;
        if (bInfo.Badge == CommonDefine.BadgeType.New && aInfo.Badge != CommonDefine.BadgeType.New) return 1;

        if (aInfo.Badge == CommonDefine.BadgeType.Hot && bInfo.Badge != CommonDefine.BadgeType.Hot) return -1;
        if (bInfo.Badge == CommonDefine.BadgeType.Hot && aInfo.Badge != CommonDefine.BadgeType.Hot) return 1;

        if (aInfo.ViewID == bInfo.ViewID) return 0;
        return aInfo.ViewID > bInfo.ViewID ? 1 : -1;
    }
    #endregion
#endregion.

#region UI functions.
    /// <summary>
    /// Clicking the flag that is already selected only calls InitShopCamera on the preview. For a
    /// new flag, the order is: store the offer, highlight the flag, look up the items and cash
    /// entry, refresh the buttons and price that depend on them, and reset the detail scroll.
    /// </summary>
    void OnClickFlag(PanelFlagSlot flag_slot)
    {
        if (flag_slot == null)  return;

        if (m_CurrEquipGroupInfo != null && m_CurrEquipGroupInfo.ID == flag_slot.EquipGroupShopInfo.ID)
        {
            m_ShopImage3D.InitShopCamera();
            return;
        }

        m_CurrEquipGroupInfo = flag_slot.EquipGroupShopInfo;

        SelectFlagSlot(flag_slot);        

        UpdateSlotState();
        UpdateAlleyState();

        initBowlingAlleySlot();
    }

    /// <summary>
    /// Pages the strip by MOVE_VALUE flags, and only when at least that many flags are visible.
    /// </summary>
    void MoveFlag(bool isRight)
    {
        if (m_FlagUIPanel == null)  return;

        if (isRight)
        {
            // Going right, the scan counts visible flags from the start and stops one past the
            // fifth visible flag. For example, with 20 flags and flags 3 to 7 visible, i ends at 8
            // and the strip scrolls so flag 8 is leftmost. The target is clamped to Count -
            // MOVE_VALUE so the last page stays full.
            int nOutCount = 0;
            int i = 0;
            for (; i < m_listBowlingAlleySlots.Count; ++i)
            {
                if (m_listBowlingAlleySlots[i] == null)     continue;
                if (nOutCount >= MOVE_VALUE) break;

                if (m_FlagUIPanel.IsVisible(m_listBowlingAlleySlots[i].m_texFlag))
                {
                    ++nOutCount;
                }
            }

            if (nOutCount >= MOVE_VALUE)
            {
                if (i > (m_listBowlingAlleySlots.Count - MOVE_VALUE))
                    i = m_listBowlingAlleySlots.Count - MOVE_VALUE;

                SetDragePanel(i);
            }
        }
        else
        {
            // Going left, the scan counts visible flags from the end and stops one before the
            // lowest of them. For example, with 20 flags and flags 8 to 12 visible, i ends at 7,
            // and 7 - 5 + 1 = 3 scrolls flags 3 to 7 into view. A target below zero is clamped to
            // 0.
            int nOutCount = 0;
            int i = m_listBowlingAlleySlots.Count - 1;
            for (; i >= 0; --i)
            {
                if (m_listBowlingAlleySlots[i] == null)     continue;
                if (nOutCount >= MOVE_VALUE) break;

                if (m_FlagUIPanel.IsVisible(m_listBowlingAlleySlots[i].m_texFlag))
                {
                    ++nOutCount;
                }
            }

            if (nOutCount >= MOVE_VALUE)
            {
                if ((i - MOVE_VALUE + 1) < 0)
                    i = 0;
                else
                    i = i - MOVE_VALUE + 1;
                    
                SetDragePanel(i);
            }
        }
    }    
    
    
    /// <summary>
    /// Routes each click by the button that sent it. Buy does nothing while no offer is selected.
    /// Store purchases go through ShopManager with the cash shop ID; other cost types open the
    /// purchasing popup and send a buy request with the group ID.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        if (m_btnGroupBuy == go)
        {
            if (m_CurrEquipGroupInfo != null)
            {
                if (m_CurrEquipGroupInfo.CostType == CostType.CashPurchase)
                {
                    ShopManager.Instance.Purchase(m_CurrEquipGroupInfo.CashShopID);
                }
                else
                {
                    ShopUI.Instance.OpenPurchasingPopup();
                    BKNetwork.Instance.BuyEquipGroupReq(m_CurrEquipGroupInfo.ID);
                }
            }
        }
        else if (m_btnGroupSelectAll == go)
        {
            ChangeEquip();
        }
        else if (m_btnLeft == go)
        {
            MoveFlag(false);
        }
        else if (m_btnRight = go)
        {
            MoveFlag(true);
        }
    }

    /// <summary>
    /// Sends the change request only if some package item differs from the item currently equipped
    /// in its category, and stops checking at the first difference. A fully equipped package, a
    /// missing package or an item type with no case sends nothing.
    /// </summary>
    void    ChangeEquip()
    {
        if (m_CurrEquipGroupInfo == null)   return;
        
        PackageItemInfo[]   info     = ShopInfoManager.Instance.GetPackageItemInfos(m_CurrEquipGroupInfo.PackageItemID);
        if (info != null)
        {
            bool                is_change   = false;
            
            for (int i = 0; i < info.Length; ++i)
            {
                if (info[i] == null)    continue;

                switch (info[i].packageItemType)
                {
                    case CommonDefine.PackageItemType.Ball:
                        if (info[i].itemId != EquipmentManager.Instance.CurrentBallId)
                        {
                            is_change = true;
                        }
                        break;
                    case CommonDefine.PackageItemType.Pin:
                        if (info[i].itemId != EquipmentManager.Instance.CurrentPinId)
                        {
                            is_change = true;
                        }
                        break;
                    case CommonDefine.PackageItemType.Lane:
                        if (info[i].itemId != EquipmentManager.Instance.CurrentLaneId)
                        {
                            is_change = true;
                        }
                        break;
                    case CommonDefine.PackageItemType.Interior:
                        if (info[i].itemId != EquipmentManager.Instance.CurrentInteriorID)
                        {
                            is_change = true;
                        }
                        break;
                }

                if (is_change) break;
            }

            if (is_change)
            {
                BKNetwork.Instance.ChangeEquipGroupReq(m_CurrEquipGroupInfo.PackageItemID);
            }
        }
    }
#endregion.
}
