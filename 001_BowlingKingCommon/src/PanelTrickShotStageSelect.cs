/*
 * Lays out a horizontal strip of stage slots and keeps three things in step with it. DragFinished
 * tells every slot through SendMessage which one is centred. UpdateArrow recomputes the left and
 * right arrows each update from the scroll offset. OnStageSelect records the chosen stage, and
 * UpdateStartGame turns it into one phase change. An arrow click springs the panel to the
 * neighbouring visible slot and then recenters it, so a click ends the same way as a drag.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Stage select of the trick-shot mode: one slot per TrickShot stage, cloned from originalObject
/// under uiGrid. Picking a slot sets the stage and starts GameReady on the next update.
/// </summary>
public class PanelTrickShotStageSelect : UIPopupPanel
{
	public UICenterOnChild	uiCenterOnChild;
	public UIScrollView		dragablePanel;
	public UIGrid			uiGrid;

	public GameObject		originalObject;

	/// <summary>
	/// Language seen at the last OnIn; when the current language differs, OnIn rebuilds every slot.
	/// </summary>
	string					m_lastLangage = string.Empty;
	/// <summary>
	/// Keeps one selection from calling ChangePhase more than once; OnIn resets it.
	/// </summary>
	bool					m_isChangePhase;
	StageInfo				m_selectStageInfo;
	GameObject				m_currentSelectObject;

	List<PanelStageSelectStageSlotBase>	m_listStageSlots = new List<PanelStageSelectStageSlotBase>();

	public PanelStageSelectArrow panelStageSelectArrow
	{ get { return PrefabManager.Instance.panelStageSelectArrow; } }

	/// <summary>
	/// Slots are rebuilt on the first opening and after a language change.
	/// </summary>
	protected override void OnIn(bool isFirstCall)
	{
		panelStageSelectArrow.SetClickDelegate(OnClickLeftRight);

		if (isFirstCall)
		{
			// Hidden so the template itself never shows in the strip; each clone's visibility is
			// set in the loop further down.
			originalObject.SetActive(false);
			uiCenterOnChild.onFinished = DragFinished;
		}

		if (isFirstCall || m_lastLangage != Localization.language)
		{
			MakeStageInfo();
		}

		// Friend games show only the stages that allow them.
		bool bIsWithFriendGame = GameManager.Instance.IsWithFriendGame();
		foreach (PanelStageSelectStageSlotBase slot in m_listStageSlots)
		{
			// A slot is shown outside friend games, or when its stage allows friend battles. Move
			// and UpdateArrow count only slots whose _activeSelf is set.
			slot.SetActive(bIsWithFriendGame == false || slot.GetStageInfo().isAllowFriendBattle);
			slot.ChangeMode();
		}
		// The set of shown slots can differ from the last opening, so the grid and the centre are
		// refreshed here.
		uiGrid.Reposition();
		uiCenterOnChild.Recenter();

		// On return the stage is chosen again.
		m_selectStageInfo = null;
		// Cleared together with m_selectStageInfo, so UpdateStartGame waits for a new pick.
		m_isChangePhase = false;
		m_lastLangage = Localization.language;
	}

	protected override void OnUpdate()
	{
		// No phase change and no arrow update happen while the panel animates in or out.
		if (IsInOrOutAnimationPlaying)
			return;

		UpdateStartGame();
		UpdateArrow();
	}

	void MakeStageInfo()
	{
		foreach (PanelStageSelectStageSlotBase slot in m_listStageSlots)
		{
			// DestroyImmediate takes the old slots out of the grid before the new ones are
			// parented and sorted in the same call.
			DestroyImmediate(slot.gameObject);
		}
		m_listStageSlots.Clear();

		foreach (StageInfo stageInfo in StageInfoManager.Instance.GetStageInfos(CommonDefine.StageType.TrickShot))
		{
			if (stageInfo == null)
				continue;

			GameObject newObject = Instantiate(originalObject) as GameObject;
			// Zero padding makes name order follow viewOrder.
			newObject.name = string.Format("{0:000}", stageInfo.viewOrder);
			PanelStageSelectStageSlotBase stageSlot = newObject.GetComponent<PanelStageSelectStageSlotBase>();
			stageSlot.Play(stageInfo, OnStageSelect);

			Utility.SetParentSaveChildLocalTranform(uiGrid.transform, newObject.transform);
			m_listStageSlots.Add(stageSlot);
		}

		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		// Sorting the list by the same zero-padded names keeps list order equal to on-screen
		// order, which Move relies on when it steps one index. For example, viewOrder 2 and 10
		// give "002" before "010", where "10" would sort before "2".
		m_listStageSlots.Sort((a, b) => a.name.CompareTo(b.name));
	}

	/// <summary>
	/// Springs one active slot left or right of the one at the panel centre.
	/// </summary>
	void Move(bool isLeft)
	{
		List<PanelStageSelectStageSlotBase> listShow = m_listStageSlots.FindAll(slot => slot._activeSelf);
		Vector3 panelPos = dragablePanel.transform.localPosition;
		Vector3 moveDirection = Vector3.zero;

		for (int i = 0; i < listShow.Count; i++)
		{
			// The centred slot is the one whose position, offset by the panel's, lies within half
			// a cell plus 1. For example, with cellWidth 200 and panel x -400, a slot at x 400
			// gives |0| < 101.
			if (Mathf.Abs(panelPos.x + listShow[i]._localPosition.x) < uiGrid.cellWidth / 2 + 1)
			{
				// The index is clamped, so at either end the panel springs back onto the same
				// slot. If no slot is centred, the target stays Vector3.zero.
				int nextIndex = Mathf.Clamp(i + (isLeft ? -1 : 1), 0, listShow.Count - 1);
				moveDirection = listShow[nextIndex]._localPosition;
				// The panel must move opposite to the slot's offset to bring that slot to the
				// centre.
				moveDirection.x = -moveDirection.x;
				break;
			}
		}

		SpringPanel spring = SpringPanel.Begin(dragablePanel.gameObject, moveDirection, 8.0f);
		spring.onFinished = MoveFinished;
	}

	void UpdateStartGame()
	{
		if (m_selectStageInfo != null && m_isChangePhase == false)
		{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
			m_isChangePhase = true;
		}
	}

	void UpdateArrow()
	{
		int slotCount = m_listStageSlots.FindAll(slot => slot._activeSelf).Count;
		float maxRightPos = uiGrid.cellWidth * (slotCount - 1);
		float currentRightPos = -dragablePanel.transform.localPosition.x;

		// With 4 visible slots and cellWidth 200, maxRightPos is 600. The left arrow shows past an
		// offset of 100, and the right arrow shows below 500.
		panelStageSelectArrow.ShowLeft(currentRightPos > uiGrid.cellWidth / 2);
		panelStageSelectArrow.ShowRight(currentRightPos < maxRightPos - uiGrid.cellWidth / 2);
	}

	void SetCurrentSelectObject(GameObject selectObj)
	{
		m_currentSelectObject = selectObj;

		foreach (PanelStageSelectStageSlotBase slot in m_listStageSlots)
		{
			// Only the centred slot receives true. DontRequireReceiver lets slots without a
			// SetCurrentStageSlot handler pass without error.
			slot.gameObject.SendMessage("SetCurrentStageSlot", slot.gameObject == m_currentSelectObject, SendMessageOptions.DontRequireReceiver);
		}
	}

	void MoveFinished()
	{
		uiCenterOnChild.Recenter();
	}

	void DragFinished()
	{
		if (m_currentSelectObject != uiCenterOnChild.centeredObject)
		{
			SetCurrentSelectObject(uiCenterOnChild.centeredObject);
		}
	}

	void OnStageSelect(StageInfo stageInfo)
	{
		// The stage is set at once, but the phase change waits for the next OnUpdate.
		StageManager.Instance.SetStageIndex(stageInfo.id, CommonDefine.StageObjectKeys.My, EquipmentManager.Instance.CurrentLaneId);

		m_selectStageInfo = stageInfo;
	}

	void OnClickLeftRight(bool isLeft)
	{
		Move(isLeft);
	}
}
