/*
 * Displays one lane product in the shop and handles buying, activating and equipping it. Either
 * Play overload finds the matching lane data or shop entry from the other, then UpdateState copies
 * the lane and redraws the text, piece sprites, lock, buttons and badge. UpdateButton sets which
 * buttons are visible, and IsBuyPossible and OpenShop read btnActive.activeSelf later to pick a
 * price, so clicks depend on the last redraw. OnClickFunction checks funds, may open a currency
 * shop or the diamond popup, and sends a purchase or lane-change request with UpdateButton
 * registered to redraw on the reply.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON;

///////////////////////////////////////////////////////////////////////////////////////////////
public class PanelShopLaneSlot : MonoBehaviourObject
{
	public UILabel labelSetName = null;
	public UILabel labelSpec = null;

	public UITexture texLane = null;
	public UILabel labelGainStage = null;

	// 조각 스프라이트가 있는 곳으로 업데이트
	public GameObject[] spriteUnlocks = null;

	// 잠금에 대한 처리
	public GameObject lockObj = null;
	public UILabel labelLock = null;

	// 어떤 버튼 상태인지
	public GameObject btnActive = null;
	public GameObject btnSelect = null;
	public GameObject collectObj = null;
	public GameObject inUseObj = null;

	public GameObject[] m_BtnBuyGrp = null;

	public UILabel[] m_LabelDirectBuyCost = null;

	public UILabel labelCost = null;
	public UILabel labelCollectProgress = null;
	public UISprite m_spriteBadge;
	// 세일 정보
	public UISprite spriteCash = null;
	public UISprite spriteChip = null;

	public UISprite spriteCashSale = null;
	public UISprite spriteChipSale = null;

	public UISprite spriteActiveCash = null;
	public GameObject spriteStrike = null;

	public UILabel labelPriceSale = null;
	public GameObject goBuy = null;
	public GameObject goBuyPrice = null;
	public GameObject buyButtonSaleObject = null;
	public UILabel labelBuyButtonSalePercentage = null;
	public Animation animBuyButton = null;
	public UILabel labelCollect = null;

	public UILabel labelPriceUSD = null;
	public UILabel labelPriceSaleUSD = null;
	public UILabel labelPriceActiveUSD = null;

	public UILabel labelTestInfo = null;

	/// <summary>
	/// Set once the lane texture has been assigned, so UpdateDownloadLane does not fetch it again
	/// on every enable.
	/// </summary>
	private bool m_bIsUpdateDownload = false;

	private LaneShopProductInfo m_laneShopProductInfo = null;
	private LaneInfo m_laneInfo = null;
	/// <summary>
	/// Copy of the lane data taken at the last UpdateState; IsNeedUpdate compares incoming data
	/// against it.
	/// </summary>
	private LaneInfo m_prevLaneInfo = new LaneInfo();


	public int ViewID
	{
		get
		{
			// Reads through the product info, so one of the Play overloads must have assigned it
			// first.
			return m_laneShopProductInfo.viewId;
		}
	}

	#region MonoBehaviour functions
	void Awake()
	{
		// Only the last entry of m_BtnBuyGrp gets a handler; OnClickFunction treats that entry as
		// the direct-buy button, so the array must be non-empty with that button last.
		UIEventListener.Get(btnActive).onClick = OnClickFunction;
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(m_BtnBuyGrp[m_BtnBuyGrp.Length - 1]).onClick = OnClickFunction;
	}
	#endregion


	///////////////////////////////////////////////////////////////////////////////////////
	/// Play In Light of ABTest.
	public void Play(LaneShopProductInfo info)
	{
		m_laneShopProductInfo = info;
		// Looks in the player's collected equipment first and falls back to the static equipment
		// table when the player has no entry.
		m_laneInfo = (LaneInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
		if (m_laneInfo == null)
		{
			m_laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id);
		}

		// If either lookup fails, nothing is redrawn and the slot keeps what it showed before.
		if (m_laneShopProductInfo == null || m_laneInfo == null)
		{
			return;
		}

		UpdateState();
	}

	public void Play(LaneInfo info)
	{
		m_laneInfo = info;
		// The reverse lookup: the shop entry is found from the lane id.
		m_laneShopProductInfo = (LaneShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);

		if (m_laneShopProductInfo == null || m_laneInfo == null)
		{
			return;
		}

		UpdateState();
	}

	void OnEnable()
	{
		// OnEnable loads the texture first and then redraws; both steps do nothing until Play has
		// assigned data.
		UpdateDownloadLane();
		UpdateState();
	}

	void UpdateDownloadLane()
	{
		if(m_bIsUpdateDownload == false)
		{
			// Only an unlocked lane shows its texture, and only once the lane asset group has been
			// downloaded.
			if(DownloadAssetManager.Instance.IsAsset("Lane") && m_laneInfo != null && m_laneInfo.IsUnlock == true)
			{
                texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(m_laneInfo.assetId));
				m_bIsUpdateDownload = true;
			}
		}
	}


	public bool IsNeedUpdate(LaneInfo info)
	{
		// Returns true when LaneInfo.Equals reports a difference from the copy taken at the last
		// redraw, so callers can skip a redraw that is not needed.
		return !info.Equals(m_prevLaneInfo);
	}
		
	void UpdateBadge()
	{
		bool isEquip = EquipmentManager.Instance.IsMyLane(m_laneShopProductInfo.id);
		if (m_spriteBadge != null)
		{
			// The badge value is cast to BadgeType; None hides the sprite and any other value
			// shows the sprite named by GetBadgeName.
			if ((CommonDefine.BadgeType)m_laneShopProductInfo.Badge != CommonDefine.BadgeType.None)
			{
				m_spriteBadge.gameObject.SetActive(true);
				m_spriteBadge.spriteName = CommonDefine.GetBadgeName(m_laneShopProductInfo.Badge);
			}
			else
			{
				m_spriteBadge.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// 장비 레인 정보 UI 갱신.
	/// </summary>
	public void UpdateState()
	{
		if (m_laneInfo == null || m_laneShopProductInfo == null)
		{
			return;
		}

		// The copy is taken before redrawing so IsNeedUpdate compares against exactly the data
		// drawn here.
		m_prevLaneInfo = (LaneInfo)m_laneInfo.Clone();
		// Marks the texture as handled when the asset group is present, because UpdateSprite below
		// assigns it for unlocked lanes.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Lane");

		// Order matters: UpdateLock shows or hides the buy buttons by lock state, then
		// UpdateButton narrows them for unlocked lanes and sets btnActive, which the click
		// handlers read.
		UpdateInfo();
		UpdateSprite();
		UpdateLock();
		UpdateButton();
		UpdateBadge ();
	}

	// 확인해보기.
	void UpdateTestInfo()
	{
		if (labelTestInfo != null)
		{
			labelTestInfo.transform.parent.gameObject.SetActive(true);
			// Shows the direct, activate and sale cost type/value pairs, prefixed by the product
			// id (placeholder 6).
			labelTestInfo.text = string.Format(
				"{6} Dir {0}|{1},Act {2}|{3},Sal {4}|{5}", 
				m_laneShopProductInfo.directBuyCostType.ToString(),
				m_laneShopProductInfo.directBuyCostValue.ToString(),
				m_laneShopProductInfo.buyCostType.ToString(),
				m_laneShopProductInfo.buyCostValue.ToString(),
				m_laneShopProductInfo.buySaleCostType.ToString(),
				m_laneShopProductInfo.buySaleCostValue.ToString(),
				m_laneShopProductInfo.id
			);
		}
	}

	void UpdateInfo()
	{
		labelSetName.text = Localization.Get("PanelPopupEquipmentSlot_SetName", m_laneInfo.Name, m_laneInfo.tier);
		labelSpec.text = Localization.Get("PanelPopupEquipmentLaneSlot_Spec", m_laneInfo.Description);

		string strGainStage = string.Empty;
		if (m_laneInfo.IsUnlock)
		{
			int nStageId = 0;
			// gainStageId is a string, and a non-numeric value leaves the stage name empty; a
			// numeric id is tried as a story stage, then as a tournament stage, and an id found in
			// neither uses the all-stages text.
			if (int.TryParse(m_laneInfo.gainStageId, out nStageId))
			{
				// 해당 스테이지 (Story 모드)
				StageInfo tmpInfo = StageInfoManager.Instance.GetStageInfo(nStageId);
				if (tmpInfo != null)
				{
					strGainStage = tmpInfo.name;
				}
				else
				{
					TournamentStageInfo tempTournamentInfo = TournamentStageInfoManager.Instance.GetStageInfo(nStageId);

					// 없다면 전체로 표시
					if (tempTournamentInfo == null)
					{
						strGainStage = Localization.Get("PanelPopupEquipmentSlot_GainStageAll");
					}
					else
					{
						strGainStage = tempTournamentInfo.strCodeName;
					}
				}
			}

			int myLaneId = EquipmentManager.Instance.CurrentLaneId;
			// isUse means this lane is owned and equipped, and isUnlock means it is owned but
			// another lane is equipped; any nonzero salePercentage counts as a sale.
			bool isUse = m_laneInfo.isActive && myLaneId == m_laneInfo.id;
			bool isUnlock = m_laneInfo.isActive && myLaneId != m_laneInfo.id;
			bool isDirectIdentical = m_laneShopProductInfo.salePercentage != 0;

			if(labelCollect != null)
			{
				// Progress text appears only for an unowned lane that is not on sale, still needs
				// pieces, and has an activate price different from its direct price; e.g. with 10
				// pieces required and 3 remaining, 7 is shown.
				if(m_laneInfo.RemainPieceCount > 0 && !isUse && !isUnlock && !isDirectIdentical && m_laneShopProductInfo.buyCostValue != m_laneShopProductInfo.directBuyCostValue)
				{
					int nCurrentCollectProgress = ShardConfigInfo.Instance.LaneCollectPieceCount - m_laneInfo.RemainPieceCount;

					labelCollect.text = Localization.Get("Equipment_Improvement_LanePieces_Desc", strGainStage, nCurrentCollectProgress);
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
	}

	void UpdateSprite()
	{
		bool isUnlock = m_laneInfo.IsUnlock;

		if (isUnlock)
		{
			texLane.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(m_laneInfo.assetId));
		}

		for (int i = 0; i < m_laneInfo.arrCollectPiece.Length; ++i)
		{
			// Each piece entry whose value is not 1 shows its sprite; spriteUnlocks needs at least
			// as many entries as arrCollectPiece.
			spriteUnlocks[i].SetActive(m_laneInfo.arrCollectPiece[i] != 1);
		}

	}

	void UpdateLock()
	{
		bool isUnlock = m_laneInfo.IsUnlock;

		lockObj.SetActive(!isUnlock);
		// Buy buttons follow the lock: they are hidden while the lane is locked and shown once it
		// is unlocked, and UpdateButton then narrows them.
		foreach (var btnBuy in m_BtnBuyGrp)
		{
			if (btnBuy != null)
			{
				btnBuy.SetActive(!lockObj.activeSelf);
			}
		}

		if (isUnlock)
		{
			return;
		}

		List<string> listPrerequisiteName = new List<string>();
		// Prerequisite ids are strings; non-numeric ids and ids unknown to the equipment table are
		// skipped, so the lock text lists only the names it can find, separated by commas.
		foreach (var require in m_laneInfo.PrerequisiteIds)
		{
			int id = 0;
			if (int.TryParse(require, out id))
			{
				CollectEquipmentInfo info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
				if (info == null)
				{
					continue;
				}
				listPrerequisiteName.Add(info.Name);
			}
		}

		labelLock.text = Localization.Get("PanelPopupEquipmentSlot_Unlock", string.Join(", ", listPrerequisiteName.ToArray()));
	}

	void UpdateButton()
	{
		// A locked lane keeps the button state set by UpdateLock.
		if (m_laneInfo.IsUnlock == false)
		{
			return;
		}

		int myLaneId = EquipmentManager.Instance.CurrentLaneId;
		bool isUse = m_laneInfo.isActive && myLaneId == m_laneInfo.id;
		bool isUnlock = m_laneInfo.isActive && myLaneId != m_laneInfo.id;
		// isUncollect means the lane is not owned and pieces are still being gathered; isComplete
		// means it is not owned but complete, so the activate button is offered.
		bool isUncollect = !m_laneInfo.isActive && !m_laneInfo.IsComplete && m_laneInfo.IsCollecting;
		bool isComplete = !m_laneInfo.isActive && m_laneInfo.IsComplete;
		bool isDirectIdentical = m_laneShopProductInfo.salePercentage != 0;

		// When the activate and direct prices match in type and value, the lane is treated as
		// complete, so a single activate button is shown instead of the buy choice.
		if (!isUse && !isUnlock && m_laneShopProductInfo.buyCostType == m_laneShopProductInfo.directBuyCostType && m_laneShopProductInfo.buyCostValue == m_laneShopProductInfo.directBuyCostValue)
		{
			isComplete = true;
		}
		// A sale overrides that: during a sale the activate button is never shown and the sale
		// price is used instead.
		if (isDirectIdentical == true)
		{
			isComplete = false;
		}


		inUseObj.SetActive(isUse);
		btnSelect.SetActive(isUnlock);
		btnActive.SetActive(isComplete);
		collectObj.SetActive(false);

		// Currency for the sale icons and price: the sale currency during a sale, otherwise the
		// direct-buy currency.
		CommonDefine.CostType tempCostType = CommonDefine.CostType.Cash;
		if (isDirectIdentical == true)
		{
			tempCostType = m_laneShopProductInfo.buySaleCostType;
		}
		else
		{
			tempCostType = m_laneShopProductInfo.directBuyCostType;
		}
		CommonDefine.SetCostIcon (m_laneShopProductInfo.directBuyCostType, spriteCash);
		CommonDefine.SetCostIcon (m_laneShopProductInfo.directBuyCostType, spriteChip);
		CommonDefine.SetCostIcon (tempCostType, spriteCashSale);
		CommonDefine.SetCostIcon (tempCostType, spriteChipSale);
		CommonDefine.SetCostIcon (m_laneShopProductInfo.buyCostType, spriteActiveCash);


		foreach (var btnBuy in m_BtnBuyGrp)
		{
			if (btnBuy != null)
			{
				// Buy buttons appear only when there is no activate button and the lane is neither
				// in use nor owned.
				btnBuy.SetActive(!btnActive.activeSelf && !isUse && !isUnlock);
			}
		}
		if (isComplete == true)
		{
			// When the activate button is shown and the activate and direct prices differ, the
			// first buy button is shown again so both options are offered.
			if (m_laneShopProductInfo.buyCostType != m_laneShopProductInfo.directBuyCostType ||
			    m_laneShopProductInfo.buyCostValue != m_laneShopProductInfo.directBuyCostValue)
			{
				if(m_BtnBuyGrp[0] != null)
				{
					m_BtnBuyGrp[0].SetActive(isComplete == true && !isUse && !isUnlock);
				}
			}
		}

		// CashPurchase prices show a store-formatted price from the cash shop id, so for them
		// buyCostValue stays 0 and strCost stays empty.
		int buyCostValue = 0;
		if (isDirectIdentical == true)
		{
			if(m_laneShopProductInfo.buySaleCostType != CommonDefine.CostType.CashPurchase)
				buyCostValue =  m_laneShopProductInfo.buySaleCostValue;
		}
		else
		{
			if(tempCostType != CommonDefine.CostType.CashPurchase)
				buyCostValue = m_laneShopProductInfo.directBuyCostValue;
		}
		string strCost = string.Empty;
		if (isDirectIdentical == true)
		{
			if (m_laneShopProductInfo.buySaleCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceUSD.enabled = false;
				strCost = Localization.Get("Number", buyCostValue);
			}
		}
		else
		{
			if (tempCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceUSD.enabled = false;
				strCost = Localization.Get("Number", buyCostValue);
			}
		}

		// Every direct-buy label gets the same text.
		for (int ii = 0; ii < m_LabelDirectBuyCost.Length; ++ii)
		{
			m_LabelDirectBuyCost[ii].text = strCost;
		}

		if (isUncollect == true)
		{
			// The percentage is floored: e.g. 7 of 12 pieces gives 0.583, shown as (58%).
			int nCollectProgress = ShardConfigInfo.Instance.LaneCollectPieceCount - m_laneInfo.RemainPieceCount;
			float progress  = (float)nCollectProgress / (float)ShardConfigInfo.Instance.LaneCollectPieceCount;

			// 파츠를 모을 퍼센트. 소숫점은 버려야 한다.
			labelCollectProgress.text = string.Format("({0}%)", Mathf.FloorToInt(progress * 100));
		}


		if (buyButtonSaleObject != null)
		{
			buyButtonSaleObject.SetActive(isDirectIdentical);
		}
		if (goBuyPrice != null)
		{
			goBuyPrice.SetActive(isDirectIdentical);
		}
		if (goBuy != null)
		{
			goBuy.SetActive(!isDirectIdentical);
		}
		if (spriteStrike != null)
		{
			// The strike sprite is shown during a sale or when the activate option is shown.
			if (isDirectIdentical == true || isComplete == true)
			{
				spriteStrike.SetActive(true);
			}
			else
			{
				spriteStrike.SetActive(false);
			}
		}

		if (isComplete == true)
		{
			string strActiveCost = string.Empty;
			if (m_laneShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceActiveUSD.enabled = true;
				labelPriceActiveUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceActiveUSD.enabled = false;
				strActiveCost = Localization.Get ("Number", m_laneShopProductInfo.buyCostValue);
			}

			labelCost.text = strActiveCost;
		}


		// During a sale, labelPriceSale shows the regular direct price while the discounted price
		// has gone into the direct-buy labels above, and the button plays the sale animation.
		if (isDirectIdentical == true)
		{
			///////////////////////////////////////////////////////////////////////////////////////////////
			if (labelPriceSale != null)
			{
				string strSaleCost = string.Empty;
				if (m_laneShopProductInfo.directBuyCostType == CommonDefine.CostType.CashPurchase)
				{
					labelPriceSaleUSD.enabled = true;
					labelPriceSaleUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_laneShopProductInfo.CashShopID);
				}
				else
				{
					strSaleCost = Localization.Get("Number", m_laneShopProductInfo.directBuyCostValue);
					labelPriceSaleUSD.enabled = false;
				}
				labelPriceSale.text = strSaleCost;
			}

			if (labelBuyButtonSalePercentage != null)
			{
				labelBuyButtonSalePercentage.text = Localization.Get("Percent", m_laneShopProductInfo.salePercentage);
			}

			animBuyButton.Play("SaleFlipping");
		}
	}


	bool IsBuyPossible()
	{
		// Chooses the price in the same order as OpenShop: the sale price first, then the activate
		// price if btnActive is visible, otherwise the direct price. CashPurchase always passes,
		// and any cost type not listed fails.
		long costValue = 0L;
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;
		bool isActiveButton = btnActive.activeSelf;
		// 세일중이면 세일 옵션을 따라 한다.
		if (m_laneShopProductInfo.salePercentage > 0)
		{
			costType = m_laneShopProductInfo.buySaleCostType;
			costValue = (long)m_laneShopProductInfo.buySaleCostValue;
		}
		else if (isActiveButton)
		{
			costType = m_laneShopProductInfo.buyCostType;
			costValue = (long)m_laneShopProductInfo.buyCostValue;
		}
		else
		{
			costType = m_laneShopProductInfo.directBuyCostType;
			costValue = (long)m_laneShopProductInfo.directBuyCostValue;
		}

		switch (costType)
		{
		case CommonDefine.CostType.Cash:
			if (AccountManager.Instance.Cash >= costValue)
			{
				return true;
			}
			break;
		case CommonDefine.CostType.Chip:
			if (AccountManager.Instance.Chip >= costValue)
			{
				return true;
			}
			break;
		case CommonDefine.CostType.Diamond:
			if (AccountManager.Instance.Diamond >= costValue)
			{
				return true;
			}
			break;
		case CommonDefine.CostType.Ticket:
			if (AccountManager.Instance.Ticket >= costValue)
			{
				return true;
			}
			break;
		case CommonDefine.CostType.Stamina:
			if (AccountManager.Instance.Stamina >= costValue)
			{
				return true;
			}
			break;
		case CommonDefine.CostType.CashPurchase:
			return true;
		}

		return false;
	}

	void OpenShop()
	{
		// Opens the shop page for the same currency IsBuyPossible checked; CashPurchase and
		// unlisted types open nothing.
		CommonDefine.CostType costType = CommonDefine.CostType.Cash;
		bool isActiveButton = btnActive.activeSelf;
		if (m_laneShopProductInfo.salePercentage > 0)
		{
			costType = m_laneShopProductInfo.buySaleCostType;
		}
		else if(isActiveButton)
		{
			costType = m_laneShopProductInfo.buyCostType;
		}
		else
		{
			costType = m_laneShopProductInfo.directBuyCostType;
		}
			
		switch (costType)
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

	#region UI 콜백
	void OnClickFunction(GameObject go)
	{
		// Activate and direct buy share one path; which button was pressed decides which price is
		// used.
		if (go == btnActive || go == m_BtnBuyGrp[m_BtnBuyGrp.Length - 1] )
		{
			int diamondShort = 0;
			int diamondCost = 0;
			bool isBuyPossible = IsBuyPossible();
			CommonDefine.CostType selectedCostType = CommonDefine.CostType.Cash;
			if (go == btnActive)
			{
				// A diamond price skips the shop redirect and computes the shortfall instead; e.g.
				// a cost of 50 with 30 diamonds gives 20, which opens the diamond-needed popup.
				if (m_laneShopProductInfo.buyCostType == CommonDefine.CostType.Diamond)
				{
					diamondCost = m_laneShopProductInfo.buyCostValue;
					diamondShort = m_laneShopProductInfo.buyCostValue - (int)AccountManager.Instance.Diamond;
				}
				else if (!isBuyPossible)
				{
					OpenShop();
				}

				selectedCostType = m_laneShopProductInfo.buyCostType;
			}
			else
			{
				if (m_laneShopProductInfo.directBuyCostType == CommonDefine.CostType.Diamond)
				{
					diamondCost = m_laneShopProductInfo.directBuyCostValue;
					diamondShort = m_laneShopProductInfo.directBuyCostValue - (int)AccountManager.Instance.Diamond;
				}
				else if (!isBuyPossible)
				{
					OpenShop();
				}

				selectedCostType = m_laneShopProductInfo.directBuyCostType;
			}

			// The shortfall check comes first, so a diamond purchase without enough diamonds never
			// reaches the request.
			if (diamondShort > 0)
			{
				PopupUI.Instance.OpenDiamondNeeded(diamondCost);
			}
			else if (isBuyPossible)
			{
				// diamondCost is 0 for purchases in any other currency.
				ABTestManager.Instance.SetSoftPurchaseCost = diamondCost;

				ShopUI.Instance.OpenPurchasingPopup(false);
				// UpdateButton is registered before the request is sent so the reply redraws the
				// buttons.
				BKNetwork.Instance.SetUpdateEquipAckDelegate(UpdateButton);

				if (selectedCostType == CommonDefine.CostType.CashPurchase)
				{
					ShopManager.Instance.Purchase(m_laneShopProductInfo.CashShopID);
				}
				else
				{
					// When the activate and direct prices are identical the request always passes
					// true; otherwise it passes whether the direct-buy button was pressed.
					if (m_laneShopProductInfo.buyCostType == m_laneShopProductInfo.directBuyCostType &&
						m_laneShopProductInfo.buyCostValue == m_laneShopProductInfo.directBuyCostValue)
					{
						BKNetwork.Instance.BuyInGameEquipLaneReq(m_laneInfo.id, true);
					}
					else
					{
						BKNetwork.Instance.BuyInGameEquipLaneReq(m_laneInfo.id, (go == m_BtnBuyGrp[m_BtnBuyGrp.Length - 1]));
					}
				}
			}
		}
		else if (go == btnSelect)
		{
			// Equips an owned lane for the player and again redraws the buttons when the reply
			// arrives.
			BKNetwork.Instance.SetUpdateEquipAckDelegate(UpdateButton);
			BKNetwork.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_laneInfo.id);
		}
	}

	void EquipLaneCallback(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			return;
		}

		// The response is JSON; the key d01, if present, holds the lane id to equip, which is
		// applied before the buttons are redrawn.
		var result = Json.Deserialize(responseData) as Dictionary<string, object>;
		if (result.ContainsKey("d01"))
		{
			int laneId = Convert.ToInt32(result["d01"]);
			EquipmentManager.Instance.ChangeLane(laneId);
		}

		UpdateButton();

		ShopManager.Instance.EquipLane();
	}
	#endregion

	public LaneInfo LaneInfo
	{
		get
		{
			return m_laneInfo;
		}
	}

}
