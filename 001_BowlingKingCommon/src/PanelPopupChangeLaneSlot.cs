/*
 * A slot widget in a lane-change popup that shows one collectable lane: its name, spec, texture,
 * collected pieces, lock prerequisites, badge, and the buy, activate and select buttons with their
 * prices. Play binds a lane record and its shop product, looking one up from the other, and then
 * UpdateState redraws every widget in a fixed order. UpdateButton decides whether btnActive is
 * visible, and IsBuyPossible and OpenShop read that visibility later, when a click arrives. Update
 * polls each frame until the lane becomes owned and then refreshes once. Button clicks check the
 * player's balance and then open a shop or a diamond popup, send a purchase or buy request, or
 * send an equip-change request and close the enclosing popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupChangeLaneSlot : MonoBehaviour
{
	public UILabel      labelSetName;
	public UILabel      labelSpec;
	public UITexture    texLane;
	public UILabel      labelGainStage;
	public GameObject[] spriteUnlocks;
	public GameObject   lockObj;
	public UILabel      labelLock;
	public GameObject   btnActive;
	public GameObject   btnSelect;
	public GameObject   collectObj;
	public GameObject   inUseObj;
	public UILabel      labelCost;
	public UILabel      labelCollectProgress;

	/// <summary>
	/// Set once the lane texture has been assigned from the "Lane" bundle, or when UpdateState
	/// finds the bundle available, so UpdateDownloadLane does not reload the texture.
	/// </summary>
	private bool                  m_bIsUpdateDownload = false;
	private LaneShopProductInfo   m_laneShopProductInfo = null;
	private LaneInfo              m_laneInfo = null;
	/// <summary>
	/// Ownership as of the last UpdateInfo. Update compares it with live ownership so that exactly
	/// one refresh runs when the lane is acquired. Once it is true, polling stops.
	/// </summary>
	private bool                  m_isMine = false;

	/// <summary>
	/// Snapshot cloned in UpdateState, which IsNeedUpdate compares against.
	/// </summary>
	private LaneInfo              m_prevLaneInfo = new LaneInfo();

	public UISprite m_spriteBadge;

	/** new Button */
	public UISprite spriteCash;
	public UISprite spriteChip;
	public UISprite spriteCashSale;
	public UISprite spriteChipSale;
	public GameObject spriteStrike;
	public UISprite spriteActiveCash;
	public UILabel labelPriceSale;
	public GameObject goBuy;
	public GameObject goBuyPrice;

	public GameObject buyButtonSaleObject;
	public UILabel labelBuyButtonSalePercentage;
	public Animation animBuyButton;
	/** Price Under Button */
	public GameObject goPrice;
	public UILabel lablePrice;
	public GameObject btnBuy;
	public UILabel labelCollect;

	/** USD */
	public UILabel labelPriceUSD;
	public UILabel labelPriceSaleUSD;
	public UILabel labelPriceActiveUSD;

	public UILabel labelTestInfo;

	private void Awake()
	{
		// All buttons share one handler, and OnClickFunction tells them apart by the GameObject it
		// receives. btnBuy is optional in the prefab.
		UIEventListener.Get( btnActive ).onClick = OnClickFunction;
		UIEventListener.Get( btnSelect ).onClick = OnClickFunction;

		if( btnBuy != null ) {
			UIEventListener.Get( btnBuy ).onClick = OnClickFunction;
		}
	}

	private void Update()
	{
		// Runs only while the lane is bound but not yet owned. When ownership appears, UpdateState
		// calls UpdateInfo, which sets m_isMine, so this fires once per acquisition.
		if ( m_laneInfo != null && m_laneShopProductInfo != null && !m_isMine && EquipmentManager.Instance.IsMyCollectEquipment( m_laneInfo.id ) )
		{
			UpdateState();
		}
	}

	private void OnEnable()
	{
		// If OnEnable runs before any Play, both calls return without effect because m_laneInfo is
		// still null.
		UpdateDownloadLane();
		UpdateState();
	}

	private void UpdateDownloadLane()
	{
		// Loads only when the bundle exists and the lane is unlocked. A locked lane keeps whatever
		// texture the prefab holds.
		if( !m_bIsUpdateDownload && DownloadAssetManager.Instance.IsAsset( "Lane" ) && m_laneInfo != null && m_laneInfo.IsUnlock )
		{
			texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>( "Lane", AssetBundleDefine.LaneFullIconAssetBundleName( m_laneInfo.assetId ) );
			m_bIsUpdateDownload = true;
		}
	}

	public void Play( LaneShopProductInfo info )
	{
		m_laneShopProductInfo = info;
		// Checks the player's owned equipment first and falls back to the static info table, so
		// lanes the player does not own still resolve. If either lookup fails, the fields keep the
		// null values and no redraw happens.
		m_laneInfo = EquipmentManager.Instance.GetCollectEquipmentInfo( info.id ) as LaneInfo;
		if( m_laneInfo == null ) m_laneInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo( info.id ) as LaneInfo;

		if ( m_laneShopProductInfo == null || m_laneInfo == null ) return;

		UpdateState();
	}

	public void Play( LaneInfo info )
	{
		m_laneInfo = info;
		// info must be non-null because its id is read before the check. The product is found by
		// the lane id.
		m_laneShopProductInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo( info.id ) as LaneShopProductInfo;

		if ( m_laneShopProductInfo == null || m_laneInfo == null ) return;

		UpdateState();
	}

	public bool IsNeedUpdate( LaneInfo info )
	{
		// Lets a caller skip Play when the record equals the snapshot from the last UpdateState.
		// The result depends on LaneInfo.Equals.
		return !info.Equals( m_prevLaneInfo );
	}

	private void UpdateBadge()
	{
		bool isMyYacht = EquipmentManager.Instance.IsMyLane( m_laneShopProductInfo.id );

		// Shows the sprite named after the product's badge and hides it for None. Nothing happens
		// when no badge sprite is assigned.
		if( m_spriteBadge != null )
		{
			if( m_laneShopProductInfo.Badge != CommonDefine.BadgeType.None )
			{
				m_spriteBadge.gameObject.SetActive( true );
				m_spriteBadge.spriteName = CommonDefine.GetBadgeName( m_laneShopProductInfo.Badge );
			}
			else
			{
				m_spriteBadge.gameObject.SetActive( false );
			}
		}
	}

	public void UpdateState()
	{
		// Order matters: UpdateLock sets btnBuy from the lock state, and UpdateButton then
		// overrides it for unlocked lanes and sets btnActive, which the click handlers read.
		if( m_laneInfo == null || m_laneShopProductInfo == null ) return;

		m_prevLaneInfo = m_laneInfo.Clone() as LaneInfo;

		// Marks the download as done when the bundle exists, because UpdateSprite assigns the
		// texture itself for unlocked lanes.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset( "Lane" );

		UpdateInfo();
		UpdateSprite();
		UpdateLock();
		UpdateButton();

		UpdateBadge();
	}

	private void UpdateTestInfo()
	{
		if( labelTestInfo != null )
		{
			labelTestInfo.transform.parent.gameObject.SetActive( true );

			// Debug text listing the type and value pairs for the direct, activation and sale
			// costs.
			labelTestInfo.text = string.Format( "Dir {0}|{1},Act {2}|{3},Sal {4}|{5}",
				m_laneShopProductInfo.directBuyCostType.ToString(), m_laneShopProductInfo.directBuyCostValue.ToString(),
				m_laneShopProductInfo.buyCostType.ToString(), m_laneShopProductInfo.buyCostValue.ToString(),
				m_laneShopProductInfo.buySaleCostType.ToString(), m_laneShopProductInfo.buySaleCostValue.ToString() );
		}
	}

	private void UpdateInfo()
	{
		labelSetName.text = Localization.Get( "PanelPopupEquipmentSlot_SetName", m_laneInfo.Name, m_laneInfo.tier );
		labelSpec.text = Localization.Get( "PanelPopupEquipmentLaneSlot_Spec", m_laneInfo.Description );

		// Resolves where pieces are earned. A numeric id is looked up as a regular stage name
		// first, then as a tournament code name, and if neither matches it becomes the "all
		// stages" text. A non-numeric id leaves the string empty.
		string gainStageId = string.Empty;

		if( m_laneInfo.IsUnlock )
		{
			int stageId;

			if( int.TryParse( m_laneInfo.gainStageId, out stageId ) )
			{
				StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo( stageId );
				if( stageInfo != null ) gainStageId = stageInfo.name;
				else
				{
					TournamentStageInfo tournamentStageInfo = TournamentStageInfoManager.Instance.GetStageInfo( stageId );
					if( tournamentStageInfo == null ) gainStageId = Localization.Get( "PanelPopupEquipmentSlot_GainStageAll" ); //모든 단계를 처리한 후
					else gainStageId = tournamentStageInfo.strCodeName;
				}
			}

			int activeLaneId = EquipmentManager.Instance.CurrentLaneId;

			bool bActiveOn = m_laneInfo.isActive && ( activeLaneId == m_laneInfo.id );
			bool bActiveOff = m_laneInfo.isActive && !( activeLaneId == m_laneInfo.id );
			bool bIsSale = ( m_laneShopProductInfo.salePercentage != 0 );
			// Pieces already collected. For example, a configured count of 4 with 1 remaining
			// gives 3.
			int collectCount = ShardConfigInfo.Instance.LaneCollectPieceCount - m_laneInfo.RemainPieceCount;

			if( labelCollect != null )
			{
				// The collect hint appears only when pieces are missing, the lane is not
				// activated, there is no sale, and the activation price value differs from the
				// direct price value.
				if( ( m_laneInfo.RemainPieceCount > 0 ) && !bActiveOn && !bActiveOff && !bIsSale && ( m_laneShopProductInfo.buyCostValue != m_laneShopProductInfo.directBuyCostValue ) )
				{
					labelCollect.text = Localization.Get( "Equipment_Improvement_LanePieces_Desc", gainStageId, collectCount );
				}
				else
				{
					labelCollect.text = string.Empty;
				}
			}
		}
		else
		{
			labelGainStage.text = string.Empty;
		}

		// Refreshed after every redraw so that Update can detect a later acquisition.
		m_isMine = EquipmentManager.Instance.IsMyCollectEquipment( m_laneInfo.id );
	}

	private void UpdateSprite()
	{
		bool isUnlock = m_laneInfo.IsUnlock;

		if( isUnlock ) texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>( "Lane", AssetBundleDefine.LaneFullIconAssetBundleName( m_laneInfo.assetId ) );

		for( int i=0; i<m_laneInfo.arrCollectPiece.Length; ++i )
		{
			// spriteUnlocks must have at least as many entries as arrCollectPiece. A piece value
			// of 1 hides its cover sprite, and any other value shows it.
			spriteUnlocks[i].SetActive( m_laneInfo.arrCollectPiece[i] != 1 );
		}
	}

	// 잠금, 획득
	private void UpdateLock()
	{
		bool isUnlock = m_laneInfo.IsUnlock;

		// The lock overlay hides btnBuy for locked lanes. For unlocked lanes UpdateButton decides
		// btnBuy again.
		lockObj.SetActive( !isUnlock );
		if( btnBuy != null )
			btnBuy.SetActive( !lockObj.activeSelf );
		if( isUnlock ) return;

		List<string> ids = new List<string>();
		// Prerequisite ids that are non-numeric or unknown are skipped. The rest become names
		// joined with ", ", and an empty list yields an empty join.
		foreach( var id in m_laneInfo.PrerequisiteIds )
		{
			int equipId = 0;

			if( int.TryParse( id, out equipId ) )
			{
				CollectEquipmentInfo equipInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo( equipId );
				if( equipInfo == null ) continue;

				ids.Add( equipInfo.Name );
			}
		}

		labelLock.text = Localization.Get( "PanelPopupEquipmentSlot_Unlock", string.Join( ", ", ids.ToArray() ) );
	}

	// 장착, 장착끄기
	private void UpdateButton()
	{
		if( !m_laneInfo.IsUnlock ) return;

		int activeLaneId = EquipmentManager.Instance.CurrentLaneId;

		// bActiveOn means activated and currently equipped. bActiveOff means activated while
		// another lane is equipped. bIsActive means complete but not yet activated.
		bool bActiveOn = m_laneInfo.isActive && ( activeLaneId == m_laneInfo.id );
		bool bActiveOff = m_laneInfo.isActive && !( activeLaneId == m_laneInfo.id );
		bool isCollecting = !m_laneInfo.isActive && !m_laneInfo.IsComplete && m_laneInfo.IsCollecting;
		bool bIsActive = !m_laneInfo.isActive && m_laneInfo.IsComplete;
		bool isSale = ( m_laneShopProductInfo.salePercentage != 0 );
		// When the activation price equals the direct price in both type and value, and the lane
		// is not activated, btnActive is shown even if pieces are missing. Any sale hides it.
		if( !bActiveOn && !bActiveOff && ( m_laneShopProductInfo.buyCostType == m_laneShopProductInfo.directBuyCostType ) && ( m_laneShopProductInfo.buyCostValue == m_laneShopProductInfo.directBuyCostValue ) ) bIsActive = true;
		if( isSale ) bIsActive = false;

		inUseObj.SetActive( bActiveOn );
		btnSelect.SetActive( bActiveOff );
		collectObj.SetActive( isCollecting && false );
		btnActive.SetActive( bIsActive );

		/** new Button */
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;
		if( isSale )
			costType = m_laneShopProductInfo.buySaleCostType;
		else
			costType = m_laneShopProductInfo.directBuyCostType;

		CommonDefine.SetCostIcon( m_laneShopProductInfo.directBuyCostType, spriteCash );
		CommonDefine.SetCostIcon( m_laneShopProductInfo.directBuyCostType, spriteChip );
		CommonDefine.SetCostIcon( costType, spriteCashSale );
		CommonDefine.SetCostIcon( costType, spriteChipSale );
		CommonDefine.SetCostIcon( m_laneShopProductInfo.buyCostType, spriteActiveCash );
		if( goPrice != null ) goPrice.SetActive( !btnActive.activeSelf && !bActiveOn && !bActiveOff );
		if( btnBuy != null ) btnBuy.SetActive( !btnActive.activeSelf && !bActiveOn && !bActiveOff );

		if( bIsActive )
		{
			if( ( m_laneShopProductInfo.buyCostType != m_laneShopProductInfo.directBuyCostType ) || (m_laneShopProductInfo.buyCostValue != m_laneShopProductInfo.directBuyCostValue) )
			{
				if( goPrice != null ) goPrice.SetActive( bIsActive && !bActiveOn && !bActiveOff );
			}
		}

		// Directly Active이랑 Active
		int buyPrice = isSale ? m_laneShopProductInfo.buySaleCostValue : m_laneShopProductInfo.directBuyCostValue;
		string buyPriceText = string.Empty;
		if( isSale )
		{
			if( m_laneShopProductInfo.buySaleCostType == CommonDefine.CostType.CashPurchase )
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceUSD.enabled = false;
				buyPriceText = Localization.Get( "Number", buyPrice );
			}

		}
		else
		{
			// 일반상점에서 구매가격
			if(costType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceUSD.enabled = false;
				buyPriceText = Localization.Get( "Number", buyPrice );
			}
		}
		if(lablePrice != null)
			lablePrice.text = buyPriceText;

		// Progress is floored to a whole percent. For example, 3 of 4 gives 75, and 1 of 3 gives
		// 33.
		if( isCollecting )
		{
			int collectCount = ShardConfigInfo.Instance.LaneCollectPieceCount - m_laneInfo.RemainPieceCount;
			float collectPercent = (float)collectCount / (float)ShardConfigInfo.Instance.LaneCollectPieceCount;
			labelCollectProgress.text = string.Format( "({0}%)", Mathf.FloorToInt( collectPercent*100 ) );
		}

		if( buyButtonSaleObject != null )
		{
			buyButtonSaleObject.SetActive( isSale );
		}
		// Price Sale 갯수
		if( goBuyPrice != null )
		{
			goBuyPrice.SetActive( isSale );
		}

		if( goBuy != null )
		{
			goBuy.SetActive( !isSale );
		}
		if( spriteStrike != null )
		{
			// The strike-through shows whenever there is a sale or btnActive is visible.
			if( isSale || bIsActive )
				spriteStrike.SetActive( true );
			else
				spriteStrike.SetActive( false );
		}

		// labelCost gets the activation price. A CashPurchase activation shows the store string in
		// labelPriceActiveUSD and leaves labelCost empty.
		if( bIsActive )
		{
			if( m_laneShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase )
			{
				labelPriceActiveUSD.enabled = true;
				labelPriceActiveUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
				buyPriceText = string.Empty;
			}
			else
			{
				labelPriceActiveUSD.enabled = false;
				buyPriceText = Localization.Get( "Number", m_laneShopProductInfo.buyCostValue );
			}
			labelCost.text = buyPriceText;
		}

		// HotTime Sale Percentage goPercentSale
		if( isSale )
		{
			// Sale Button
			// sale Price
			if( labelPriceSale != null )
			{
				// During a sale the original direct price is shown next to the sale price.
				// CashPurchase looks up the store string by the product id and the direct value,
				// and this branch needs labelPriceSaleUSD and animBuyButton assigned.
				if( m_laneShopProductInfo.directBuyCostType == CommonDefine.CostType.CashPurchase )
				{
					labelPriceSaleUSD.enabled = true;
					labelPriceSaleUSD.text = ShopInfoManager.Instance.GetStoreCost(m_laneShopProductInfo.id.ToString(), m_laneShopProductInfo.directBuyCostValue);
					buyPriceText = string.Empty;
				}
				else
				{
					buyPriceText = Localization.Get( "Number", m_laneShopProductInfo.directBuyCostValue );
					labelPriceSaleUSD.enabled = false;
				}

				labelPriceSale.text = buyPriceText;
			}

			if( labelBuyButtonSalePercentage != null )
				labelBuyButtonSalePercentage.text = Localization.Get( "Percent", m_laneShopProductInfo.salePercentage );

			animBuyButton.Play( "SaleFlipping" );
		}
	}

	private bool IsBuyPossible()
	{
		// The cost is chosen in order of precedence: sale cost if on sale, then activation cost if
		// btnActive is visible (as set by UpdateButton), else direct cost. For example, a Chip
		// price of 500 with a balance of 499 returns false. CashPurchase always passes, and any
		// unlisted type fails.
		long buyPrice = 0;
		CommonDefine.CostType buyType = CommonDefine.CostType.Cash;
		bool bIsActive = btnActive.activeSelf;
		if( m_laneShopProductInfo.salePercentage > 0 )
		{
			buyType = m_laneShopProductInfo.buySaleCostType;
			buyPrice = m_laneShopProductInfo.buySaleCostValue;
		}
		else if( bIsActive )
		{
			buyType = m_laneShopProductInfo.buyCostType;
			buyPrice = m_laneShopProductInfo.buyCostValue;
		}
		else
		{
			buyType = m_laneShopProductInfo.directBuyCostType;
			buyPrice = m_laneShopProductInfo.directBuyCostValue;
		}

		switch( buyType )
		{
		case CommonDefine.CostType.Cash:
			if( AccountManager.Instance.Cash >= buyPrice ) return true;
			break;
		case CommonDefine.CostType.Chip:
			if( AccountManager.Instance.Chip >= buyPrice ) return true;
			break;
		case CommonDefine.CostType.Diamond:
			if( AccountManager.Instance.Diamond >= buyPrice ) return true;
			break;
		case CommonDefine.CostType.Ticket:
			if( AccountManager.Instance.Ticket >= buyPrice ) return true;
			break;
		case CommonDefine.CostType.Stamina:
			if( AccountManager.Instance.Stamina >= buyPrice ) return true;
			break;
		case CommonDefine.CostType.CashPurchase:
			return true;
		}
		return false;
	}

	private void OpenShop()
	{
		// Uses the same precedence as IsBuyPossible. CashPurchase and unlisted types open no shop.
		CommonDefine.CostType buyType = CommonDefine.CostType.Cash;
		bool bIsActive = btnActive.activeSelf;
		if( m_laneShopProductInfo.salePercentage > 0 )
		{
			buyType = m_laneShopProductInfo.buySaleCostType;
		}
		else if( bIsActive )
		{
			buyType = m_laneShopProductInfo.buyCostType;
		}
		else
		{
			buyType = m_laneShopProductInfo.directBuyCostType;
		}

		switch( buyType )
		{
		case CommonDefine.CostType.Cash:
			ShopUI.Instance.OpenCashShop();
			break;
		case CommonDefine.CostType.Chip:
			ShopUI.Instance.OpenChipShop();
			break;
		case CommonDefine.CostType.Diamond:
			ShopUI.Instance.OpenDiamondShop();
			break;
		case CommonDefine.CostType.Stamina:
			ShopUI.Instance.OpenStaminaShop();
			break;
		case CommonDefine.CostType.Ticket:
			ShopUI.Instance.OpenTicketShop();
			break;
		}
	}

	private void OnClickFunction( GameObject go )
	{
		if( go == btnActive || go == btnBuy )
		{
			// isMoney follows the sale-aware precedence, while purchaseType and the diamond check
			// use the clicked button's own cost. A diamond cost never opens a shop here: a cost of
			// 30 against a balance of 20 gives a diff of 10 and opens the diamond-needed popup.
			// Other shortfalls open the matching shop and send nothing.
			int diamondCost = 0, diamondDiff = 0;

			bool isMoney = IsBuyPossible();
			CommonDefine.CostType purchaseType = CommonDefine.CostType.Cash;
			if( go == btnActive )
			{
				if( m_laneShopProductInfo.buyCostType == CommonDefine.CostType.Diamond )
				{
					diamondCost = m_laneShopProductInfo.buyCostValue;
					diamondDiff = m_laneShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
				}
				else if( !isMoney )
				{
					OpenShop();
				}
				purchaseType = m_laneShopProductInfo.buyCostType;
			}
			else
			{
				if( m_laneShopProductInfo.directBuyCostType == CommonDefine.CostType.Diamond )
				{
					diamondCost = m_laneShopProductInfo.directBuyCostValue;
					diamondDiff = m_laneShopProductInfo.directBuyCostValue - AccountManager.Instance.Diamond;
				}
				else if( !isMoney )
				{
					OpenShop();
				}
				purchaseType = m_laneShopProductInfo.directBuyCostType;
			}

			if( diamondDiff > 0 )
			{
				PopupUI.Instance.OpenDiamondNeeded( diamondCost );
			}
			else if( isMoney )
			{
				if( purchaseType == CommonDefine.CostType.CashPurchase )
				{
					ShopManager.Instance.Purchase( m_laneShopProductInfo.CashShopID );
				}
				else
				{
					// The flag is true when the activation and direct prices are identical.
					// Otherwise it is true only for btnBuy.
					if( m_laneShopProductInfo.buyCostType == m_laneShopProductInfo.directBuyCostType && m_laneShopProductInfo.buyCostValue == m_laneShopProductInfo.directBuyCostValue )
					{
						BKNetwork.Instance.BuyInGameEquipLaneReq( m_laneInfo.id, true );
					}
					else
					{
						BKNetwork.Instance.BuyInGameEquipLaneReq( m_laneInfo.id, ( go != btnActive ) );
					}
				}
			}
		}
		else if( go == btnSelect )
		{
			// Asks to equip this lane for the player's PID, then closes the enclosing UIPopupPanel
			// if there is one.
			BKNetwork.Instance.ChangeInGameEquipLaneReq( AccountManager.Instance.PID, m_laneInfo.id );
			UIPopupPanel panel = NGUITools.FindInParents<UIPopupPanel>(gameObject );
			if( panel != null ) panel.Out();
		}
	}

	/// <summary>
	/// Null until a Play call has bound a lane.
	/// </summary>
	public LaneInfo LaneInfo
	{
		get { return m_laneInfo; }
	}
}
