/*
 * Builds and drives a horizontally scrolling list of stage slots for choosing a matching stage,
 * then switches to the game-ready phase once a slot reports a selection. Slot objects are cloned
 * from a hidden template for each Matching and Matching100 stage and named by zero-padded view
 * order, so grid order and list order agree. A second list holds only the slots active for the
 * current mode, and all scrolling, centering and arrow logic indexes that list. Each time the
 * panel opens, OnIn chooses to rebuild, refilter or keep the slots, based on tutorial state,
 * language, game mode and server weekday.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PanelStageSelect : UIPopupPanel
{
    public GameObject panelMainMenuTutorial;

	public UICenterOnChild	uiCenterOnChild;
	public UIScrollView		dragablePanel;
	public UIGrid			uiGrid;

	/// <summary>
	/// Template cloned once per stage; it is hidden on the first open so it never shows as a slot
	/// itself.
	/// </summary>
	public GameObject		originalObject;

	/// <summary>
	/// Server weekday recorded by the last UpdateStageSlot and compared by IsChangeServerDayOfWeek.
	/// </summary>
	DayOfWeek				m_lastServerDayOfWeek = DayOfWeek.Monday;
    string                  m_lastLangage = string.Empty;

	CommonDefine.GameMode	m_lastGameMode = CommonDefine.GameMode.Invalid;
	/// <summary>
	/// False until IsChangeServerDayOfWeek first runs; that first call reports a change regardless
	/// of the weekday.
	/// </summary>
	bool					m_isCheckDayOfWeek;

	const float				loadStageDelayTime = 1f;
	/// <summary>
	/// Seconds between stage user count requests, which StageUserCntReq enforces through
	/// m_nextStageUserCntReqTime.
	/// </summary>
	const float				stageUserCntReqDelayTime = 600f;

	float					m_nextStageUserCntReqTime = 0f;
	
	/// <summary>
	/// Count of shown slots; UpdateArrow derives the rightmost scroll position from it.
	/// </summary>
	int						m_activeSlotCount;

	bool					m_bIsTutorial = false;
	/// <summary>
	/// Set once a phase change is issued, so UpdateStartGame doesn't call ChangePhase again on
	/// every frame while m_selectStageInfo stays set.
	/// </summary>
	bool					m_isChangePhase;

	StageInfo				m_selectStageInfo;
	GameObject				m_currentSelectObject;
	

	/// <summary>
	/// Every slot built from stage data, sorted by object name; the shown list is its active subset
	/// in the same order.
	/// </summary>
	List<PanelStageSelectStageSlotBase>	m_listStageSlots = new List<PanelStageSelectStageSlotBase>();
	List<PanelStageSelectStageSlotBase>	m_listShowStageSlots = new List<PanelStageSelectStageSlotBase>();

    public PanelStageSelectArrow panelStageSelectArrow
    { get { return PrefabManager.Instance.panelStageSelectArrow; } }

    protected override void OnIn(bool isFirstCall)
	{
        // The arrow panel is shared through PrefabManager, so its click delegate is reassigned on
        // every open to route presses to this panel.
        panelStageSelectArrow.SetClickDelegate(OnClickLeftRight);
		if( isFirstCall == true )
		{
			originalObject.SetActive(false);
		}
		
        if (uiCenterOnChild == null)
		{
			uiCenterOnChild = GetComponentInChildren<UICenterOnChild>();	
		}

		if( isFirstCall )
		{
			MakeStageInfo();
			UpdateStageSlot();
			uiCenterOnChild.onFinished = DragFinished;
			uiCenterOnChild.onStarted = DragStarted;

		    // A new single-mode player who hasn't cleared the beginner tutorial gets the
		    // single-slot tutorial layout on top of the normal build.
		    if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single
                && AccountManager.Instance.IsNewInstaller
				&& AccountManager.Instance.ClearBeginnerTutorial == false)
		    {
		        m_bIsTutorial = true;
		        MakeTutorialStageInfo();
		    }
		}
		else
		{
			if (m_bIsTutorial)
			{
			    // Once any tutorial condition stops holding, the first slot's tutorial offset is
			    // undone and normal filtering is reapplied.
			    if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single
                    || !AccountManager.Instance.IsNewInstaller
                    || AccountManager.Instance.ClearBeginnerTutorial)
			    {
			        DisableTutorialStageInfo();
			        UpdateStageSlot();
					m_bIsTutorial = false;
			    }
			}
		    else if (m_lastLangage != Localization.language)
            {
                MakeStageInfo();
                UpdateStageSlot();
            }
            else
			{
                // Slots are refiltered only when the mode changed, the server weekday changed
                // (always reported on the first check), or at most one slot is shown.
                if (m_lastGameMode != GameManager.Instance.CurrentGameMode
			        || IsChangeServerDayOfWeek()
			        || m_listShowStageSlots.Count <= 1)
			    {
			        UpdateStageSlot();
			    }
			}
		}

		StageUserCntReq();

        // 실제로 게임 스타트 버튼 눌렀을 때 넘어가지 않고, 이곳으로 돌아온 상태
        // 스테이지를 다시 선택하게 처리
        m_selectStageInfo = null;
		m_isChangePhase = false;

		// Online friends' stage info is re-requested only when the last notification is more than
		// 300 seconds old.
		if( BKNetwork.Instance.LastNotifyOnlineFriendsTime + 300f < TimeHelper.realtimeSinceStartup )
		{
			BKNetwork.Instance.RequestOnlineFriendStageInfo();
		}
		m_lastGameMode = GameManager.Instance.CurrentGameMode;
        m_lastLangage = Localization.language;

        // The drag-start callback is assigned only if none is set, so an existing handler isn't
        // overwritten.
        if (this.dragablePanel != null && this.dragablePanel.onDragStarted == null)
        {
            this.dragablePanel.onDragStarted = this.DragStarted;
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

		UpdateStartGame();
		UpdateArrow();
	}

	/// <summary>
	/// Finds the shown slot under the panel center, where panel x plus slot x lies within half a
	/// cell plus one unit of zero. It then springs the panel to the neighbouring slot, clamped at
	/// both ends. For example, with a cellWidth of 200 and a panel x of -400, the slot at 400
	/// matches, and moving right targets the slot at 600, so the panel goes to x -600.
	/// </summary>
	public void Move(bool isLeft)
	{
		int				slotCount = m_listShowStageSlots.Count;
		Vector3			panelPos = dragablePanel.transform.localPosition;

		Vector3			moveDirection = Vector3.zero;
		for( int i = 0; i < slotCount; i++ )
		{
			Vector3		slotPos = m_listShowStageSlots[i]._localPosition;

			if( Mathf.Abs( panelPos.x + slotPos.x ) < uiGrid.cellWidth / 2 + 1 )
			{
				int		addIndex = (isLeft == true) ? -1 : 1;
				int		nextIndex = Mathf.Clamp( i + addIndex, 0, slotCount - 1 );

				moveDirection = m_listShowStageSlots[ nextIndex ]._localPosition;
				moveDirection.x = -moveDirection.x;

				break;
			}
		}
		
		SpringPanel		spring = SpringPanel.Begin( dragablePanel.gameObject, moveDirection, 8.0f );
		// MoveFinished recenters so the panel snaps onto a slot and the centered object is
		// updated.
		spring.onFinished = MoveFinished;

		DragStarted();
	}

	void MoveToFirstStage()
	{
		//팝업 UI 숨기기
		panelMainMenuTutorial.SetActive(false);

		if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single )
		{
			MoveToFirstStageSingle();
		}
		else
		{
			MoveToFirstStageMulti();
		}
	}

	/// <summary>
	/// Walks the active shown slots while the player's chips can pay for each one, stops at the
	/// first it can't, and scrolls to the last affordable slot. moveIndex starts at -1, so three
	/// affordable slots give index 2 and a panel x of -2 * cellWidth. If even the first slot is
	/// unaffordable, nothing moves.
	/// </summary>
	void MoveToFirstStageMulti()
	{
        int                             moveIndex = -1;

		PanelStageSelectStageSlotBase	minStageSlot = null;
		foreach( var stageSlot in m_listShowStageSlots )
		{
            if (stageSlot._activeSelf == false)
                continue;

            StageInfo			stageInfo = stageSlot.GetStageInfo();

            if (stageInfo.IsPlayPossibleChip(AccountManager.Instance.Chip))
            {
                minStageSlot = stageSlot;
                moveIndex++;
            }
            else
            {
                break;
            }
		}

		if( minStageSlot != null )
		{
			dragablePanel.DisableSpring();
			dragablePanel.MoveRelative( new Vector3( -uiGrid.cellWidth * moveIndex, 0.0f, 0.0f ) - dragablePanel.transform.localPosition );

			SetCurrentSelectObject(minStageSlot.gameObject);
		}
	}

	/// <summary>
	/// Exactly the matching slot gets true and all the others false; a null selection sends false
	/// to every slot. DontRequireReceiver lets slots without the handler be skipped without error.
	/// </summary>
	void SetCurrentSelectObject( GameObject selectObj )
	{
		m_currentSelectObject = selectObj;

		for( int i = 0; i < m_listShowStageSlots.Count; ++i )
		{
			if( m_listShowStageSlots[ i ].gameObject == m_currentSelectObject )
			{
				m_listShowStageSlots[ i ].gameObject.SendMessage( "SetCurrentStageSlot", true, SendMessageOptions.DontRequireReceiver );
			}
			else
			{
				m_listShowStageSlots[ i ].gameObject.SendMessage( "SetCurrentStageSlot", false, SendMessageOptions.DontRequireReceiver );
			}
		}
	}

	/// <summary>
	/// During a drag no slot is selected, and every shown slot is sent true.
	/// </summary>
	void DragStarted()
	{
		m_currentSelectObject = null;

		for( int i = 0; i < m_listShowStageSlots.Count; ++i )
		{
			if( m_listShowStageSlots[ i ].gameObject != null )
			{
				m_listShowStageSlots[ i ].gameObject.SendMessage( "SetCurrentStageSlot", true, SendMessageOptions.DontRequireReceiver );
			}
		}
	}

	/// <summary>
	/// Takes the first active shown slot, so moveIndex ends at 0 and the panel snaps to x 0.
	/// </summary>
	void MoveToFirstStageSingle()
	{
		int								moveIndex = -1;

		PanelStageSelectStageSlotBase	minStageSlot = null;
		foreach( var stageSlot in m_listShowStageSlots )
		{
			if( stageSlot._activeSelf == false ) continue;

			minStageSlot = stageSlot;
			moveIndex++;

			break;
		}

		if( minStageSlot != null )
		{
			dragablePanel.DisableSpring();
			dragablePanel.MoveRelative( new Vector3( -uiGrid.cellWidth * moveIndex, 0.0f, 0.0f ) - dragablePanel.transform.localPosition );

			SetCurrentSelectObject(minStageSlot.gameObject);
		}
	}

	void StageUserCntReq()
	{
		if( TimeHelper.time >= m_nextStageUserCntReqTime )
		{
			BKNetwork.Instance.StageUserCntReq();
			m_nextStageUserCntReqTime = TimeHelper.time + stageUserCntReqDelayTime;
		}
	}


	void UpdateCenterObject()
	{
		// Messages go out only when the centered object differs from the recorded one.
		if( m_currentSelectObject != uiCenterOnChild.centeredObject )
		{
			SetCurrentSelectObject(uiCenterOnChild.centeredObject);
		}	
	}

	void UpdateStartGame()
	{
		if( m_selectStageInfo != null &&
			m_isChangePhase == false )
        {
            // Single stage types go to SingleGameReady; every other type goes to GameReady.
            if (m_selectStageInfo.stageType == CommonDefine.StageType.Single)
            {
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameReady);
            }
            else
            {
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
            }
			m_isChangePhase = true;
		}
	}

	void UpdateArrow()
	{
		// 왼쪽으로 움직일 수 있나.
		int			slotCount = m_activeSlotCount;

		float		maxRightPos = uiGrid.cellWidth * ( slotCount - 1 );
		// Panel x grows negative as the list scrolls right, so its negation is the distance from
		// the first slot. With 5 slots and a cellWidth of 200, the maximum is 800, the left arrow
		// shows past 100, and the right arrow hides from 700 on.
		float		currentRightPos = -dragablePanel.transform.localPosition.x;

		// 왼쪽 화살표
		bool		showLeft = ( currentRightPos > uiGrid.cellWidth / 2 ) ? true : false;
		// 오른쪽 화살표.
		bool		showRight = ( currentRightPos < maxRightPos - uiGrid.cellWidth / 2 ) ? true : false;

        panelStageSelectArrow.ShowLeft(showLeft);
        panelStageSelectArrow.ShowRight(showRight);
	}

	void DisableStageSlot()
	{
		for( int i = 0; i < m_listStageSlots.Count; i++ )
		{
			if( m_listStageSlots[ i ] != null )
			{
				m_listStageSlots[ i ].gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Hides every slot and shows only the first created one with its tutorial arrow, snapped to x
	/// 0. It needs at least one slot, and the first slot must be a PanelStageSelectStageSlot. The
	/// slot's z shifts by -40 and its UIDragScrollView is disabled, so dragging it doesn't scroll
	/// the list. Setting the count to 1 hides both arrows.
	/// </summary>
	void MakeTutorialStageInfo()
	{
		panelMainMenuTutorial.SetActive(true);

		DisableStageSlot();
		
		m_listShowStageSlots.Clear();
		m_listShowStageSlots.Add( m_listStageSlots[ 0 ] );

		if( m_listShowStageSlots[ 0 ] != null )
		{
			m_listShowStageSlots[ 0 ].gameObject.SetActive( true );
			( (PanelStageSelectStageSlot)m_listShowStageSlots[ 0 ] ).SetTutorialArrow( true );
			dragablePanel.DisableSpring();
			dragablePanel.MoveRelative( new Vector3( 0.0f, 0.0f, 0.0f ) - dragablePanel.transform.localPosition );

			var stageSlotObj = m_listShowStageSlots[0].gameObject;
			var stageSlotPos = stageSlotObj.transform.localPosition;
			stageSlotPos.z = -40.0f;
			stageSlotObj.transform.localPosition = stageSlotPos;

			var dragScrollView = stageSlotObj.GetComponent<UIDragScrollView>();
			dragScrollView.enabled = false;

			SetCurrentSelectObject(stageSlotObj);

			m_activeSlotCount = 1;
		}

		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
		uiCenterOnChild.Recenter();	
	}

	void DisableTutorialStageInfo()
	{
        var firstObj = m_listStageSlots[0];
        if (firstObj != null)
        {
            ((PanelStageSelectStageSlot)firstObj).SetTutorialArrow(false);

            // Adds back the 40 units of z that MakeTutorialStageInfo subtracted.
            var firstObjPos = firstObj.transform.localPosition;
            firstObjPos.z += 40.0f;
            firstObj.transform.localPosition = firstObjPos;
        }
	}

	//-----------------------------------------------------------------------------
	// StageInfo
	//-----------------------------------------------------------------------------


	void MakeStageInfo()
	{
		m_activeSlotCount = 0;
        m_listShowStageSlots.Clear();
        foreach (var obj in m_listStageSlots)
        {
            // DestroyImmediate removes the old children before Reposition runs, whereas a deferred
            // Destroy would leave them under the grid until the end of the frame.
            DestroyImmediate(obj.gameObject);
        }
		m_listStageSlots.Clear();

        var foundStages = StageInfoManager.Instance.GetStageInfos( CommonDefine.StageType.Matching );
		for( int i = 0; i < foundStages.Count; ++i )
        {
            StageInfo      stageInfo = foundStages[i];
            if (stageInfo != null)
            {
                MakeStageInfo(stageInfo);
            }
        }

        foundStages = StageInfoManager.Instance.GetStageInfos( CommonDefine.StageType.Matching100 );
        for (int i = 0; i < foundStages.Count; ++i)
        {
            StageInfo      stageInfo = foundStages[i];
            if (stageInfo != null)
            {
                MakeStageInfo(stageInfo);
            }
        }

		// Alphabetic grid sorting orders children by their zero-padded names, and SortSlot gives
		// the list the same order, so a list index matches a grid position. View orders 3 and 12
		// become "003" and "012", which compare correctly as strings.
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();

		m_listStageSlots.Sort( SortSlot );
		uiCenterOnChild.Recenter();	
	}

	void UpdateStageSlot()
	{
		m_activeSlotCount = 0;
		m_listShowStageSlots.Clear();

        StageInfo   stageInfo = null;
        bool        bActive = true;
        bool        bIsWithFriendGame = GameManager.Instance.IsWithFriendGame();

		for( int i = 0; i < m_listStageSlots.Count; ++i )
		{
			if( m_listStageSlots[ i ] == null )
            {
                continue;
            }

            stageInfo = m_listStageSlots[i].GetStageInfo();
            // A slot shows only if it isn't the beginner stage and is Matching or Matching100; in
            // a friend game it must also allow friend battles. ChangeMode runs on every slot,
            // shown or not.
            bActive = stageInfo.id != ShardConfigInfo.Instance.BeginnerStageID
				&& ( stageInfo.stageType == CommonDefine.StageType.Matching || stageInfo.stageType == CommonDefine.StageType.Matching100 );

            if (bIsWithFriendGame && bActive)
            {
                bActive = stageInfo.isAllowFriendBattle;
            }

			m_listStageSlots[ i ].SetActive( bActive );
			m_listStageSlots[ i ].ChangeMode();

			if( bActive == true )
			{
				m_activeSlotCount++;
				m_listShowStageSlots.Add( m_listStageSlots[ i ] );
			}
		}

        uiGrid.Reposition();
		MoveToFirstStage();

		m_lastServerDayOfWeek = BKNetwork.Instance.ServerTime.DayOfWeek;
	}

	void MakeStageInfo( StageInfo stageInfo )
	{
		GameObject		newObject = Instantiate( originalObject ) as GameObject;

        // Each clone starts inactive, and UpdateStageSlot later decides whether it shows.
        newObject.SetActive( false );
        newObject.name = string.Format("{0:000}", stageInfo.viewOrder);
        PanelStageSelectStageSlotBase stageSlot = newObject.GetComponent<PanelStageSelectStageSlotBase>();

        // Play binds the stage to the slot and passes OnStageSelect as its selection callback.
        stageSlot.Play(stageInfo, OnStageSelect);

		Utility.SetParentSaveChildLocalTranform( uiGrid.transform, newObject.transform );
		m_listStageSlots.Add( stageSlot );
	}

	bool IsChangeServerDayOfWeek()
	{
		if( m_isCheckDayOfWeek == false )
		{
			m_isCheckDayOfWeek = true;
			return true;
		}

		return ( m_lastServerDayOfWeek != BKNetwork.Instance.ServerTime.DayOfWeek );
	}

	int SortSlot( PanelStageSelectStageSlotBase a, PanelStageSelectStageSlotBase b )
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

	void OnStageSelect( StageInfo stageInfo )
	{
		// Records the chosen stage for the local player on the current lane. The next OnUpdate
		// acts on m_selectStageInfo through UpdateStartGame.
		StageManager.Instance.SetStageIndex( stageInfo.id, 
											 CommonDefine.StageObjectKeys.My,
											 EquipmentManager.Instance.CurrentLaneId );

		m_selectStageInfo = stageInfo;
	}

    void OnClickLeftRight(bool isLeft)
    {
        Move(isLeft);
    }
}
