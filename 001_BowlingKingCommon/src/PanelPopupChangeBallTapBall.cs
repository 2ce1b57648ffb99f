/*
 * Maintains the ball list for one tab of the change-ball popup. OnEnable rebuilds every slot from
 * the shop's ball products when the language, the equipped ball or the owned-ball count differs
 * from the last build. Update only refreshes existing slots when the equipped ball or the count
 * changes. Slots are clones of an inactive template, filtered by display type, purchase
 * availability and this tab's tier.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupChangeBallTapBall : MonoBehaviourObject
{
	/// <summary>
	/// The Owned tab lists only balls the player has. Normal, Premium and Special keep only
	/// products of the matching tier.
	/// </summary>
	public PanelShopChangeBallMain.Tap eType = PanelShopChangeBallMain.Tap.Normal;
	public UIGrid			uiGrid;
	public UIWrapContent	uiWarpContent;
	public GameObject 		originalObject;

	private int				m_lastBallId;
	private int				m_lastBallCount;
	private string			m_lastLangage = string.Empty;
	private List<PanelPopupChangeBallSlot> m_listBallSlots = new List<PanelPopupChangeBallSlot>();
	
	private void Start()
	{
		// Hides the template so it never appears as a slot, and so clones start inactive until
		// MakeSlot has called Play.
		originalObject.SetActive( false );

		m_lastBallId	= EquipmentManager.Instance.CurrentBallId;
		m_lastBallCount	= EquipmentManager.Instance.BallCount;
	}
	
	private void OnEnable()
	{
		// On first activation OnEnable runs before Start, so this first comparison uses the
		// fields' default values.
		int currentBallId = EquipmentManager.Instance.CurrentBallId;
		int currentBallCount = EquipmentManager.Instance.BallCount;

		if ( m_lastLangage != Localization.language ||
			    currentBallId  != m_lastBallId	    ||
			    currentBallCount != m_lastBallCount )
		{
			ClearSlots();
			MakeShopBallSlot();

			m_lastLangage	= Localization.language;
			m_lastBallId	= currentBallId;
			m_lastBallCount	= currentBallCount;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		int currentBallId = EquipmentManager.Instance.CurrentBallId;
		int currentBallCount = EquipmentManager.Instance.BallCount;
		if ( currentBallId != m_lastBallId || m_lastBallCount != currentBallCount  )
		{
			foreach( PanelPopupChangeBallSlot slot in m_listBallSlots )
			{
				slot.UpdateState();
			}
		}

		m_lastBallId	= currentBallId;
		m_lastBallCount = currentBallCount;
	}

	private void ClearSlots()
	{
		foreach( PanelPopupChangeBallSlot slot in m_listBallSlots )
		{
			// Immediate destruction removes old slots from the grid before Reposition runs in the
			// same call.
			DestroyImmediate( slot.gameObject );
		}
		m_listBallSlots.Clear();
	}

	private void MakeShopBallSlot()
	{
		ClearSlots();

		BallShopProductInfo[] shopItemList = ShopInfoManager.Instance.GetBallProductInfos();
		foreach( BallShopProductInfo info in shopItemList )
		{
			// Products that are neither Display nor SpinEvent are skipped unless the ball is
			// owned. Owned balls are also exempt from the cash-purchase check below.
			if( info.displayTypeB != CollectEquipmentShopProductInfo.DisplayType.Display &&
				info.displayTypeB != CollectEquipmentShopProductInfo.DisplayType.SpinEvent &&
				false == EquipmentManager.Instance.IsMyBall( info.ballId ) ) // 표시되지 않는 제품을 제외
			{
				continue;
			}

			if( ABTestManager.Instance.IsPurchase == false && ( info.buyCostType == CommonDefine.CostType.CashPurchase || info.buySaleCostType == CommonDefine.CostType.CashPurchase ) && false == EquipmentManager.Instance.IsMyBall( info.ballId ) ) // 구매 이벤트
			{
				continue;
			}

			if(eType == PanelShopChangeBallMain.Tap.Normal)
			{
				if(info.EquipItemTier != CommonDefine.EquipItemTier.Normal)
				{
					continue;
				}
			}
			else if(eType == PanelShopChangeBallMain.Tap.Premium)
			{
				if(info.EquipItemTier != CommonDefine.EquipItemTier.Premium)
				{
					continue;
				}
			}
			else if(eType == PanelShopChangeBallMain.Tap.Special)
			{
				if(info.EquipItemTier != CommonDefine.EquipItemTier.Special)
				{
					continue;
				}
			}
			else if(eType == PanelShopChangeBallMain.Tap.Owned)
			{
				if(EquipmentManager.Instance.IsMyBall( info.ballId ) == false)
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

	private GameObject MakeSlot( BallShopProductInfo info )
	{
		GameObject go = GameObject.Instantiate( originalObject ) as GameObject;
		PanelPopupChangeBallSlot slot = go.GetComponent<PanelPopupChangeBallSlot>();
		slot.Play( info );
		m_listBallSlots.Add( slot );

		// The zero-padded name makes the alphabetic sort follow viewId. For example, 7 becomes
		// "007" and sorts before 12, which becomes "012".
		go.name = string.Format("{0:000}", info.viewId);
		go.SetActive( true );
		
		return go;
		
	}
}
