/*
 * Shows the tournament stages as a horizontally scrolling row of slots, lets the player page
 * between them with arrows or drags, and sends a join request when a slot reports a selection. On
 * open, OnIn builds one slot per stage from two hidden templates (multi-round stages use the
 * second), orders them by view order, activates them and scrolls to the stage joined last.
 * Centering drives selection: when a drag or arrow move settles, the centered slot is marked
 * current and the others are not, so only its buttons respond. A selection calls JoinTournamentReq
 * with JoinTournamentAck as the reply handler, which on success records the stage and switches to
 * the tournament-ready phase.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelTournamentStageSelect : UIPopupPanel
{
	public UICenterOnChild uiCenterOnChild;
	public UIScrollView dragablePanel;
	public UIGrid uiGrid;
	public GameObject originalObject1;
	public GameObject originalObject2;

	private const float loadStageDelayTime = 1.0f;
	/// <summary>
	/// Minimum gap, in TimeHelper.time seconds, between two stage user-count requests (see
	/// StageUserCntReq).
	/// </summary>
	private const float stageUserCntReqDelayTime = 600f;

	private bool m_bIsTutorial = false;
	/// <summary>
	/// Stage ID of the last successful join; MoveToFirstStage looks for it when the slots are
	/// rebuilt, and -1 matches no stage.
	/// </summary>
	private int m_nOldSelectStageID = -1;
	private TournamentStageInfo m_selectStageInfo = null;
	private int m_nSelectRound = 0;
	private GameObject m_currentSelectObject = null;
	private float m_nextStageUserCntReqTime = 0;
	private string m_lastLangage = string.Empty;
	/// <summary>
	/// Always equal to the number of slots in m_listShowStageSlots after UpdateStageSlot;
	/// UpdateArrow uses it to find the scroll end.
	/// </summary>
	private int m_activeSlotCount = 0;
	/// <summary>
	/// Every slot created by MakeStageInfo, kept in view-order name order; these are the objects
	/// destroyed on rebuild.
	/// </summary>
	private List<PanelTournamentStageSelectStageSlotBase> m_listStageSlots = new List<PanelTournamentStageSelectStageSlotBase>();
	private List<PanelTournamentStageSelectStageSlotBase> m_listShowStageSlots = new List<PanelTournamentStageSelectStageSlotBase>();
	bool m_bIsTicket = false;

	public PanelStageSelectArrow panelStageSelectArrow{ get{ return PrefabManager.Instance.panelStageSelectArrow; } }
	
	protected override void OnIn(bool isFirstCall)
	{
		panelStageSelectArrow.SetClickDelegate(OnClickLeftRight);
		if (isFirstCall)
		{
			originalObject1.SetActive(false);
			originalObject2.SetActive(false);
			// The templates are hidden so only their clones appear in the grid.
			MakeStageInfo();
			UpdateStageSlot();

			uiCenterOnChild.onFinished = DragFinished;
			uiCenterOnChild.onStarted = DragStarted;
		}

		if (uiCenterOnChild == null)
		{
			uiCenterOnChild = GetComponentInChildren<UICenterOnChild>();
		}

		// Slot labels are localized text set when the slots are built, so a language change since
		// the last open means rebuilding them all.
		if (m_lastLangage != Localization.language)
		{
			MakeStageInfo();
			UpdateStageSlot();
		}

		StageUserCntReq();
		m_selectStageInfo = null;

		// Online friend stage info is refreshed at most once per 300 seconds of real time, checked
		// each time the panel opens.
		if (BKNetwork.Instance.LastNotifyOnlineFriendsTime + 300f < TimeHelper.realtimeSinceStartup)
		{
			BKNetwork.Instance.RequestOnlineFriendStageInfo();
		}

		m_lastLangage = Localization.language;

		if (dragablePanel != null && dragablePanel.onDragStarted == null)
		{
			dragablePanel.onDragStarted = DragStarted;
		}

		DailyPopupUI.Instance.Open(CommonDefine.DailyLocation.MainMenu);
	}

	protected override void OnOut()
	{
		base.OnOut();
	}

	protected override void OnUpdate()
	{
		if (IsInOrOutAnimationPlaying)
			return;

		UpdateArrow();
	}

	/// <summary>
	/// Pages one slot left or right. The slot whose position cancels the panel offset to within
	/// half a cell plus one is taken as current; e.g. cellWidth 400, panel x -800 and slot x 800
	/// give 0 &lt; 201, so moving right targets the next slot at 1200 and springs the panel to x
	/// -1200. The index is clamped to the list, so the ends do not move further, and if no slot is
	/// near the center the target stays zero.
	/// </summary>
	public void Move(bool isLeft)
	{
		int slotCountMinusOne = m_listShowStageSlots.Count;

		Vector3 currPositobn = dragablePanel.transform.localPosition;

		Vector3 target = Vector3.zero;

		for (int i = 0; i < slotCountMinusOne; ++i)
		{	
			if (Mathf.Abs(currPositobn.x + m_listShowStageSlots[i]._localPosition.x) < uiGrid.cellWidth/2f + 1f)
			{
				int nextStageNum = Mathf.Clamp(i + (isLeft ? -1 : 1), 0, slotCountMinusOne - 1);
				target = m_listShowStageSlots[nextStageNum]._localPosition;
				target.x = -target.x;
				break;
			}
		}

		SpringPanel springPanel = SpringPanel.Begin(dragablePanel.gameObject, target, 8);
		// When the spring ends, MoveFinished recenters, and the center-on-child finish callback
		// then picks the new current slot; DragStarted clears the selection meanwhile.
		springPanel.onFinished = MoveFinished;
		DragStarted();
	}

	/// <summary>
	/// Finds the shown, active slot whose stage was joined last and, if found, moves the scroll
	/// view there with the spring disabled and marks that slot current; with no match the position
	/// is left as it is.
	/// </summary>
	void MoveToFirstStage()
	{
		int nOffSetSlotNum = -1;
		PanelTournamentStageSelectStageSlotBase tmpObj = null;
		foreach ( PanelTournamentStageSelectStageSlotBase stageInfoSlot in m_listShowStageSlots)
		{
			if (stageInfoSlot._activeSelf == false)
				continue;

			TournamentStageInfo stageInfo = stageInfoSlot.GetStageInfo();

			if(m_nOldSelectStageID == stageInfo.nID)
			{
				tmpObj = stageInfoSlot;
				++nOffSetSlotNum;
				break;
			}
		}

		if(tmpObj != null)
		{
			dragablePanel.DisableSpring();
			dragablePanel.MoveRelative(new Vector3(-uiGrid.cellWidth * nOffSetSlotNum , 0 , 0) -  dragablePanel.transform.localPosition);
			SetCurrentSelectObject(tmpObj.gameObject);
		}
	}

	/// <summary>
	/// Throttles the user-count request: one call, then none until stageUserCntReqDelayTime seconds
	/// of TimeHelper.time have passed.
	/// </summary>
	void StageUserCntReq()
	{
		if(TimeHelper.time >= m_nextStageUserCntReqTime)
		{
			BKNetwork.Instance.StageUserCntReq();
			m_nextStageUserCntReqTime = TimeHelper.time + stageUserCntReqDelayTime ;
		}
	}

	void UpdateCenterObject()
	{
		if (m_currentSelectObject != uiCenterOnChild.centeredObject)
		{
			SetCurrentSelectObject(uiCenterOnChild.centeredObject);
		}
	}

	/// <summary>
	/// Only the matching slot receives true and all others false; slots toggle their buttons from
	/// this flag.
	/// </summary>
	void SetCurrentSelectObject(GameObject selectObj)
	{
		m_currentSelectObject = selectObj;

		for (int i = 0; i < m_listShowStageSlots.Count; ++i)
		{
			if (m_listShowStageSlots[i].gameObject == m_currentSelectObject)
			{
				// SetCurrentStageSlot is reached by its name as a string, so renaming it in the
				// slot classes silently stops these calls, as DontRequireReceiver ignores a
				// missing method.
				m_listShowStageSlots[i].gameObject.SendMessage("SetCurrentStageSlot", true, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				m_listShowStageSlots[i].gameObject.SendMessage("SetCurrentStageSlot", false, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// While dragging no slot is selected and every shown slot is told it is current, until
	/// DragFinished picks the centered one.
	/// </summary>
	void DragStarted()
	{
		m_currentSelectObject = null;

		for (int i = 0; i < m_listShowStageSlots.Count; ++i)
		{
			if (m_listShowStageSlots[i].gameObject != null)
			{
				m_listShowStageSlots[i].gameObject.SendMessage("SetCurrentStageSlot", true, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Shows the left arrow once scrolled past half a cell and the right arrow until within half a
	/// cell of the last slot. E.g. cellWidth 400 and 3 slots give endPoint 800: at 0 only the right
	/// arrow shows (0 &lt; 600), at 800 only the left.
	/// </summary>
	private void UpdateArrow()
	{
		int slotCount = m_activeSlotCount;

		float endPoint = uiGrid.cellWidth * (slotCount - 1);

		float currPoint = -dragablePanel.transform.localPosition.x;

		bool leftArrow = currPoint > (uiGrid.cellWidth/2f);
		bool rightArrow = currPoint < (endPoint - uiGrid.cellWidth/2f);

		panelStageSelectArrow.ShowLeft(leftArrow);
		panelStageSelectArrow.ShowRight(rightArrow);
	}

	/// <summary>
	/// Rebuilds all slots from TournamentStageInfoManager. DestroyImmediate removes the old objects
	/// in the same frame so the following Reposition lays out only the new ones.
	/// </summary>
	private void MakeStageInfo()
	{
		m_activeSlotCount = 0;
		m_listShowStageSlots.Clear();

		foreach(PanelTournamentStageSelectStageSlotBase obj in m_listStageSlots)
		{
			DestroyImmediate(obj.gameObject);				
		}

		m_listStageSlots.Clear();

		TournamentStageInfo[] stageInfos = TournamentStageInfoManager.Instance.GetStageInfos ();

		foreach (TournamentStageInfo stageInfo in stageInfos)
		{
			MakeStageInfo(stageInfo);
		}

		// Slot names are the view order padded to three digits, so alphabetic grid order and
		// SortSlot match numeric order: view order 7 becomes "007" and sorts before "012", where
		// unpadded "12" would sort before "7".
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();

		m_listStageSlots.Sort(SortSlot);

		uiCenterOnChild.Recenter();        
	}

	/// <summary>
	/// Activates every slot, lets it refresh through ChangeMode and lists it as shown, then lays
	/// out the grid and scrolls to the last joined stage.
	/// </summary>
	private void UpdateStageSlot()
	{
		m_activeSlotCount = 0;
		m_listShowStageSlots.Clear();

		foreach(PanelTournamentStageSelectStageSlotBase stageSlot in m_listStageSlots )
		{
			stageSlot.SetActive(true);
			stageSlot.ChangeMode();

			++m_activeSlotCount;

			m_listShowStageSlots.Add(stageSlot);
		}

		uiGrid.Reposition();
		MoveToFirstStage();
	}

	private void MakeStageInfo(TournamentStageInfo stageInfo)
	{
		GameObject originalObject = null;
		// Stages with more than one round use the second template, whose slot offers per-round
		// buttons; single-round stages use the first.
		if(stageInfo.nRoundCnt > 1)
		{
			originalObject = Instantiate(originalObject2);	
		}
		else
		{
			originalObject = Instantiate(originalObject1);
		}

		originalObject.SetActive(true);

		originalObject.name = string.Format("{0:000}", stageInfo.nViewOrder);
		PanelTournamentStageSelectStageSlotBase panelStageSlot = originalObject.GetComponent<PanelTournamentStageSelectStageSlotBase>();
		// Hands the slot its stage data and OnStageSelect as the callback it calls with a round
		// number when the player chooses to play.
		panelStageSlot.Play(stageInfo, OnStageSelect );

		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, originalObject.transform);

		m_listStageSlots.Add(panelStageSlot);
	}

	int SortSlot(PanelTournamentStageSelectStageSlotBase a, PanelTournamentStageSelectStageSlotBase b)
	{
		return a.name.CompareTo(b.name);
	}

	void MoveFinished()
	{
		uiCenterOnChild.Recenter();             
	}

	void DragFinished()
	{
		UpdateCenterObject();
	}

	void OnStageSelect(int nRound, TournamentStageInfo stageInfo)
	{
        // Selections during the panel's in or out animation are ignored.
        if(IsInOrOutAnimationPlaying)
            return;

        m_bIsTicket = TournamentManager.Instance.GetRound2Ticket(stageInfo.nID) >= 1;
		// Input is blocked for up to 10 seconds, or until JoinTournamentAck closes the block, so
		// the stage cannot be chosen twice while waiting.
		UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
		m_selectStageInfo = stageInfo;
		m_nSelectRound = nRound;
		// The callback is assigned before the request is sent, so the reply reaches this panel.
		BKNetwork.Instance.JoinTournamentAck = JoinTournamentAck;
		BKNetwork.Instance.JoinTournamentReq(m_selectStageInfo.nID, nRound);
	}

	void JoinTournamentAck(int nErrorCode)
	{
		UIPopupPanelManager.Instance.CloseTouchDefence();

		// An error code of 1 means success here. The stage ID is kept for MoveToFirstStage, and
		// the stage, round and match data are set before the phase changes.
		if (nErrorCode == 1)
		{
			m_nOldSelectStageID = m_selectStageInfo.nID;
			TournamentManager.Instance.SetStageIndex(m_selectStageInfo.nID, m_nSelectRound);
			TournamentManager.Instance.IsNextRound = true;
			TournamentManager.Instance.InitMatchData();
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.TournamentReady);
		}
		else
		{
			// Any other code is cast to the common error enum, and its name is used as the
			// localization key for the message.
			BowlingKingCommon.COMMON_ERROR_CODE errorCode = (BowlingKingCommon.COMMON_ERROR_CODE)nErrorCode;
			PopupUI.Instance.OpenServerMessage(Localization.Get("Error_Title"), Localization.Get(errorCode.ToString()), null);
		}
	}

	void OnClickLeftRight(bool isLeft)
	{
		Move(isLeft);
	}
}
