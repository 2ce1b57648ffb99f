/*
 * Builds and drives the sideways-scrolling list of quick-fire stage slots. One slot is cloned from
 * a template for each quick-fire stage and named by view order, so the grid and the slot list sort
 * the same way. The slots are then filtered for the current game mode into the shown list. Arrow
 * clicks and drags move the scroll panel, and the centre-on-child callbacks keep the selected slot
 * in step with whichever slot is centred. A slot click stores the stage through OnStageSelect, and
 * the next OnUpdate changes phase once. MakeStageInfo must be followed by UpdateStageSlot, because
 * only UpdateStageSlot fills the shown list and the active count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static CommonDefine;
using BowlingKingWebCommon;
using BKNetworkFrameworkCS;



public class PanelQuickFireStageSelect : UIPopupPanel
{
    public UICenterOnChild m_CenterOnChild;
    public UIScrollView m_DragablePanel;
    public UIGrid m_Grid;

    public GameObject m_OriginalObject;
    private bool m_isChangePhase;
    private StageInfo m_SelectStageInfo;
    private GameObject m_CurrentSelectObject;

    /// <summary>
    /// Minimum gap, in TimeHelper.time units, between two user-count requests; StageUserCntReq
    /// enforces it.
    /// </summary>
    const float m_StageUserCntReqDelayTime = 600f;
    /// <summary>
    /// Starts at zero, so the first StageUserCntReq always sends.
    /// </summary>
    float m_NextStageUserCntReqTime;

    /// <summary>
    /// Every slot built by MakeStageInfo, sorted by name. m_listShowStageSlots holds only the slots
    /// enabled for the current mode, and navigation, arrows and selection use that list.
    /// </summary>
    List<PanelStageSelectStageSlotBase> m_listStageSlots = new List<PanelStageSelectStageSlotBase>();
    List<PanelStageSelectStageSlotBase> m_listShowStageSlots = new List<PanelStageSelectStageSlotBase>();
    /// <summary>
    /// Number of entries in m_listShowStageSlots; UpdateArrow uses it to find the last scroll
    /// position.
    /// </summary>
    int m_ActiveSlotCount = 0;

    bool m_isCheckDayOfWeek = false;

    public PanelStageSelectArrow panelStageSelectArrow { get { return PrefabManager.Instance.panelStageSelectArrow; } }
    /// <summary>
    /// Values seen on the last OnIn; a later OnIn compares against them to decide whether to
    /// rebuild, refilter or leave the slots alone.
    /// </summary>
    private string m_lastLangage = string.Empty;
    private CommonDefine.GameMode m_lastGameMode = CommonDefine.GameMode.Invalid;

    protected override void OnIn(bool isFirstCall)
    {
        panelStageSelectArrow.SetClickDelegate(OnClickLeftRight);

        if (isFirstCall)
        {
            // The template slot stays hidden; only its clones are shown.
            m_OriginalObject.SetActive(false);
        }


        if (m_CenterOnChild == null)
        {
            m_CenterOnChild = GetComponentInChildren<UICenterOnChild>();
        }

        // 첫 진입이라면 전체 Stage Info 를 만든다
        if (isFirstCall)
        {
            MakeStageInfo();
            UpdateStageSlot();

            m_CenterOnChild.onFinished = new SpringPanel.OnFinished(DragFinished);
            m_CenterOnChild.onStarted = new SpringPanel.OnFinished(DragStarted);
        }
        else
        {
            // A language change rebuilds every slot so their texts are made again; a mode change
            // alone only refilters the existing slots.
            if (m_lastLangage != Localization.language)
            {
                MakeStageInfo();
                UpdateStageSlot();
            }
            else if (m_lastGameMode != GameManager.Instance.CurrentGameMode)
            {
                UpdateStageSlot();
            }
        }

        // 처음 창이 열리면 BKNetwork 로 StageUserCntReq
        StageUserCntReq();

        // Phase 변경한 상태로 돌아왔을 경우를 대비
        m_SelectStageInfo = null;
        // Clearing both the selection and the flag stops UpdateStartGame from switching to
        // QuickfireReady again as soon as the panel is back.
        m_isChangePhase = false;

        // Online friends' stages are requested again only when the last notice is more than 300
        // seconds old by TimeHelper.realtimeSinceStartup.
        if (BKNetwork.Instance.LastNotifyOnlineFriendsTime + 300f < TimeHelper.realtimeSinceStartup)
            BKNetwork.Instance.RequestOnlineFriendStageInfo();


        
        m_lastGameMode = GameManager.Instance.CurrentGameMode;
        m_lastLangage = Localization.language;

        // Set only when no drag-start handler is present, so an existing one is kept.
        if (m_DragablePanel != null && m_DragablePanel.onDragStarted == null)
            m_DragablePanel.onDragStarted = DragStarted;

        DailyPopupUI.Instance.Open(DailyLocation.MainMenu);
    }

    protected override void OnOut()
    {
        base.OnOut();
    }

    protected override void OnUpdate()
    {
        // Nothing starts and the arrows don't update while the panel's in or out animation plays.
        if (IsInOrOutAnimationPlaying)
            return;

        UpdateStartGame();
        UpdateArrow();
    }

    /// <summary>
    /// Finds the centred shown slot and springs the panel to its left or right neighbour, clamped
    /// to the first and last shown slot. The panel's x is the negative of the centred slot's x, so
    /// their sum is near zero, within half a cell plus one. Example with cellWidth 200: a panel at
    /// -400 and slot 2 at 400 sum to 0, so a right move targets slot 3, mirrored to -600. If no
    /// slot matches, the target stays at zero.
    /// </summary>
    public void Move(bool isLeft)
    {
        int count = m_listShowStageSlots.Count;
        Vector3 backLocalPos = m_DragablePanel.transform.localPosition;
        // 전바전 좌표를 잡아낸다
        Vector3 prevLocalPos = Vector3.zero;
        for (int i = 0; i < count; i++)
        {
            if (Mathf.Abs(backLocalPos.x + m_listShowStageSlots[i]._localPosition.x) < m_Grid.cellWidth / 2f + 1f)
            {
                int newIndex = Mathf.Clamp((i + (isLeft ? -1 : 1)), 0, count - 1);

                prevLocalPos = m_listShowStageSlots[newIndex]._localPosition;
                prevLocalPos.x = -prevLocalPos.x;
                break;
            }
        }

        // 전바전으로 슬라이드 되게 한다
        SpringPanel sp = SpringPanel.Begin(m_DragablePanel.gameObject, prevLocalPos, 8f);
        // When the spring ends, MoveFinished recentres so the centre-on-child callbacks pick the
        // new slot.
        sp.onFinished = MoveFinished;

        DragStarted();
    }

    private void MoveToFirstStage()
    {
        MoveToFirstStageMulti();
    }

    /// <summary>
    /// Walks the active shown slots from the start while the player's chip count can play them, and
    /// stops at the first one it can't. midx ends as the index of the last playable slot in that
    /// leading run. Example: if the first three are playable and the fourth is not, midx is 2, the
    /// panel is placed at -2 × cellWidth and slot 2 is selected. If the first slot is not playable,
    /// nothing moves.
    /// </summary>
    private void MoveToFirstStageMulti()
    {
        int midx = -1;
        PanelStageSelectStageSlotBase toSnapTarget = null;
        for (int i = 0; i < m_listShowStageSlots.Count; i++)
        {
            if (m_listShowStageSlots[i] == null || !m_listShowStageSlots[i]._activeSelf)
                continue;

            StageInfo stageInfo = m_listShowStageSlots[i].GetStageInfo();
            if (stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
            {
                toSnapTarget = m_listShowStageSlots[i];
                ++midx;
            }
            else
                break;
        }

        if(toSnapTarget != null)
        {
            m_DragablePanel.DisableSpring();
            // MoveRelative takes an offset, so subtracting the current position lands the panel
            // exactly on the target. Any running spring is stopped first so it can't keep moving
            // the panel.
            m_DragablePanel.MoveRelative(new Vector3(-m_Grid.cellWidth * midx, 0f, 0f) - m_DragablePanel.transform.localPosition);
            SetCurrentSelectObject(toSnapTarget.gameObject);
        }
    }

    /// <summary>
    /// Records the selected slot and tells each shown slot, via SendMessage, whether it is the
    /// selected one; DontRequireReceiver lets slots without the handler ignore the message.
    /// </summary>
    void SetCurrentSelectObject(GameObject selectObj)
    {
        m_CurrentSelectObject = selectObj;

        for (int i = 0; i < m_listShowStageSlots.Count; i++)
        {
            if (m_listShowStageSlots[i].gameObject == m_CurrentSelectObject)
                m_listShowStageSlots[i].gameObject.SendMessage("SetCurrentStageSlot", true, SendMessageOptions.DontRequireReceiver);
            else
                m_listShowStageSlots[i].gameObject.SendMessage("SetCurrentStageSlot", false, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Runs on drag start, on arrow moves and on spring start. It forgets the current selection, so
    /// the next DragFinished selects the centred slot again.
    /// </summary>
    void DragStarted()
    {
        // 선택 해제
        m_CurrentSelectObject = null;

        // 모든 스테이지 슬롯에게 현재 선택 슬롯이 없다고 알림
        for (int i = 0; i < m_listShowStageSlots.Count; i++)
        {
            if (m_listShowStageSlots[i].gameObject != null)
                m_listShowStageSlots[i].gameObject.SendMessage("SetCurrentStageSlot", true, SendMessageOptions.DontRequireReceiver);
        }
    }

    

    /// <summary>
    /// Sends the user-count request at most once per m_StageUserCntReqDelayTime; calls inside that
    /// window do nothing.
    /// </summary>
    void StageUserCntReq()
    {
        if (TimeHelper.time >= m_NextStageUserCntReqTime)
        {
            BKNetwork.Instance.StageUserCntReq();
            m_NextStageUserCntReqTime = TimeHelper.time + m_StageUserCntReqDelayTime;
        }
    }

    /// <summary>
    /// Called when the centre-on-child spring finishes; reselects only if the centred object
    /// differs from the stored one.
    /// </summary>
    void UpdateCenterObject()
    {
        if (m_CurrentSelectObject != m_CenterOnChild.centeredObject)
        {
            SetCurrentSelectObject(m_CenterOnChild.centeredObject);
        }
    }

    void UpdateStartGame()
    {
        // m_isChangePhase makes this fire once per selection; OnIn resets both fields.
        if (m_SelectStageInfo != null && !m_isChangePhase)
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.QuickfireReady);
            m_isChangePhase = true;
        }
    }

    /// <summary>
    /// Shows the left arrow once the list is scrolled more than half a cell past the first slot,
    /// and the right arrow until it is within half a cell of the last slot. Example: cellWidth 200
    /// and 5 shown slots give maxPosX 800; at posX 0 only the right arrow shows, at 400 both show,
    /// at 800 only the left.
    /// </summary>
    void UpdateArrow()
    {
        int nActiveSlotCount = m_ActiveSlotCount;
        float maxPosX = m_Grid.cellWidth * (nActiveSlotCount - 1);
        float posX = -m_DragablePanel.transform.localPosition.x;

        bool bShowLeft = (posX > m_Grid.cellWidth / 2f);
        bool bShowRight = (posX < maxPosX - m_Grid.cellWidth / 2f);

        panelStageSelectArrow.ShowLeft(bShowLeft);
        panelStageSelectArrow.ShowRight(bShowRight);
    }



    void MakeStageInfo()
    {
        // 만들기 전에 기존에 만들어진 View 들을 제거한다.
       

        m_ActiveSlotCount = 0;
        m_listShowStageSlots.Clear();
        // Old slots are destroyed immediately rather than at frame end, so the Reposition below
        // lays out only the new ones.
        for (int i = 0; i < m_listStageSlots.Count; i++)
        {
            if (m_listStageSlots[i] != null)
                DestroyImmediate(m_listStageSlots[i].gameObject);
        }

        m_listStageSlots.Clear();
        

        // 리스트에 보여줄 스테이지 인포 들을 모두 만든다
        List<StageInfo> listStageInfos = StageInfoManager.Instance.GetStageInfos(StageType.Quickfire);
        // Null entries are skipped, so there can be fewer slots than stage infos.
        for (int i = 0; i < listStageInfos.Count; i++)
        {
            if (listStageInfos[i] != null)
                MakeStageInfo(listStageInfos[i]);
        }

        // 정렬
        m_Grid.sorting = UIGrid.Sorting.Alphabetic;

        m_Grid.Reposition();

        // Names are zero-padded view orders, so this sort and the grid's alphabetic sort give the
        // same order.
        m_listStageSlots.Sort(SortSlot);

        m_CenterOnChild.Recenter();
    }

    /// <summary>
    /// Rebuilds the shown list from all slots. In a friend game only stages that allow friend
    /// battles stay enabled; otherwise every non-null slot is enabled. The grid is then laid out
    /// again and the panel snaps to the last stage the chips can play.
    /// </summary>
    void UpdateStageSlot()
    {
        m_ActiveSlotCount = 0;
        m_listShowStageSlots.Clear();

        StageInfo stageInfo  = null;
        bool enable     = true;
        bool isFriendMode  = GameManager.Instance.IsWithFriendGame();

        for (int i = 0; i < m_listStageSlots.Count; i++)
        {
            if (m_listStageSlots[i] == null)
                continue;

            // 친구 대전일때
            if( isFriendMode )
            {
                stageInfo = m_listStageSlots[i].GetStageInfo();
                enable = stageInfo.isAllowFriendBattle;
            }

            m_listStageSlots[i].SetActive(enable);
            m_listStageSlots[i].ChangeMode();

            if (enable)
            {
                m_listShowStageSlots.Add(m_listStageSlots[i]);
                ++m_ActiveSlotCount;
            }
        }

        m_Grid.Reposition();

        MoveToFirstStage();
    }

    void MakeStageInfo(StageInfo stageInfo)
    {
        // 스테이지 슬롯 뷰 생성
        GameObject obj = (GameObject)Instantiate(m_OriginalObject);
        obj.SetActive(true);
        // View order padded to three digits, e.g. 7 becomes "007" and sorts before "012"; this
        // name is the sort key for SortSlot and the grid.
        obj.name = string.Format("{0:000}", stageInfo.viewOrder);

        // 인포 셋
        PanelStageSelectStageSlotBase script = obj.GetComponent<PanelStageSelectStageSlotBase>();
        // OnStageSelect is handed to the slot as its selection callback.
        script.Play(stageInfo, OnStageSelect);

        // 그리드에 추가
        Utility.SetParentSaveChildLocalTranform(m_Grid.transform, obj.transform);

        // 스테이지 슬롯 리스트에 스테이지 슬롯 스크립트 추가
        m_listStageSlots.Add(script);
    }

    int SortSlot(PanelStageSelectStageSlotBase a, PanelStageSelectStageSlotBase b)
    {
        return a.name.CompareTo(b.name);
    }

    #region Event

    void MoveFinished()
    {
        m_CenterOnChild.Recenter();
    }

    void DragFinished()
    {
        UpdateCenterObject();
    }

    void OnStageSelect(StageInfo stageInfo)
    {
        // The stage is registered with StageManager first, then stored so the next OnUpdate starts
        // the phase change.
        StageManager.Instance.SetStageIndex(stageInfo.id, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);

        m_SelectStageInfo = stageInfo;
    }

    void OnClickLeftRight(bool isLeft)
    {
        Move(isLeft);
    }
    #endregion
}
