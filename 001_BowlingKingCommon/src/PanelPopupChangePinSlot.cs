/*
 * Shows one pin in the pin-change popup (name, spec, icon, collected pieces, lock prerequisites,
 * and the price, sale and button state from its shop product) and turns button clicks into
 * purchase, shop or equip requests. Play fills the pin and product fields and calls UpdateState,
 * which snapshots the pin and then runs UpdateInfo, UpdateSprite, UpdateLock, UpdateButton and
 * UpdateBadge in that order. UpdateButton decides which buttons are shown, and IsBuyPossible and
 * OpenShop later read btnActive.activeSelf, so a click depends on the last UpdateState. While the
 * pin is not owned, Update checks ownership every frame and refreshes once it becomes owned.
 */
using UnityEngine;

public class PanelPopupChangePinSlot : MonoBehaviour
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	public UITexture texPin;	
	public UILabel labelGainStage;
	public GameObject[] spriteUnlocks;

	public GameObject lockObj;
	public UILabel labelLock;
	public GameObject btnActive;
	public GameObject btnSelect;
	public GameObject collectObj;
	public GameObject inUseObj;
	public UILabel labelCost;
	public UILabel labelCollectProgress;
	/// <summary>
	/// True once the full pin icon has been set from the "Pin" download, so UpdateDownloadPin does
	/// not set it again; UpdateState resets it to whether that asset exists.
	/// </summary>
	private bool m_bIsUpdateDownload;
	private PinShopProductInfo m_pinShopProductInfo;
	private PinInfo m_pinInfo;
	/// <summary>
	/// Ownership as of the last UpdateInfo; while it is false, Update keeps asking EquipmentManager
	/// every frame.
	/// </summary>
	private bool m_isMine;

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
	public GameObject goPrice;
	public UILabel lablePrice;
	public GameObject btnBuy;
	public UILabel labelCollect;
	public UILabel labelPriceUSD;
	public UILabel labelPriceSaleUSD;
	public UILabel labelPriceActiveUSD;

	public UILabel labelTestInfo;

	/// <summary>
	/// Snapshot compared by IsNeedUpdate; before any UpdateState it is a new, empty PinInfo.
	/// </summary>
	private PinInfo m_prevPinInfo = new PinInfo();


	void Awake()
	{
		UIEventListener.Get(btnActive).onClick = OnClickFunction;
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		// btnBuy is null-checked throughout, while btnActive and btnSelect are used without a
		// check.
		if(btnBuy != null)
		{
			UIEventListener.Get(btnBuy).onClick = OnClickFunction;
		}
	}

	void Update()
	{
		// Once the pin becomes owned this refresh runs, and UpdateInfo sets m_isMine to true, so
		// the condition turns false and the polling stops.
		if(m_pinInfo != null && m_pinShopProductInfo != null && !m_isMine && EquipmentManager.Instance.IsMyCollectEquipment(m_pinInfo.id))
		{
			UpdateState();
		}
	}

	void OnEnable()
	{
		// Runs before UpdateState resets m_bIsUpdateDownload, so the icon is only loaded here if
		// the flag was still false from the previous state.
		UpdateDownloadPin();
		UpdateState();
	}

	void UpdateDownloadPin()
	{
		if (m_bIsUpdateDownload == false && DownloadAssetManager.Instance.IsAsset("Pin") && m_pinInfo != null && m_pinInfo.IsUnlock)
		{
			//반겹 아이콘 다운로드가 완료되었다
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(m_pinInfo.assetId));
			m_bIsUpdateDownload = true;
		}
	}

	public void Play(PinShopProductInfo info)
	{
 		m_pinShopProductInfo = info;
		// Looks the pin up in the player's collection first and falls back to
		// EquipmentInfoManager's entry for the same id.
		m_pinInfo = (PinInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
		if(m_pinInfo == null)
		{
			m_pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id);
		}
		// If either lookup fails, the fields keep the new values but the view is not redrawn.
		if (m_pinShopProductInfo == null || m_pinInfo == null)
		{
			return;
		}
		UpdateState();
	}

	public void Play(PinInfo info)
	{
		m_pinInfo = info;
		// The shop product is found by the pin's id; if there is none, the slot stays as it was.
		m_pinShopProductInfo = (PinShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);
 		if (m_pinShopProductInfo == null || m_pinInfo == null)
		{
			return;
		}
		UpdateState();
	}

	/// <summary>
	/// True when info does not equal the snapshot cloned at the last UpdateState, judged by
	/// PinInfo.Equals.
	/// </summary>
	public bool IsNeedUpdate(PinInfo info)
	{
		return !info.Equals(m_prevPinInfo);
	}

	private void UpdateBadge()
	{
		bool isHaveTrophyProduct = EquipmentManager.Instance.IsMyPin(m_pinShopProductInfo.id);
		if(m_spriteBadge != null)
		{
			if(m_pinShopProductInfo.Badge != CommonDefine.BadgeType.None)
			{
				m_spriteBadge.gameObject.SetActive(true);
				m_spriteBadge.spriteName = CommonDefine.GetBadgeName(m_pinShopProductInfo.Badge );
			}
			else
			{
				m_spriteBadge.gameObject.SetActive(false);
			}
		}
	}

	public void UpdateState()
	{
		if (m_pinInfo == null || m_pinShopProductInfo == null)
			return;
		m_prevPinInfo = (PinInfo)m_pinInfo.Clone();
		// Marks the icon as loaded whenever the "Pin" download exists, since UpdateSprite sets it
		// for unlocked pins in this same pass.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Pin");
		// Order matters: UpdateLock shows btnBuy for any unlocked pin and UpdateButton then
		// narrows it, and UpdateButton sets btnActive, which IsBuyPossible and OpenShop read on a
		// click.
		UpdateInfo();
		UpdateSprite();
		UpdateLock();
		UpdateButton();
		UpdateBadge();
	}

	private void UpdateTestInfo()
	{
		if(labelTestInfo != null)
		{
			labelTestInfo.transform.parent.gameObject.SetActive(true);
			labelTestInfo.text = string.Format("Dir {0}|{1},Act {2}|{3},Sal {4}|{5}",
			                                   m_pinShopProductInfo.directBuyCostType.ToString(),m_pinShopProductInfo.directBuyCostValue.ToString(),
			                                   m_pinShopProductInfo.buyCostType.ToString(),m_pinShopProductInfo.buyCostValue.ToString(),
			                                   m_pinShopProductInfo.buySaleCostType.ToString(),m_pinShopProductInfo.buySaleCostValue.ToString());
		}
	}

	private void UpdateInfo()
	{
		labelSetName.text = Localization.Get("PanelPopupEquipmentSlot_SetName", m_pinInfo.Name, m_pinInfo.tier);
		labelSpec.text = Localization.Get("PanelPopupEquipmentPinSlot_Spec", m_pinInfo.Description);
		string strGainStage = string.Empty;
		// Gain-stage and collect text are worked out only for unlocked pins; locked pins just
		// clear labelGainStage.
		if (m_pinInfo.IsUnlock)
		{
			int gainStageId = 0;
			// gainStageId is a string; if it does not parse, the stage text stays empty. Otherwise
			// the lookup tries a regular stage name, then a tournament stage's strCodeName, then
			// the localized text for all stages.
			if(int.TryParse(m_pinInfo.gainStageId, out gainStageId))
			{
				StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(gainStageId);
				if (stageInfo != null)
				{
					strGainStage = stageInfo.name;	
				}
				else
				{//토너먼트 스테이지를 찾아본다.
					TournamentStageInfo tournamentStageInfo = TournamentStageInfoManager.Instance.GetStageInfo(gainStageId);
					if(tournamentStageInfo == null)
					{//그래도 없으면 전부 다 해당된다는 뜻임.
						strGainStage = Localization.Get("PanelPopupEquipmentSlot_GainStageAll");
					}
					else
					{//토너먼트 스테이지 이름은 strCodeName
						strGainStage = tournamentStageInfo.strCodeName;	
					}
				}
			}
			int currentEquipPinID = EquipmentManager.Instance.CurrentLaneId;
			bool isActive = m_pinInfo.isActive && currentEquipPinID == m_pinInfo.id;
			bool isInUse = m_pinInfo.isActive && currentEquipPinID != m_pinInfo.id;
			bool isSale = m_pinShopProductInfo.salePercentage != 0;
			// Pieces already collected: PinCollectPieceCount 5 and RemainPieceCount 2 give 3.
			int collectComleteCount = ShardConfigInfo.Instance.PinCollectPieceCount - m_pinInfo.RemainPieceCount;

			if (labelCollect != null)
			{
				// The collect hint shows only while pieces remain, the pin is neither active nor
				// in use, there is no sale, and activating does not cost the same value as buying
				// outright. Otherwise the label is cleared; for example, buy 100 and direct 100
				// clears it.
				if (m_pinInfo.RemainPieceCount > 0 && isActive == false && isInUse == false && isSale == false && m_pinShopProductInfo.buyCostValue != m_pinShopProductInfo.directBuyCostValue)
				{
					labelCollect.text = Localization.Get("Equipment_Improvement_PinPieces_Desc", strGainStage, collectComleteCount);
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
		// Refreshed on every UpdateState, and this is what ends Update's polling once the pin is
		// owned.
		m_isMine = EquipmentManager.Instance.IsMyCollectEquipment(m_pinInfo.id);
	}
	
	private void UpdateSprite()
	{
		bool isUnlock = m_pinInfo.IsUnlock;
		if (isUnlock)
		{
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(m_pinInfo.assetId));
		}
		// Each piece's lock sprite is shown unless that piece's value is 1; spriteUnlocks must
		// have at least arrCollectPiece.Length entries.
		for (int i=0;i<m_pinInfo.arrCollectPiece.Length;i++)
		{
			spriteUnlocks[i].SetActive(m_pinInfo.arrCollectPiece[i] != 1);
		}
	}

	private void UpdateLock()
	{
		bool isUnlock = m_pinInfo.IsUnlock;
		lockObj.SetActive(!isUnlock);
		if(btnBuy != null)
		{
			// The buy button follows the lock and is hidden while the pin is locked; for unlocked
			// pins UpdateButton sets its final state.
			btnBuy.SetActive(!lockObj.activeSelf);
		}

		if (isUnlock)
			return;
		System.Collections.Generic.List<string> strList = new System.Collections.Generic.List<string>();
		// Only ids that parse as integers and resolve to known equipment add a name. For example,
		// "12", "x", "34" with 34 unknown lists only the name of 12, and an empty list joins to an
		// empty string.
		foreach (string id in m_pinInfo.PrerequisiteIds)
		{
			int collectequipId = 0;
			if(int.TryParse(id, out collectequipId))
			{
				CollectEquipmentInfo info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(collectequipId);
				if (info == null)
					continue;
				strList.Add(info.Name);
			}
		}
		labelLock.text = Localization.Get("PanelPopupEquipmentSlot_Unlock", string.Join(", ", strList.ToArray()));
	}

	private void UpdateButton()
	{
		// Locked pins keep their earlier button state; UpdateLock has already shown lockObj.
		if (!m_pinInfo.IsUnlock)
			return;
		int currentEquipPinID = EquipmentManager.Instance.CurrentPinId;
		bool isActive = m_pinInfo.isActive && currentEquipPinID == m_pinInfo.id;
		bool isInUse = m_pinInfo.isActive && currentEquipPinID != m_pinInfo.id;
		bool isInCollect = !m_pinInfo.isActive && !m_pinInfo.IsComplete && m_pinInfo.IsCollecting;
		bool isActivate = !m_pinInfo.isActive && m_pinInfo.IsComplete;
        bool isSale = m_pinShopProductInfo.salePercentage != 0;




        // When activating costs exactly the same type and value as buying outright, activation is
        // offered for any pin not active or in use, even one still missing pieces. For example,
        // buyCost Chip 500 and directBuyCost Chip 500 shows btnActive.
        if (!isActive && !isInUse && m_pinShopProductInfo.buyCostValue == m_pinShopProductInfo.directBuyCostValue && m_pinShopProductInfo.buyCostType == m_pinShopProductInfo.directBuyCostType)
		{
			isActivate = true;
		}


		// A sale always hides the activate button, so a sale is paid through the buy path.
		if(isSale)
		{
			isActivate = false;
		}

		inUseObj.SetActive(isActive);
		btnSelect.SetActive(isInUse);
		collectObj.SetActive(false);
		btnActive.SetActive(isActivate);


		CommonDefine.CostType costTypeSale = CommonDefine.CostType.Cash;
		if(isSale)
		{
			costTypeSale = m_pinShopProductInfo.buySaleCostType;
		}
		else
		{
			costTypeSale = m_pinShopProductInfo.directBuyCostType;
		}
		// spriteCash and spriteChip show the direct-buy currency, the sale sprites show the sale
		// currency during a sale and the direct currency otherwise, and spriteActiveCash shows the
		// activation currency.
		CommonDefine.SetCostIcon( m_pinShopProductInfo.directBuyCostType, spriteCash);
		CommonDefine.SetCostIcon( m_pinShopProductInfo.directBuyCostType, spriteChip);
		CommonDefine.SetCostIcon( costTypeSale, spriteCashSale);
		CommonDefine.SetCostIcon( costTypeSale, spriteChipSale);
		CommonDefine.SetCostIcon( m_pinShopProductInfo.buyCostType, spriteActiveCash);

		if(goPrice != null)
		{
			// The price and buy button appear only when neither activation nor an equip state is
			// shown.
			goPrice.SetActive(btnActive.activeSelf == false && isActive == false && isInUse == false);
		}
		if(btnBuy != null)
		{
			btnBuy.SetActive(btnActive.activeSelf == false && isActive == false && isInUse == false);
		}
			
		// If activation is offered but costs something different from a direct buy, the price is
		// shown again next to btnActive.
		if(isActivate)
		{
			if(m_pinShopProductInfo.buyCostType != m_pinShopProductInfo.directBuyCostType ||
			   m_pinShopProductInfo.buyCostValue != m_pinShopProductInfo.directBuyCostValue)
			{
				if(goPrice != null)
				{
					goPrice.SetActive(isActivate && isActive == false && isInUse == false);
				}
			}
		}
	
			
		// Uses the sale price during a sale and the direct price otherwise; CashPurchase items
		// show the store price text for CashShopID instead and leave strPrice empty.
		int value = isSale ? m_pinShopProductInfo.buySaleCostValue : m_pinShopProductInfo.directBuyCostValue;

		string strPrice = string.Empty;
		if(isSale)
		{
			if(m_pinShopProductInfo.buySaleCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceUSD.enabled = false;
				strPrice = Localization.Get("Number", value);
			}
		}
		else
		{
			if(costTypeSale == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);

			}
			else
			{
				labelPriceUSD.enabled = false;
				strPrice = Localization.Get("Number", value);
			}
		}

		if(lablePrice != null)
		{
			lablePrice.text = strPrice;
		}

		if (isInCollect)
		{
			int collectComleteCount = ShardConfigInfo.Instance.PinCollectPieceCount - m_pinInfo.RemainPieceCount;
			// Progress is floored to a whole percent: 3 of 5 pieces gives 0.6 and "(60%)", and 2
			// of 3 gives 66.67 and "(66%)".
			float rate = (float)collectComleteCount / ShardConfigInfo.Instance.PinCollectPieceCount ;
			labelCollectProgress.text = string.Format("({0}%)",Mathf.FloorToInt(rate*100) );
		}
		if(buyButtonSaleObject != null)
		{
			buyButtonSaleObject.SetActive(isSale);
		}
		if(goBuyPrice != null)
		{
			goBuyPrice.SetActive(isSale);
		}
		if(goBuy != null)
		{
			goBuy.SetActive(!isSale);
		}
		if(spriteStrike != null)
		{
			// The strike sprite is shown whenever a sale or the activation price is on display.
			if(isSale || isActivate)
			{
				spriteStrike.SetActive(true);
			}
			else
			{
				spriteStrike.SetActive(false);
			}
		}

		if(isActivate)
		{
			// labelCost shows the activation price: store text for CashPurchase, or the formatted
			// buyCostValue otherwise.
			if(m_pinShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceActiveUSD.enabled = true;
				labelPriceActiveUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_pinShopProductInfo.CashShopID);
				strPrice = string.Empty;

			}
			else
			{
				labelPriceActiveUSD.enabled = false;
				strPrice = Localization.Get("Number", m_pinShopProductInfo.buyCostValue);
			}
			labelCost.text = strPrice;
		}

		if(isSale)
		{			
			// During a sale, labelPriceSale shows the regular direct price beside the sale price,
			// followed by the percentage label and the "SaleFlipping" animation.
			if(labelPriceSale != null)
			{
				if(m_pinShopProductInfo.directBuyCostType == CommonDefine.CostType.CashPurchase)
				{
					labelPriceSaleUSD.enabled = true;
                    labelPriceSaleUSD.text = ShopInfoManager.Instance.GetStoreCost(m_pinShopProductInfo.id.ToString(), m_pinShopProductInfo.directBuyCostValue);
				
					strPrice = string.Empty;
				}
				else
				{					
					strPrice = Localization.Get("Number", m_pinShopProductInfo.directBuyCostValue);				
					labelPriceSaleUSD.enabled = false;
				}

				labelPriceSale.text = strPrice;
			}
	
			
			if(labelBuyButtonSalePercentage != null)
			{
				labelBuyButtonSalePercentage.text = Localization.Get("Percent", m_pinShopProductInfo.salePercentage);
			}

			animBuyButton.Play("SaleFlipping");
		}

	
		
	}
	/// <summary>
	/// Chooses the cost the same way OpenShop does: the sale price when salePercentage &gt; 0, else
	/// the activation cost if btnActive is shown, else the direct price. It then compares that cost
	/// with the matching AccountManager balance; for example, Chip 500 with 499 chips returns
	/// false. CashPurchase always returns true, and any type not listed returns false.
	/// </summary>
	private bool IsBuyPossible()
	{
		long costValue = 0; 
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;

		bool isActivate = btnActive.activeSelf;
		if(m_pinShopProductInfo.salePercentage > 0)
		{
			costType = m_pinShopProductInfo.buySaleCostType;
			costValue = m_pinShopProductInfo.buySaleCostValue;
		}
		else
		{
			if(isActivate)
			{
				costType = m_pinShopProductInfo.buyCostType;
				costValue = m_pinShopProductInfo.buyCostValue;

			}
			else
			{
				costType = m_pinShopProductInfo.directBuyCostType;
				costValue = m_pinShopProductInfo.directBuyCostValue;
			}
		}
		
		switch (costType)
		{
		case CommonDefine.CostType.Cash:
		{
			if (AccountManager.Instance.Cash >= costValue)
			{
				return true;
			}
			break;
		}
		case CommonDefine.CostType.Chip:
		{
			if (AccountManager.Instance.Chip >= costValue)
			{
				return true;
			}
			break;
		}
		case CommonDefine.CostType.Diamond:
		{
			if (AccountManager.Instance.Diamond >= costValue)
			{
				return true;
			}
			break;
		}
		case CommonDefine.CostType.Ticket:
		{
			if (AccountManager.Instance.Ticket >= costValue)
			{
				return true;
			}
			break;
		}
		case CommonDefine.CostType.Stamina:
		{
			if (AccountManager.Instance.Stamina >= costValue)
			{
				return true;
			}
			break;
		}

		case CommonDefine.CostType.CashPurchase:
		{
			return true;
		}
		}
		return false;
	}
	/// <summary>
	/// Opens the shop for the currency of the current price; CashPurchase and types not listed open
	/// nothing.
	/// </summary>
	private void OpenShop()
	{
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;
		
		bool isActivate = btnActive.activeSelf;
		if(m_pinShopProductInfo.salePercentage > 0)
		{
			costType = m_pinShopProductInfo.buySaleCostType;
		}
		else
		{
			if(isActivate)
			{
				costType = m_pinShopProductInfo.buyCostType;		
			}
			else
			{
				costType = m_pinShopProductInfo.directBuyCostType;
			}
		}
		
		switch (costType)
		{
		case CommonDefine.CostType.Cash:
		{
			ShopUI.Instance.OpenCashShop();
			break;
		}
		case CommonDefine.CostType.Chip:
		{
			ShopUI.Instance.OpenChipShop();
			break;
		}
		case CommonDefine.CostType.Diamond:
		{
			ShopUI.Instance.OpenDiamondShop();	
			break;
		}
		case CommonDefine.CostType.Stamina:
		{
			ShopUI.Instance.OpenStaminaShop();
			break;
		}
		case CommonDefine.CostType.Ticket:
		{
			ShopUI.Instance.OpenTicketShop();
			break;
		}
		}
	}
	private void OnClickFunction(GameObject go)
	{
		// Activation and buying share one path, and the button pressed decides which cost applies.
		if (go == btnActive || go == btnBuy)
		{
			//btnActive는 Inactive 상태에서 눌렸을때 활성화시키는 버튼

			int diff = 0;
            int currentDiamond = 0;

            bool isBuyPossible = IsBuyPossible();
			CommonDefine.CostType buyCostTypeCurrent = CommonDefine.CostType.Cash;
			if (go == btnActive)
			{
				// Diamond costs never call OpenShop. A shortfall opens the diamond-needed popup
				// with the full cost: cost 50 with 30 diamonds gives diff 20 and
				// OpenDiamondNeeded(50).
				if (m_pinShopProductInfo.buyCostType == CommonDefine.CostType.Diamond)
				{
					currentDiamond = m_pinShopProductInfo.buyCostValue;
					diff = m_pinShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
					
				}
				else if ( isBuyPossible == false )
				{
					// After opening the shop, isBuyPossible is false, so no request is sent below.
					OpenShop();
				}
				buyCostTypeCurrent = m_pinShopProductInfo.buyCostType;
			}
			else
			{
				if (m_pinShopProductInfo.directBuyCostType == CommonDefine.CostType.Diamond)
				{
					currentDiamond = m_pinShopProductInfo.directBuyCostValue;
					diff = m_pinShopProductInfo.directBuyCostValue - AccountManager.Instance.Diamond;
				}
				else if ( isBuyPossible == false)
				{
					OpenShop();
				}
				buyCostTypeCurrent = m_pinShopProductInfo.directBuyCostType;
			}
			
			if (diff > 0)
			{

                PopupUI.Instance.OpenDiamondNeeded(currentDiamond);
			}
			else if(isBuyPossible)
			{
				// CashPurchase goes through the store with CashShopID. Otherwise the pin request's
				// flag is true for the buy button, or for either button when the activation and
				// direct costs match.
				if (buyCostTypeCurrent == CommonDefine.CostType.CashPurchase)
				{
					ShopManager.Instance.Purchase (m_pinShopProductInfo.CashShopID);
				}
				else if( m_pinShopProductInfo.buyCostType == m_pinShopProductInfo.directBuyCostType && m_pinShopProductInfo.buyCostValue == m_pinShopProductInfo.directBuyCostValue)
				{
					BKNetwork.Instance.BuyInGameEquipPinReq(m_pinInfo.id,true);
				}
				else
				{
					BKNetwork.Instance.BuyInGameEquipPinReq(m_pinInfo.id, go != btnActive);
				}
			}
		}
		else if (go == btnSelect)
		{
			// Equips this pin for the player, then closes the nearest enclosing UIPopupPanel if
			// there is one.
			BKNetwork.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_pinInfo.id);
			UIPopupPanel popupUI = NGUITools.FindInParents<UIPopupPanel>(this.gameObject);
			if (popupUI != null)
			{
				popupUI.Out();
			}
		}
	}
	
	public PinInfo PinInfo
	{
		get
		{
			return m_pinInfo;
		}
	}

}
