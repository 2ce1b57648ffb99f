/*
 * Displays one ball product as a shop slot and keeps its buttons and prices current. Play binds
 * the product: it loads the icon and an optional particle effect from the "Ball" asset bundle,
 * fills the name, description and lock-level text, and then calls UpdateState. UpdateState sets
 * every button, price label, cost icon and sale animation from four things: whether the ball is
 * owned, whether it is equipped, whether the player's level is too low, and whether it is on sale.
 * OnEnable retries the asset load if the bundle was missing when Play ran. Update keeps polling
 * ownership until the ball is owned. A Buy click either buys the ball or opens the shop for the
 * missing currency, and a Select click equips the ball and closes the popup.
 */
using UnityEngine;

public class PanelPopupChangeBallSlot : MonoBehaviour
{
	/// <summary>
	/// Update tests the particle root's position against this panel's clip area and hides the
	/// effect while the slot is scrolled out of view.
	/// </summary>
	public UIPanel		draggablePanel;
	public UITexture	texBallIcon;
	public GameObject	ballParticleRoot;
	
	public UILabel	labelName;
	public UILabel	labelLockName;
	public UILabel	labelDescription;
	
	public UISprite	spriteCash;
	public UISprite	spriteChip;
	public UISprite	spriteCashSale;
	public UISprite	spriteChipSale;
	public GameObject spriteStrike;
	public UILabel	labelPrice;
	public UILabel	labelPriceBig;
	public UILabel	labelPriceSale;
	
	public UILabel labelPriceUSD;
	public UILabel labelPriceSaleUSD;
	
	public GameObject   lockNameObjects;
	public GameObject[] lockObjects;
	public GameObject[] unLockObjects;
	public GameObject[] buyObjects;
	public UILabel	labelLockLevel;
	
	public GameObject btnBuy;
	public GameObject goBuy;
	public GameObject goBuyPrice;
	public GameObject btnSelect;
	public GameObject inUse;
	
	public GameObject btnSpin;
	public GameObject spinObject;
	
	public GameObject buyButtonSaleObject;
	public UILabel	labelBuyButtonSalePercentage;
	public UILabel	labelUnlockBuyButtonSalePercentage;
	public Animation	animBuyButton;
	public Animation	animUnlockBuyButton;
	public GameObject 	UnlockBuyButtonSaleObject;
	
	/// <summary>
	/// Set once the icon and effect have been taken from the bundle, so that a later OnEnable does
	/// not create a second copy of the particle effect.
	/// </summary>
	private bool	m_bIsUpdateDownload;

	/// <summary>
	/// Regular costs at or above this threshold are printed in labelPriceBig instead of labelPrice.
	/// For example, 15,000,000 goes to the big label and 9,999,999 goes to the normal one.
	/// </summary>
	public const int bigNumber = 10000000;

	/// <summary>
	/// One handler serves all three buttons, and OnClickFunction tells them apart by the clicked
	/// GameObject.
	/// </summary>
	private void Awake()
	{
		UIEventListener.Get( btnBuy			).onClick = OnClickFunction;
		UIEventListener.Get( btnSelect		).onClick = OnClickFunction;
		UIEventListener.Get( btnSpin		).onClick = OnClickFunction;
	}

	// Update is called once per frame
	void Update ()
	{
		// Ownership is polled each frame while the ball is unowned, so a purchase that finishes
		// through the network or the store appears without a callback. The poll stops once
		// UpdateState stores the ownership in m_isMyBall.
		if ( m_ballShopProductInfo != null && false == m_isMyBall )
		{
			if ( EquipmentManager.Instance.IsMyBall( m_ballShopProductInfo.ballId ) == true )
			{
				UpdateState();
			}
		}

		if ( true == m_isParticleEffect )
		{
			ballParticleRoot.SetActive( draggablePanel.IsVisible( m_TransformBallParticleRoot.position ) );
		}
	}
	
