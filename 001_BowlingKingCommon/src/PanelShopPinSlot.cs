/*
 * Drives one pin entry in the shop list. Play binds a shop product and its pin data, then
 * UpdateState redraws the slot through UpdateInfo, UpdateSprite, UpdateLock, UpdateButton and
 * UpdateBadge, in that order. The pin data comes from EquipmentManager when it has the pin, and
 * otherwise from EquipmentInfoManager. A clone of the pin data is kept so that IsNeedUpdate can
 * tell whether a redraw is due. Clicks on the buy, direct-buy and select buttons go to
 * OnClickFunction, which either opens a shop or popup or sends a buy or equip request with
 * UpdateButton registered as the equip-ack delegate.
 */
using UnityEngine;

using System.Collections.Generic;

public class PanelShopPinSlot : MonoBehaviourObject
{
	/// <summary>
	/// Reads the bound product, so reading it before any Play has bound one throws a
	/// NullReferenceException.
	/// </summary>
	public int ViewID {
		get {
			return m_pinShopProductInfo.viewId;
		}
	}

	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texPin;
	public UILabel labelGainStage;
	
	/// <summary>
	/// UpdateSprite indexes this array by piece, so it needs at least as many entries as the pin
	/// has pieces; entry i is hidden once piece i is marked 1.
	/// </summary>
	public GameObject[] spriteUnlocks;
	public GameObject lockObj;
	public UILabel  labelLock;
	public GameObject  btnActive;
	public GameObject  btnSelect;
	public GameObject collectObj;
	public GameObject inUseObj;
	/// <summary>
	/// The last entry is the direct-buy button wired in Awake. UpdateLock and UpdateButton show or
	/// hide all entries together, and UpdateButton may also show entry 0 next to the active-buy
	/// button.
	/// </summary>
	public GameObject[] m_BtnBuyGrp;
	public UILabel[] m_LabelDirectBuyCost;

	public UILabel labelCost;
	public UILabel labelCollectProgress;
	public UISprite m_spriteBadge;

	public UISprite spriteCash;
	public UISprite spriteChip;
	public UISprite spriteCashSale;
	public UISprite spriteChipSale;
	public UISprite spriteActiveCash;
	public GameObject spriteStrike;
	public UILabel labelPriceSale;
	public GameObject goBuy;
	public GameObject goBuyPrice;
	public GameObject buyButtonSaleObject;
	public UILabel labelBuyButtonSalePercentage;
	
	public Animation animBuyButton;
	public UILabel labelCollect;

	public UILabel labelPriceUSD;
	public UILabel labelPriceSaleUSD;
	public UILabel labelPriceActiveUSD;
	public UILabel labelTestInfo;

	/// <summary>
	/// Set once the pin texture has been assigned, so OnEnable does not load it again; UpdateState
	/// resets it to whether the Pin bundle is available.
	/// </summary>
	private bool m_bIsUpdateDownload = false;
	
	private PinShopProductInfo m_pinShopProductInfo;
	private PinInfo m_pinInfo;
	
	/// <summary>
	/// Snapshot of the pin data taken by UpdateState; it starts as a fresh instance, so the first
	/// IsNeedUpdate call compares against that.
	/// </summary>
	private PinInfo m_prevPinInfo = new PinInfo();
	
	/// <summary>
	/// Routes the active-buy, select and last buy-group buttons to one handler; m_BtnBuyGrp must
	/// not be empty at this point.
	/// </summary>
	void Awake () {
		UIEventListener.Get(btnActive).onClick = OnClickFunction;
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(m_BtnBuyGrp[m_BtnBuyGrp.Length-1]).onClick = OnClickFunction;
    }
	
	/// <summary>
	/// If either lookup fails, nothing is redrawn and the slot keeps its previous display.
	/// </summary>
	public void Play(PinShopProductInfo info)
    {
        m_pinShopProductInfo = info;
		m_pinInfo = (PinInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
		if(m_pinInfo == null)
			m_pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id);
		
		if(m_pinShopProductInfo == null || m_pinInfo == null)
			return;
		
		UpdateState();
	}

