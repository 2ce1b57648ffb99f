/*
 * Keeps the lane list in step with the player's equipment. OnEnable rebuilds all lane slots when
 * the language, the equipped lane or the owned-lane count has changed. Update refreshes slot state
 * when the equipped lane or count changes. In every other frame it compares each slot's lane with
 * the player's record for that lane and replays the slot when IsNeedUpdate reports a difference,
 * so changes that leave id and count alone still reach the display.
 */
using UnityEngine;
using System.Collections.Generic;


public class PanelPopupChangeBallTapLane : MonoBehaviourObject
{
	public UIGrid			uiGrid;
	public GameObject 		originalObject;
	public UIWrapContent	uiWarpContent;

	private int				m_lastLaneId;
	private int				m_lastLaneCount;
	private string			m_lastLangage = string.Empty;
	private List<PanelPopupChangeLaneSlot> m_listLaneSlots = new List<PanelPopupChangeLaneSlot>();

	private void Start()
	{
		// The template is hidden, so clones start inactive until MakeSlot has called Play on them.
		originalObject.SetActive( false );

		m_lastLaneId	= EquipmentManager.Instance.CurrentLaneId;
		m_lastLaneCount	= EquipmentManager.Instance.LaneCount;
	}
	
	private void OnEnable()
	{
		int currentLaneId = EquipmentManager.Instance.CurrentLaneId;
		int currentLaneCount = EquipmentManager.Instance.LaneCount;

		if ( m_lastLangage != Localization.language || currentLaneId != m_lastLaneId || m_lastLaneCount != currentLaneCount )
		{
			ClearSlots();
			MakeShopLaneSlot();

			m_lastLangage	= Localization.language;
			m_lastLaneId	= currentLaneId;
			m_lastLaneCount	= currentLaneCount;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		int currentLaneId = EquipmentManager.Instance.CurrentLaneId;
		int currentLaneCount = EquipmentManager.Instance.LaneCount;
		if ( currentLaneId != m_lastLaneId || m_lastLaneCount != currentLaneCount  )
		{
			foreach( PanelPopupChangeLaneSlot laneSlot in m_listLaneSlots )
			{
				laneSlot.UpdateState();
			}
		}
		else
		{

			foreach( PanelPopupChangeLaneSlot laneSlot in m_listLaneSlots )
			{
				LaneInfo info = laneSlot.LaneInfo; 
				if ( info == null )
				{
					continue;
				}

				// Slots whose lane has no record in EquipmentManager are skipped.
				CollectEquipmentInfo myInfo = EquipmentManager.Instance.GetCollectEquipmentInfo( info.id ); 
				if ( null == myInfo )
				{
					continue;
				}

				// The cast requires the record stored for a lane id to be a LaneInfo.
				LaneInfo myLaneInfo = (LaneInfo)myInfo;

				if ( laneSlot.IsNeedUpdate( myLaneInfo ) )
				{
					laneSlot.Play( myLaneInfo );
				}
			}
		}

		m_lastLaneId	=  currentLaneId;
		m_lastLaneCount	=  currentLaneCount;
	}

	private void ClearSlots()
	{
		foreach( PanelPopupChangeLaneSlot laneSlot in m_listLaneSlots )
		{
			// Immediate destruction keeps removed slots out of the grid's Reposition.
			DestroyImmediate( laneSlot.gameObject );
		}
		m_listLaneSlots.Clear();
	}

	private void MakeShopLaneSlot()
	{
		ClearSlots();

		CollectEquipmentShopProductInfo[] shopItemList = ShopInfoManager.Instance.GetCollectEquipmentProductInfo( CollectEquipmentShopProductInfo.Type.Lane );
		// The foreach casts each element to LaneShopProductInfo, so the array for Type.Lane must
		// contain only that type.
		foreach( LaneShopProductInfo info in shopItemList )
		{
			// Only Display products are listed, with no spin-event case, unless the lane is
			// already owned.
			if( info.displayTypeB != CollectEquipmentShopProductInfo.DisplayType.Display &&
				false == EquipmentManager.Instance.IsMyCollectEquipment( info.id ) ) // 표시되지 않는 제품을 제외
			{
				continue;
			}

			// Besides the buy and sale cost types, this also checks directBuyCostType for a store
			// purchase.
			if( ABTestManager.Instance.IsPurchase == false && ( info.buyCostType == CommonDefine.CostType.CashPurchase || info.buySaleCostType == CommonDefine.CostType.CashPurchase || info.directBuyCostType == CommonDefine.CostType.CashPurchase ) && false == EquipmentManager.Instance.IsMyCollectEquipment( info.id ) ) // 구매 이벤트
			{
				continue;
			}

			GameObject newSlot = MakeSlot(info);
			Utility.SetParentSaveChildLocalTranform( uiGrid.transform, newSlot.transform );
		}

		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
		
		if( uiWarpContent == null )
		{
			uiWarpContent = uiGrid.transform.GetComponent< UIWrapContent >();
		}
		else
		{
			uiWarpContent.SortAlphabetically();
		}
	}

	private GameObject MakeSlot( LaneShopProductInfo info )
	{
		GameObject go = GameObject.Instantiate( originalObject ) as GameObject;
		PanelPopupChangeLaneSlot slot = go.GetComponent<PanelPopupChangeLaneSlot>();
		slot.Play( info );
		m_listLaneSlots.Add( slot );
		
		// Naming by zero-padded viewId makes the alphabetic grid sort match viewId order, for
		// example "009" before "015".
		go.name = string.Format("{0:000}", info.viewId);
		go.SetActive( true );
		
		return go;
		
	}
}