	/// <summary>
	/// If Play has not run yet, both calls return without doing anything. Otherwise this catches a
	/// bundle that finished downloading after Play.
	/// </summary>
	void OnEnable()
	{
		UpdateDownloadBall();
		UpdateState();
	}

	private void UpdateDownloadBall()
	{
		// This needs Play to have run, because Play sets both the product and
		// m_TransformBallParticleRoot. It also waits until the bundle reports as present, and the
		// flag then blocks any repeat.
		if ( false == m_bIsUpdateDownload && null != m_ballShopProductInfo && true == DownloadAssetManager.Instance.IsAsset( "Ball" ) )
		{
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo( m_ballShopProductInfo.ballId );
			
			texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>( "Ball", AssetBundleDefine.BallIconAssetBundleName( ballInfo.assetId ) );
			GameObject Asset = DownloadAssetManager.Instance.GetAsset<GameObject>( "Ball", AssetBundleDefine.BallIconEffectAssetBundleName( ballInfo.assetId ) );
			if ( null != Asset )
			{
				m_isParticleEffect = true; 
				
				GameObject particle = GameObject.Instantiate( Asset ) as GameObject;
				// The effect becomes a child of the particle root and keeps its own local
				// transform.
				Utility.SetParentSaveChildLocalTranform( m_TransformBallParticleRoot, particle.transform );
			}
			else
			{
				m_isParticleEffect = false;
				ballParticleRoot.SetActive( false );
			}

			m_bIsUpdateDownload = true;
		}
	}

	/// <summary>
	/// The product shown by this slot. It stays null until Play, and every other method reads it.
	/// </summary>
	private BallShopProductInfo m_ballShopProductInfo;
	private bool		m_isParticleEffect;
	private Transform	m_TransformBallParticleRoot;

	public void Play( BallShopProductInfo info )
	{
		m_ballShopProductInfo = info;
		
		BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo( info.ballId );
		// The flag is true only if the bundle is available now. If it is missing, OnEnable loads
		// the icon and effect on a later activation.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset( "Ball" );
		texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>( "Ball", AssetBundleDefine.BallIconAssetBundleName( ballInfo.assetId ) );
		GameObject Asset = DownloadAssetManager.Instance.GetAsset<GameObject>( "Ball", AssetBundleDefine.BallIconEffectAssetBundleName( ballInfo.assetId ) );

		// This is cached before any branch, so Update and UpdateDownloadBall can use it after
		// Play.
		m_TransformBallParticleRoot = ballParticleRoot.transform;
		if ( null != Asset )
		{
			m_isParticleEffect = true; 
			
			GameObject particle = GameObject.Instantiate( Asset ) as GameObject;
			Utility.SetParentSaveChildLocalTranform( m_TransformBallParticleRoot, particle.transform );
		}
		else
		{
			m_isParticleEffect = false;
			ballParticleRoot.SetActive( false );
		}

		labelName.text = ballInfo.Name;
		labelLockName.text = ballInfo.Name;
		// The lock text is built from the product's required buy level.
		labelLockLevel.text = Localization.Get( "ShopBallSlot_LockLevel", info.buyLevel );

		labelDescription.text = ballInfo.Description;
		
		UpdateState();
	}


	public UISprite m_spriteBadge;
	public UILabel			labelTestInfo;
	/// <summary>
	/// Ownership as of the last UpdateState call. Update polls only while this is false.
	/// </summary>
	private bool	m_isMyBall;

	private void	UpdateTestInfo()
	{
		if ( null != labelTestInfo )
		{
			labelTestInfo.transform.parent.gameObject.SetActive( true );
			// Writes the regular and sale cost type/value pairs into the test label after
			// revealing that label's parent.
			labelTestInfo.text = string.Format("Real {0}|{1},Sal {2}|{3}",
				m_ballShopProductInfo.buyCostType.ToString(),
				m_ballShopProductInfo.buyCostValue.ToString(),
				m_ballShopProductInfo.buySaleCostType.ToString(),
				m_ballShopProductInfo.buySaleValue.ToString() );
		}
	}