    /// <summary>
    /// Binds in the reverse direction: starts from the pin and fetches its shop product, with the
    /// same early return when either side is null.
    /// </summary>
    public void Play(PinInfo info)
    {
        m_pinInfo = info;
        m_pinShopProductInfo = (PinShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);

        if (m_pinShopProductInfo == null || m_pinInfo == null)
            return;

        UpdateState();
    }
	
	/// <summary>
	/// True when the given pin differs from the snapshot taken at the last UpdateState, so a caller
	/// can skip slots that are unchanged.
	/// </summary>
	public bool IsNeedUpdate(PinInfo info) {
		return !info.Equals(m_prevPinInfo);
	}

	/// <summary>
	/// The texture check runs first because UpdateState overwrites m_bIsUpdateDownload.
	/// </summary>
	void OnEnable()
	{
		UpdateDownloadPin();	
		
		UpdateState();
	}

	/// <summary>
	/// Loads the full icon at most once, and only for an unlocked pin while the Pin bundle is
	/// available.
	/// </summary>
	void UpdateDownloadPin() {
		if (!m_bIsUpdateDownload) {
			if (DownloadAssetManager.Instance.IsAsset("Pin") && m_pinInfo != null && m_pinInfo.IsUnlock)
            {
				texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(m_pinInfo.assetId));
				m_bIsUpdateDownload = true;
			}
		}
	}

	void UpdateBadge()
	{
		bool bMyview = EquipmentManager.Instance.IsMyPin(m_pinShopProductInfo.id);

        if (m_spriteBadge != null)
        {
            if (m_pinShopProductInfo.Badge != CommonDefine.BadgeType.None)
            {
				m_spriteBadge.gameObject.SetActive(true);
                m_spriteBadge.spriteName = CommonDefine.GetBadgeName(m_pinShopProductInfo.Badge);
            }
            else
            {
				m_spriteBadge.gameObject.SetActive(false);
            }
        }
	}
	
	/// <summary>
	/// Does nothing until both bindings exist. The clone is taken before drawing so that
	/// IsNeedUpdate compares against the state this redraw used. UpdateLock must run before
	/// UpdateButton: UpdateButton returns early for locked pins, and for unlocked pins it overrides
	/// the buy-group visibility that UpdateLock set.
	/// </summary>
	public void UpdateState() {
		
		if (m_pinInfo == null || m_pinShopProductInfo == null)
			return;
		
		m_prevPinInfo = (PinInfo)m_pinInfo.Clone();
		
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Pin");
		
		UpdateInfo();
		UpdateSprite();
		UpdateLock();
		UpdateButton();
		UpdateBadge();
	}
	/// <summary>
	/// Writes a debug line with the product id first, followed by the direct, active and sale cost
	/// type and value pairs.
	/// </summary>
	void UpdateTestInfo()
	{		
			if(labelTestInfo != null)
			{
				labelTestInfo.transform.parent.gameObject.SetActive(true);
				labelTestInfo.text = string.Format( "{6} Dir {0}|{1},Act {2}|{3},Sal {4}|{5}"
					,m_pinShopProductInfo.directBuyCostType.ToString()
					,m_pinShopProductInfo.directBuyCostValue.ToString()
					,m_pinShopProductInfo.buyCostType.ToString()
					,m_pinShopProductInfo.buyCostValue.ToString()
					,m_pinShopProductInfo.buySaleCostType.ToString()
					,m_pinShopProductInfo.buySaleCostValue.ToString()
					,m_pinShopProductInfo.id.ToString());
			}
	}

	void UpdateInfo() {

		labelSetName.text = Localization.Get("PanelPopupEquipmentSlot_SetName", m_pinInfo.Name, m_pinInfo.tier);
		labelSpec.text = Localization.Get("PanelPopupEquipmentPinSlot_Spec", m_pinInfo.Description);
		
		string stageName = string.Empty;
		
		if (m_pinInfo.IsUnlock) {
			int stageId = 0;
			
			// Tries the id as a normal stage, then as a tournament stage. An id that parses but
			// matches neither shows the all-stages text; an id that fails to parse leaves the name
			// empty.
			if(int.TryParse(m_pinInfo.gainStageId, out stageId)) {	
				StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(stageId);			
				if(stageInfo != null) {
					stageName = stageInfo.name;
				} else {
					TournamentStageInfo tournamentInfo = TournamentStageInfoManager.Instance.GetStageInfo(stageId);
					if(tournamentInfo == null) {
						stageName = Localization.Get("PanelPopupEquipmentSlot_GainStageAll");
					} else {
						stageName = tournamentInfo.strCodeName;
					}
				}				
			}

            int IsCurrentAssemble = EquipmentManager.Instance.CurrentLaneId;
            bool isCurrentAssemble = m_pinInfo.isActive && IsCurrentAssemble == m_pinInfo.id ? true : false;

            bool hasInventory = m_pinInfo.isActive && !(IsCurrentAssemble == m_pinInfo.id) ? true : false;

            bool hasbuySale = m_pinShopProductInfo.salePercentage != 0 ? true : false;
			
			int totalPieceCount = ShardConfigInfo.Instance.PinCollectPieceCount;
			// Pieces held so far: with a piece count of 5 and 2 pieces remaining, this is 3.
			int numInventory = totalPieceCount - m_pinInfo.RemainPieceCount;


			if(labelCollect != null) {
				// The collect hint shows only while pieces remain, the pin is neither equipped nor
				// owned, no sale is running, and the active price differs from the direct price.
				if(m_pinInfo.RemainPieceCount > 0 && 
                    isCurrentAssemble != true &&
                    hasInventory != true &&
					hasbuySale != true &&
					m_pinShopProductInfo.buyCostValue != m_pinShopProductInfo.directBuyCostValue){
					labelCollect.text = Localization.Get("Equipment_Improvement_PinPieces_Desc", stageName, numInventory );
				} else {
					labelCollect.text = string.Empty;
				}
			}
		} else {
			labelGainStage.text = string.Empty;
		}
	}


	void UpdateSprite() {
		bool bIsUnlock = m_pinInfo.IsUnlock;
		
		if (bIsUnlock) {
			// Unlocked pins get their full icon from the Pin bundle; locked pins keep whatever
			// texture was already there.
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(m_pinInfo.assetId));
		}
		
		for (int i = 0; i < m_pinInfo.arrCollectPiece.Length; i++) {
			spriteUnlocks[i].SetActive(m_pinInfo.arrCollectPiece[i] != 1);
		}
	}
	
	void UpdateLock() {
		bool bIsUnlock = m_pinInfo.IsUnlock;
		
		// Locked pins show the lock overlay and hide every buy-group button.
		lockObj.SetActive(!bIsUnlock);

		foreach(GameObject obj in m_BtnBuyGrp)
		{
			if(obj != null)
				obj.SetActive(!(lockObj.activeSelf));
		}
		
		if (bIsUnlock) {
			return;
		}
        
		List<string> prerequisiteNameList = new List<string>();
		// Ids that fail to parse or have no equipment info are dropped, so the lock text lists
		// only known names, joined by commas.
		foreach (string prerequisiteId in m_pinInfo.PrerequisiteIds) {

			int id = 0;

			if (int.TryParse(prerequisiteId, out id)) {
                CollectEquipmentInfo tCInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);

				if (tCInfo == null) {
					continue;
				}

                prerequisiteNameList.Add(tCInfo.Name);
			}
		}
		
		labelLock.text = Localization.Get("PanelPopupEquipmentSlot_Unlock", string.Join(", ", prerequisiteNameList.ToArray()));
		
	}

	/// <summary>
	/// Worked example: an unlocked pin that is not active, not complete, has equal active and
	/// direct prices and no sale gets isBuy true and shows the active-buy button. The same pin
	/// during a sale hides that button and shows the buy group instead.
	/// </summary>
	void UpdateButton() {
		
		if (!m_pinInfo.IsUnlock) {
			return;
		}

		int currentPinId =  EquipmentManager.Instance.CurrentPinId; //현재장착된 pin

        bool isCurrentAssemble = m_pinInfo.isActive && currentPinId == m_pinInfo.id ? true : false;

		bool hasInventory = m_pinInfo.isActive && !(currentPinId == m_pinInfo.id) ? true : false;

		bool hasNotCollect = !m_pinInfo.isActive && !m_pinInfo.IsComplete && m_pinInfo.IsCollecting? true : false; //5개수집전

        bool isBuy = !m_pinInfo.isActive && m_pinInfo.IsComplete? true : false; //5개수집완료후

        bool hasbuySale = m_pinShopProductInfo.salePercentage != 0 ? true : false;

		// Equal active and direct prices mean there is only one price, so the active-buy button is
		// offered before collection is complete, as long as the pin is neither equipped nor owned.
		if(!isCurrentAssemble && !hasInventory  && m_pinShopProductInfo.buyCostType == m_pinShopProductInfo.directBuyCostType && m_pinShopProductInfo.buyCostValue == m_pinShopProductInfo.directBuyCostValue){
			isBuy = true;
		}

		if(hasbuySale){ //세일 진행중이면.
			isBuy = false;
		}

		inUseObj.SetActive(isCurrentAssemble);
        btnSelect.SetActive(hasInventory);
        btnActive.SetActive(isBuy);
		
		collectObj.SetActive(false);



		// The sale icons use the sale cost type while a sale runs, and the direct cost type
		// otherwise.
		CommonDefine.CostType costTypePrice = CommonDefine.CostType.Cash;



		if(hasbuySale){
			costTypePrice = m_pinShopProductInfo.buySaleCostType;
		}else{
			costTypePrice = m_pinShopProductInfo.directBuyCostType;
		}

		CommonDefine.SetCostIcon(m_pinShopProductInfo.directBuyCostType , spriteCash);
		CommonDefine.SetCostIcon(m_pinShopProductInfo.directBuyCostType , spriteChip);
		CommonDefine.SetCostIcon(costTypePrice , spriteCashSale);
		CommonDefine.SetCostIcon(costTypePrice , spriteChipSale);
		CommonDefine.SetCostIcon(m_pinShopProductInfo.buyCostType , spriteActiveCash);



		// Overrides UpdateLock: the group shows only while the active-buy button is hidden and the
		// pin is neither equipped nor owned.
		foreach(GameObject obj in m_BtnBuyGrp)
		{
			if(obj != null)
				obj.SetActive(!(btnActive.activeSelf) && !isCurrentAssemble && !hasInventory );
		}
		
		if(isBuy){ //버튼이 사는 버튼 이면.
			if(m_pinShopProductInfo.buyCostType != m_pinShopProductInfo.directBuyCostType || m_pinShopProductInfo.buyCostValue != m_pinShopProductInfo.directBuyCostValue){ //액티브 버튼이랑 다이렉 버튼 가격이 다르면. 
				if(m_BtnBuyGrp[0] != null)
					m_BtnBuyGrp[0].SetActive( isBuy && !isCurrentAssemble && !hasInventory );
			}
		}


		// costString is reused below. This value fills every direct-cost label before it is
		// overwritten for labelCost and labelPriceSale.
		int currencyAmount = hasbuySale ? m_pinShopProductInfo.buySaleCostValue : m_pinShopProductInfo.directBuyCostValue;
		string costString = string.Empty;

		if (hasbuySale) {
			
			// Real-money prices are read from the store by CashShopID and leave the direct-cost
			// labels empty; other currencies are formatted as numbers.
			if (m_pinShopProductInfo.buySaleCostType == CommonDefine.CostType.CashPurchase) {				
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);
			} else {
				labelPriceUSD.enabled = false;
				costString = Localization.Get("Number", currencyAmount);
			}	
		} else {
			if (costTypePrice == CommonDefine.CostType.CashPurchase) {				
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);
			} else {
				labelPriceUSD.enabled = false;
				costString = Localization.Get("Number", currencyAmount);
			}				
		}
        
		for (int i = 0; i < m_LabelDirectBuyCost.Length; ++i)
		{
			m_LabelDirectBuyCost[i].text = costString;
		}

		//제작 버튼 가격과 설명
		if (hasNotCollect)
        {
			int numInventory = ShardConfigInfo.Instance.PinCollectPieceCount - m_pinInfo.RemainPieceCount;
			// The percentage is floored: 3 of 5 pieces gives 0.6, so the label reads (60%).
			float fProgress = (float)numInventory / (float)ShardConfigInfo.Instance.PinCollectPieceCount;
            labelCollectProgress.text = string.Format("({0}%)", Mathf.FloorToInt(fProgress * 100f));
        }

		if (buyButtonSaleObject != null) {
			buyButtonSaleObject.SetActive(hasbuySale);
		}

		if (goBuyPrice != null) {
			goBuyPrice.SetActive(hasbuySale);
		}

		if (goBuy != null) {
			goBuy.SetActive(!hasbuySale);
		}

		if (spriteStrike != null) {
			// The strike-through shows during a sale or when the active-buy button is offered.
			if (hasbuySale || isBuy) {
				spriteStrike.SetActive(true);
			} else {
				spriteStrike.SetActive(false);
			}

		}

		// labelCost always shows the active price, using the store price when the cost type is
		// CashPurchase.
		if (isBuy  || btnActive.activeSelf) {
			if (m_pinShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase) {
				labelPriceActiveUSD.enabled = true;
				labelPriceActiveUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);
				costString = string.Empty;
			} else {
				labelPriceActiveUSD.enabled = false;
				costString = Localization.Get("Number", m_pinShopProductInfo.buyCostValue);
			}

			labelCost.text = costString;
		}

		// During a sale, labelPriceSale shows the direct price and the buy button plays
		// SaleFlipping.
		if (hasbuySale) {
			if (labelPriceSale != null) {
				if (m_pinShopProductInfo.directBuyCostType == CommonDefine.CostType.CashPurchase) {				
					labelPriceSaleUSD.enabled = true;
					labelPriceSaleUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);
					costString = string.Empty;
				} else {
					costString = Localization.Get("Number", m_pinShopProductInfo.directBuyCostValue);
					labelPriceSaleUSD.enabled = false;
				}
				
				labelPriceSale.text = costString;
			}

			if (labelBuyButtonSalePercentage != null) {
				labelBuyButtonSalePercentage.text = Localization.Get("Percent", m_pinShopProductInfo.salePercentage);
			}
			animBuyButton.Play("SaleFlipping");
		}
				
	}
	
	/// <summary>
	/// Picks the sale price if a sale runs, else the active price if the active-buy button is
	/// visible, else the direct price, and compares it with the balance in that currency.
	/// CashPurchase always passes, and any unlisted cost type fails. The choice depends on whether
	/// btnActive is visible, not on which button was clicked.
	/// </summary>
	bool IsBuyPossible() {
		
		long currencyDiff = 0;
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;

		bool isBuy = btnActive.activeSelf;
		
		if (m_pinShopProductInfo.salePercentage > 0) {
			costType = m_pinShopProductInfo.buySaleCostType;
			currencyDiff = m_pinShopProductInfo.buySaleCostValue;
		} else if (isBuy) {
			costType = m_pinShopProductInfo.buyCostType;
			currencyDiff = m_pinShopProductInfo.buyCostValue;
		} else {
			costType = m_pinShopProductInfo.directBuyCostType;
			currencyDiff = m_pinShopProductInfo.directBuyCostValue;		
		}
	
		
		switch(costType) {
		case CommonDefine.CostType.Cash:
			if(AccountManager.Instance.Cash >= currencyDiff)
				return true;
			break;
		case CommonDefine.CostType.Chip:
			if(AccountManager.Instance.Chip >= currencyDiff)
				return true;
			break;
		case CommonDefine.CostType.Diamond:
			if(AccountManager.Instance.Diamond >= currencyDiff)
				return true;
			break;
		case CommonDefine.CostType.Ticket:
			if(AccountManager.Instance.Ticket >= currencyDiff)
				return true;
			break;
		case CommonDefine.CostType.Stamina:
			if(AccountManager.Instance.Stamina >= currencyDiff)
				return true;
			break;
		case CommonDefine.CostType.CashPurchase:
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Opens the shop page for the currency chosen in the same way as IsBuyPossible; CashPurchase
	/// and unlisted types open nothing.
	/// </summary>
	void OpenShop() {
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;

		bool bIsBuy = btnActive.activeSelf;

		if (m_pinShopProductInfo.salePercentage > 0) {
			costType = m_pinShopProductInfo.buySaleCostType;
		} else if (bIsBuy) {
			costType = m_pinShopProductInfo.buyCostType;
		} else {
			costType = m_pinShopProductInfo.directBuyCostType;		
		}		
		
		
		switch(costType) {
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
	
	void OnClickFunction(GameObject go)	
	{
		if (go == btnActive || go == m_BtnBuyGrp[m_BtnBuyGrp.Length-1])
        {
            int priceDefault = 0;
			
			long currencyDiff = 0;


			bool isPriceUse = IsBuyPossible();

			CommonDefine.CostType costType = CommonDefine.CostType.Cash;
			if (go == btnActive)
            {
				// A diamond price records the shortfall: a price of 50 with 30 diamonds gives 20,
				// which opens the diamond-needed popup below. Any other price the player cannot
				// afford opens the matching shop and sends no request.
				if (m_pinShopProductInfo.buyCostType == CommonDefine.CostType.Diamond) {
					priceDefault = m_pinShopProductInfo.buyCostValue;

					currencyDiff = m_pinShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
				}else if(!isPriceUse ) {
                    OpenShop();
                }
				costType = m_pinShopProductInfo.buyCostType;
			}else{
				if (m_pinShopProductInfo.directBuyCostType == CommonDefine.CostType.Diamond) {
					priceDefault = m_pinShopProductInfo.directBuyCostValue;

					currencyDiff = m_pinShopProductInfo.directBuyCostValue - AccountManager.Instance.Diamond;
				}else if(!isPriceUse ) {
					OpenShop();
				}
				costType = m_pinShopProductInfo.directBuyCostType;
			}
			
			if (currencyDiff > 0) {
				PopupUI.Instance.OpenDiamondNeeded(priceDefault);
			} else if (isPriceUse) {

				
                ABTestManager.Instance.SetSoftPurchaseCost = priceDefault;
                ShopUI.Instance.OpenPurchasingPopup(false);	

				// UpdateButton is registered as the equip-ack delegate before the request is sent,
				// so the slot's buttons can be redrawn from it.
				BKNetwork.Instance.SetUpdateEquipAckDelegate(UpdateButton);

				// Real-money prices go through the store purchase. Otherwise the flag is true when
				// the active and direct prices are equal, and if not, it tells whether the clicked
				// button was the direct-buy one.
				if(costType == CommonDefine.CostType.CashPurchase){
					ShopManager.Instance.Purchase(m_pinShopProductInfo.CashShopID);
				}
				else if(m_pinShopProductInfo.buyCostType == m_pinShopProductInfo.directBuyCostType && m_pinShopProductInfo.buyCostValue == m_pinShopProductInfo.directBuyCostValue){
					BKNetwork.Instance.BuyInGameEquipPinReq(m_pinInfo.id, true);
				}else{
					BKNetwork.Instance.BuyInGameEquipPinReq(m_pinInfo.id, go == m_BtnBuyGrp[m_BtnBuyGrp.Length-1]);
				}
			}
		}
		else if (go == btnSelect)
        {
            // Select equips this pin for the current player, with the same delegate registered.
            BKNetwork.Instance.SetUpdateEquipAckDelegate(UpdateButton);

            BKNetwork.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_pinInfo.id);
        }
	}

	/// <summary>
	/// Returns the pin bound by the last Play, or null before any binding.
	/// </summary>
	public PinInfo PinInfo
	{
		get 
		{
			return m_pinInfo;
		} 
	}

}
