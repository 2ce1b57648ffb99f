/*
 * Maintains the pin list of the change popup. OnEnable rebuilds every pin slot whenever the
 * language, the equipped pin or the owned-pin count differs from the last build. Update either
 * refreshes all slot states after an equip or count change, or otherwise checks each slot's pin
 * against the player's own record and replays slots that IsNeedUpdate marks as stale. Slots are
 * cloned from an inactive template and ordered by viewId through their names.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupChangeBallTapPin : MonoBehaviourObject
{
	public UIGrid			uiGrid;
	public UIWrapContent	uiWarpContent;
	public GameObject 		originalObject;

	private int				m_lastPinId;
	private int				m_lastPinCount;
	private string			m_lastLangage = string.Empty;
	private List<PanelPopupChangePinSlot> m_listPinSlots = new List<PanelPopupChangePinSlot>();
	
	private void Start()
	{
		// Keeping the template inactive means each clone is configured by Play before its first
		// OnEnable.
		originalObject.SetActive( false );

		m_lastPinId		= EquipmentManager.Instance.CurrentPinId;
		m_lastPinCount	= EquipmentManager.Instance.PinCount;
	}
	
	private void OnEnable()
	{
		int currentPinId = EquipmentManager.Instance.CurrentPinId;
		int currentPinCount = EquipmentManager.Instance.PinCount;

		if ( m_lastLangage != Localization.language ||
			    currentPinId  != m_lastPinId	    ||
				currentPinCount != m_lastPinCount )
		{
			ClearSlots();
			MakeShopPinSlot();

			m_lastLangage = Localization.language;
			m_lastPinId   = currentPinId;
			m_lastPinCount = currentPinCount;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		int currentPinId = EquipmentManager.Instance.CurrentPinId;
		int currentPinCount = EquipmentManager.Instance.PinCount;
		if ( currentPinId != m_lastPinId || m_lastPinCount != currentPinCount )
		{
			foreach( PanelPopupChangePinSlot pinSlot in m_listPinSlots )
			{
				pinSlot.UpdateState();
			}
		}
		else
		{
			foreach( PanelPopupChangePinSlot pinSlot in m_listPinSlots )
			{
				PinInfo info = pinSlot.PinInfo; 
				if ( info == null )
				{
					continue;
				}
				
				// Pins with no record for this id are left as they are.
				CollectEquipmentInfo myInfo = EquipmentManager.Instance.GetCollectEquipmentInfo( info.id ); 
				if ( null == myInfo )
				{
					continue;
				}
				
				// The cast requires the record stored for a pin id to be a PinInfo.
				PinInfo myPinInfo = (PinInfo)myInfo;
				
				if ( pinSlot.IsNeedUpdate( myPinInfo ) )
				{
					pinSlot.Play( myPinInfo );
				}
			}
		}

		m_lastPinId	   = currentPinId;
		m_lastPinCount = currentPinCount;
	}

	private void ClearSlots()
	{
		foreach( PanelPopupChangePinSlot slot in m_listPinSlots )
		{
			// Destroying immediately keeps old slots from being laid out again by Reposition.
			DestroyImmediate( slot.gameObject );
		}
		m_listPinSlots.Clear();
	}

	private void MakeShopPinSlot()
	{
		ClearSlots();

		CollectEquipmentShopProductInfo[] shopItemList = ShopInfoManager.Instance.GetCollectEquipmentProductInfo( CollectEquipmentShopProductInfo.Type.Pin );
		// Each element is cast to PinShopProductInfo, so the Type.Pin array must hold only pin
		// products.
		foreach( PinShopProductInfo info in shopItemList )
		{
			// Non-Display pins are hidden unless the player owns them.
			if( info.displayTypeB != CollectEquipmentShopProductInfo.DisplayType.Display &&
				false == EquipmentManager.Instance.IsMyCollectEquipment( info.id ) ) // 표시되지 않는 제품을 제외
			{
				continue;
			}

			// Store-priced pins, checked on the buy, sale and direct-buy cost types, are dropped
			// when ABTestManager disallows purchases, unless already owned.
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

	private GameObject MakeSlot( PinShopProductInfo info )
	{
		GameObject go = GameObject.Instantiate( originalObject ) as GameObject;
		PanelPopupChangePinSlot slot = go.GetComponent<PanelPopupChangePinSlot>();
		slot.Play( info );
		m_listPinSlots.Add( slot );
		
		// The three-digit padding makes the alphabetic sort order by viewId, for example "004"
		// before "020".
		go.name = string.Format("{0:000}", info.viewId);
		go.SetActive( true );
		
		return go;
		
	}
}