	/// <summary>
	/// Rebuilds every visible element from the product and the current account state, so it can be
	/// called repeatedly. It returns at once before Play.
	/// </summary>
	public void UpdateState()
	{
		if ( null == m_ballShopProductInfo )
		{
			return;
		}
		
		bool isSpinEvent			= m_ballShopProductInfo.displayTypeB == CollectEquipmentShopProductInfo.DisplayType.SpinEvent;
		
		m_isMyBall					= EquipmentManager.Instance.IsMyBall( m_ballShopProductInfo.ballId );
		bool isEquip				= EquipmentManager.Instance.CurrentBallId == m_ballShopProductInfo.ballId;
		// An owned ball is never level-locked or on sale. For example, an unowned ball with
		// buyLevel 10 and an account at level 8 gives isLevelLock true.
		bool isLevelLock			= m_isMyBall == false ? m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level : false;

		bool isSale					= m_isMyBall == false ? m_ballShopProductInfo.salePercentage != 0 : false;

		int costValue				= m_ballShopProductInfo.buyCostValue;
		int buySaleValue			= m_ballShopProductInfo.buySaleValue;


		// 배지
		if ( m_spriteBadge != null )
		{
			if ( m_ballShopProductInfo.Badge != CommonDefine.BadgeType.None )
			{
				m_spriteBadge.gameObject.SetActive( true );
				m_spriteBadge.spriteName = CommonDefine.GetBadgeName( m_ballShopProductInfo.Badge );
			}
			else
			{
				m_spriteBadge.gameObject.SetActive( false );
			}
		}

		// Spin shows for unowned spin-event balls, and Buy shows for unowned, unlocked, non-spin
		// balls. An owned ball shows Select or In Use depending on whether it is the equipped
		// ball.
		btnSpin.SetActive( isSpinEvent && false == m_isMyBall && true );
		btnBuy.SetActive( isSpinEvent == false && false == m_isMyBall && false == isLevelLock );
		buyButtonSaleObject.SetActive(isSpinEvent == false && isSale == true);
		btnSelect.SetActive( m_isMyBall && false == isEquip );
		inUse.SetActive( m_isMyBall && isEquip );
		if( goBuyPrice != null )
			goBuyPrice.SetActive( isSale );

		if( goBuy != null )
			goBuy.SetActive( !isSale );

		if( spriteStrike != null )
			spriteStrike.SetActive(isSale);

		spinObject.SetActive( isSpinEvent == true && m_isMyBall == false && true );
		
		lockNameObjects.SetActive( isLevelLock );
		
		foreach( GameObject obj in lockObjects )
			obj.SetActive( isLevelLock );
		
		foreach( GameObject obj in lockObjects )
			obj.SetActive( isLevelLock );
		
		foreach( GameObject obj in unLockObjects )
			obj.SetActive( false == isLevelLock );
		
		foreach( GameObject obj in buyObjects )
			obj.SetActive( isSpinEvent == false && m_isMyBall == false );

		// The plain cash and chip sprites mark the original price and appear only during a sale.
		// The Sale sprites mark the charged price and appear for any non-spin product.
		if( spriteCash != null )
			spriteCash.gameObject.SetActive( isSale && isSpinEvent == false && m_ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash );
		
		if( spriteChip != null )
			spriteChip.gameObject.SetActive( isSale && isSpinEvent == false && m_ballShopProductInfo.buyCostType != CommonDefine.CostType.Cash );

		if( spriteCashSale != null )
			spriteCashSale.gameObject.SetActive( isSpinEvent == false && m_ballShopProductInfo.buySaleCostType == CommonDefine.CostType.Cash );
		
		if( spriteChipSale != null )
			spriteChipSale.gameObject.SetActive( isSpinEvent == false && m_ballShopProductInfo.buySaleCostType != CommonDefine.CostType.Cash );

		if( isSale )
		{
			CommonDefine.SetCostIcon( m_ballShopProductInfo.buyCostType, spriteCash );
			CommonDefine.SetCostIcon( m_ballShopProductInfo.buyCostType, spriteChip );
			CommonDefine.SetCostIcon( m_ballShopProductInfo.buySaleCostType, spriteCashSale );
			CommonDefine.SetCostIcon( m_ballShopProductInfo.buySaleCostType, spriteChipSale );
		}
		else
		{
			// With no sale, only the Sale sprites are visible, so they take the icon of the
			// regular cost type.
			CommonDefine.SetCostIcon( m_ballShopProductInfo.buyCostType, spriteCashSale );
			CommonDefine.SetCostIcon( m_ballShopProductInfo.buyCostType, spriteChipSale );
		}

		// Example: a cost of 2000 with a sale value of 1500 charges 1500, and labelPriceSale later
		// shows 2000 as the original price.
		int currentValue	= isSale ? buySaleValue : costValue;
		string priceValue		= string.Empty;
		string priceValueBig	= string.Empty;

		// Both store-price labels start hidden on every call, so a label enabled by an earlier
		// state does not stay visible.
		labelPriceSaleUSD.enabled = false;

		labelPriceUSD.enabled = false;

		if( isSale )
		{
			// A store-purchased product shows the localized store price found by CashShopID and
			// leaves both number labels empty.
			if( m_ballShopProductInfo.buySaleCostType == CommonDefine.CostType.CashPurchase )
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID( m_ballShopProductInfo.CashShopID );
			}
			else if( costValue >= bigNumber )
			{
				// This branch is reached when the regular cost is at or above bigNumber, even
				// though the sale value is what gets printed.
				priceValueBig = Localization.Get("Number", currentValue);
			}
			else
			{
				priceValue = Localization.Get("Number", currentValue);
			}
		}
		else
		{
			if( m_ballShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase )
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID( m_ballShopProductInfo.CashShopID );
			}
			else if( costValue >= bigNumber )
			{
				priceValueBig = Localization.Get("Number", currentValue);
			}
			else
			{
				priceValue = Localization.Get("Number", currentValue);
			}
		}

		labelPrice.text = priceValue;
		labelPriceBig.text = priceValueBig;

		// A second pass fills the original price shown beside the sale price. When there is no
		// sale it stays empty.
		priceValue = string.Empty;
		if( isSale )
		{
			// When the regular cost is a store purchase, the original price is shown as the store
			// price string instead of a number.
			if( m_ballShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase )
			{
				labelPriceSaleUSD.enabled = true;
				labelPriceSaleUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID( m_ballShopProductInfo.CashShopID );
			}
			else
			{
				labelPriceSaleUSD.enabled = false;

				priceValue = Localization.Get("Number", costValue );
			}
		}

		if( labelPriceSale != null )
		{
			labelPriceSale.text = priceValue;
		}

		// 세일 애니메이션 활성화
		if( isSale )
		{
			labelBuyButtonSalePercentage.text = Localization.Get("Percent",m_ballShopProductInfo.salePercentage);
			labelUnlockBuyButtonSalePercentage.text = Localization.Get("Percent",m_ballShopProductInfo.salePercentage);

			// A level-locked ball has no Buy button, so the sale badge and its flip animation move
			// to the unlock-side button.
			if( isLevelLock )
			{
				if( UnlockBuyButtonSaleObject != null )
				{
					UnlockBuyButtonSaleObject.SetActive( true );
				}

				if( animUnlockBuyButton != null )
				{
					animUnlockBuyButton.Play( "SaleFlipping" );
				}
			}
			else
			{
				if( UnlockBuyButtonSaleObject != null )
				{
					UnlockBuyButtonSaleObject.SetActive( false );
				}

				if( animUnlockBuyButton != null )
				{
					animUnlockBuyButton.Stop();
				}

				if( animBuyButton != null )
				{
					animBuyButton.Play( "SaleFlipping" );
				}
			}
		}
		else
		{
			if( animBuyButton != null )
			{
				animBuyButton.Stop();
			}
			if( animUnlockBuyButton != null )
			{
				animUnlockBuyButton.Stop();
			}
			if( UnlockBuyButtonSaleObject != null )
			{
				UnlockBuyButtonSaleObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Chooses the unlock cost when the account level is below buyLevel and the regular buy cost
	/// otherwise, then compares it with the matching balance. Store purchases pass because
	/// BuyEquipBall sends them to ShopManager.Purchase. Cost types with no case fail. For example,
	/// a Chip cost of 500 with 300 chips returns false.
	/// </summary>
	private	bool IsBuyPossible()
	{
		long costValue = 0;
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;

		bool isLevelLock				= m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;
		if ( isLevelLock ) {
			costType = m_ballShopProductInfo.unlockCostType;
			costValue = m_ballShopProductInfo.unlockCostValue;
		}
		else {
			costType = m_ballShopProductInfo.buyCostType;
			costValue = m_ballShopProductInfo.buyCostValue;
		}

		switch ( costType )
		{
		case CommonDefine.CostType.Cash:
			if ( AccountManager.Instance.Cash >= costValue )
			{
				return true;
			}
			break;
			
		case CommonDefine.CostType.Chip:
			if ( AccountManager.Instance.Chip >= costValue )
			{
				return true;
			}
			break;
			
		case CommonDefine.CostType.Diamond:
			if ( AccountManager.Instance.Diamond >= costValue )
			{
				return true;
			}
			break;

        case CommonDefine.CostType.CashPurchase:
            return true;
        }
		
		return false;
	}

	/// <summary>
	/// Chooses the cost type the same way IsBuyPossible does and opens the shop for that currency.
	/// CashPurchase has no case here, and IsBuyPossible never rejects that type.
	/// </summary>
	private void OpenShop()
	{
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;
		
		bool isLevelLock				= m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;
		if ( isLevelLock ) {
			costType = m_ballShopProductInfo.unlockCostType;
		}
		else {
			costType = m_ballShopProductInfo.buyCostType;
		}

		switch ( costType )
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

	/// <summary>
	/// The buy request is sent with no callback. Update's polling of IsMyBall picks up the
	/// resulting ownership.
	/// </summary>
	void BuyEquipBall(bool isUnlock)
	{
		CommonDefine.CostType costType = CommonDefine.CostType.Chip;

		if ( isUnlock ) {
			costType = m_ballShopProductInfo.unlockCostType;
		}
		else {
			costType = m_ballShopProductInfo.buyCostType;
		}

		if ( costType == CommonDefine.CostType.CashPurchase )
		{
			ShopManager.Instance.Purchase( m_ballShopProductInfo.CashShopID );
		}
		else
		{
			BKNetwork.Instance.BuyInGameEquipBallReq( m_ballShopProductInfo.ballId, costType, null );
		}
	}

	private void SelectBall()
	{
		// The change of equipped ball is not applied here. The tab lists refresh their slots when
		// they see CurrentBallId change.
		BKNetwork.Instance.ChangeInGameEquipBallReq( AccountManager.Instance.PID, m_ballShopProductInfo.ballId );

		UIPopupPanel popupPanel = NGUITools.FindInParents< UIPopupPanel >( gameObject );
		if ( null != popupPanel )
		{
			popupPanel.Out();
		}

	}

	private void OnClickFunction(GameObject go)
	{
		if (go == btnBuy)
		{

			// The level lock is checked against the current account level, so an unlock price is
			// used if the player is still below buyLevel.
			if ( IsBuyPossible() ) // 구매가능
			{
				BuyEquipBall(m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);
			}
			else // 재화부족
			{
				OpenShop();
			}

		}
		else if ( go == btnSelect )
		{
			SelectBall();
		}
		else if ( go == btnSpin )
		{

		}
	}
}
