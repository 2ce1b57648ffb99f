/*
 * Renders one lane product in the shop or inventory list and handles its select, buy and roulette
 * buttons. Play binds a shop product and looks up its lane info, then UpdateState fills the
 * textures, name, effect text and button state. OnEnable repeats this refresh and starts a
 * coroutine that polls for the lane asset bundle, so the textures appear once the bundle is
 * downloaded. UpdateButton decides which controls show and also sets m_isCashBuyCost, which
 * IsBuyPossible and OpenShop read, so the button state must be computed before a buy click is
 * handled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelLaneSlot : MonoBehaviourObject
{
	public UILabel		m_labelSetName;
	public UILabel		m_labelSpec;
	public UITexture	m_texLaneFullIcon;
	public UITexture	m_texLaneShopImage;
	public UITexture	m_texLaneSmallIcon;
	public GameObject	m_lockObj;
	public UILabel		m_labelLock;
	public GameObject	m_btnSelect;
	public GameObject	m_inUseObj;
	public GameObject	m_btnBuy;
	public UILabel		m_labelPrice;
	public GameObject	m_sprCash;
	public GameObject	m_sprChip;
	public GameObject	m_sprDiamond;
	public GameObject	m_BadgeNew;
	public GameObject	m_BadgeHot;
	public GameObject	m_btnSpin;

	/// <summary>
	/// Set by UpdateButton when a diamond-priced lane is shown at its cash price because the player
	/// lacks diamonds; IsBuyPossible and OpenShop then treat the price as cash.
	/// </summary>
	bool			m_isCashBuyCost = false;

	/// <summary>
	/// Becomes true once the lane textures have been taken from the downloaded bundle; this ends
	/// the polling loop.
	/// </summary>
	bool			m_bIsUpdateDownload = false;

	LaneShopProductInfo	m_laneShopProductInfo = null;
	LaneInfo		m_laneInfo = null;
	public LaneShopProductInfo laneShopProductInfo { get {return m_laneShopProductInfo;} }
	public LaneInfo LaneInfo { get{ return m_laneInfo; } }

	CommonDefine.EquipSubType m_SubType;
	/// <summary>
	/// True only while the lock overlay is shown, which UpdateButton does for an unowned lane that
	/// is not a roulette item when the player's level is below buyLevel.
	/// </summary>
	public bool IsLock
	{
		get
		{
			bool isActive = true;
			return m_lockObj != null && m_lockObj.activeSelf == isActive;
		}
	}

	void Awake()
	{
		UIEventListener.Get(m_btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(m_btnBuy).onClick = OnClickFunction;
		// m_btnSpin may be null, so it is checked here and everywhere it is shown or hidden.
		if(m_btnSpin != null)
		{
			UIEventListener.Get(m_btnSpin).onClick = OnClickFunction;
		}
	}
	
	public void Play(LaneShopProductInfo info, CommonDefine.EquipSubType type = CommonDefine.EquipSubType.Standard)
	{
		m_laneShopProductInfo = info;
		m_SubType = type;
		// If the lookup is not a LaneInfo, the cast yields null and the early return leaves the
		// slot showing whatever it showed before.
		m_laneInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id) as LaneInfo;
		if (m_laneShopProductInfo == null || m_laneInfo == null)
		{
			return ;
		}

		UpdateState();
	}

	void OnEnable()
	{
		// Disabling stops coroutines, so the poll is restarted on every enable, and the refresh
		// picks up ownership or balance changes made while the slot was hidden.
		StopAllCoroutines();
		StartCoroutine(UpdateCoroutine());

		if (m_laneShopProductInfo != null && m_laneInfo != null)
		{
			UpdateState();
		}
	}

	IEnumerator UpdateCoroutine()
	{
		// The first check happens at end of frame, then every 0.1 seconds until the textures are
		// set.
		yield return new WaitForEndOfFrame();
		while(m_bIsUpdateDownload == false)
		{
			UpdateDownloadLane();
			yield return new WaitForSeconds(0.1f);
		}
	}

	void UpdateDownloadLane()
	{
		if (m_bIsUpdateDownload == true)
		{
			return;
		}

		// Needs both the lane bundle and m_laneInfo; until Play has run, the loop keeps polling.
		if (DownloadAssetManager.Instance.IsAsset("Lane") && m_laneInfo != null)
		{
			if (m_texLaneFullIcon != null)
			{
				m_texLaneFullIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(m_laneInfo.assetId));
			}
			if (m_texLaneShopImage != null)
			{
				m_texLaneShopImage.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneShopImageAssetBundleName(m_laneInfo.assetId));
			}
			if (m_texLaneSmallIcon != null)
			{
				m_texLaneSmallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
			}
			m_bIsUpdateDownload = true;
		}
	}

	public void UpdateState()
	{
		// Records whether the bundle is already present so the poll stops at once; the textures
		// are assigned either way, and if the bundle is missing, the poll assigns them again once
		// it arrives.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Lane");
		if (m_texLaneFullIcon != null)
		{
			m_texLaneFullIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneFullIconAssetBundleName(m_laneInfo.assetId));
		}
		if (m_texLaneShopImage != null)
		{
			m_texLaneShopImage.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneShopImageAssetBundleName(m_laneInfo.assetId));
		}
		if (m_texLaneSmallIcon != null)
		{
			m_texLaneSmallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(m_laneInfo.assetId));
		}
		UpdateInfo();
		UpdateButton();
	}

	void UpdateInfo()
	{
		m_labelSetName.text = m_laneInfo.Name;
		m_labelSpec.text = EffectInfoManager.Instance.MakeString(m_laneInfo.effectGroupID, m_laneInfo.NewDescription);
	}

	void UpdateButton()
	{
		// Reset first so a cash fallback from an earlier refresh does not stay after the diamond
		// balance changes.
		m_isCashBuyCost = false;
		int currentLaneId = EquipmentManager.Instance.CurrentLaneId;

		// Owned lane: shows only the in-use marker if it is the equipped lane, or the select
		// button if it is not, and hides every purchase control.
		if(m_laneInfo.isActive)
		{
			bool inUse = false;
			if(currentLaneId == m_laneInfo.id)
				inUse = true;
			m_inUseObj.SetActive(inUse);
			m_btnSelect.SetActive(!inUse);
			m_btnBuy.SetActive(false);
			m_labelPrice.gameObject.SetActive(false);
			m_lockObj.SetActive(false);
			m_sprCash.SetActive(false);
			m_sprChip.SetActive(false);
			m_sprDiamond.SetActive(false);
			if(m_btnSpin != null)
				m_btnSpin.SetActive(false);
		}
		else
		{
			// A Special-tier product with displayTypeB 2 shows only the spin button, once
			// unlocked, and never the lock, buy button or price.
			bool isSpecShop = (m_laneShopProductInfo.EquipItemTier == CommonDefine.EquipItemTier.Special && m_laneShopProductInfo.displayTypeB == 2);
			bool isLocked = true;
			// Unlocked when the account level reaches buyLevel: at buyLevel 10, level 10 is
			// unlocked and level 9 is locked.
			if(AccountManager.Instance.Level >= m_laneShopProductInfo.buyLevel)
				isLocked = false;
			
			if(m_btnSpin != null)
				m_btnSpin.SetActive(isSpecShop && !isLocked);
			m_lockObj.SetActive(!isSpecShop && isLocked);
			m_labelLock.text = Localization.Get("ShopBallSlot_LockLevel", m_laneShopProductInfo.buyLevel);
			m_btnBuy.SetActive(!isSpecShop && !isLocked);
			m_labelPrice.gameObject.SetActive(!isSpecShop && !isLocked);

			m_sprCash.SetActive(!isSpecShop && !isLocked && m_laneShopProductInfo.buyNewCostType == CommonDefine.CostType.Cash);
			m_sprChip.SetActive(!isSpecShop && !isLocked && m_laneShopProductInfo.buyNewCostType == CommonDefine.CostType.Chip);
			m_sprDiamond.SetActive(false);
			// Diamond price: with enough diamonds the diamond icon shows; otherwise the cash icon
			// shows and the label uses CashBuyCost. For example, 50 diamonds against a cost of 80
			// shows the cash price.
			if(isSpecShop == false && m_laneShopProductInfo.buyNewCostType == CommonDefine.CostType.Diamond)
			{
				if(AccountManager.Instance.Diamond >= m_laneShopProductInfo.buyNewCostValue)
				{
					m_sprDiamond.SetActive(!isLocked);
				}
				else
				{
					m_isCashBuyCost = true;
					m_sprCash.SetActive(!isLocked);
				}
			}
			m_btnSelect.SetActive(false);
			m_inUseObj.SetActive(false);

			if(isSpecShop == false)
			{
				// Real-money products show the store price string for the cash shop entry; if that
				// entry is missing, the label keeps its previous text.
				if(m_laneShopProductInfo.buyNewCostType == CommonDefine.CostType.CashPurchase)
				{
					CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(m_laneShopProductInfo.CashShopID);
					if(cashShopInfo != null)
					{
						m_labelPrice.text = ShopInfoManager.Instance.GetStoreCost(cashShopInfo.productId, cashShopInfo.price);
					}
				}
				else
				{
					if(m_isCashBuyCost)
					{
						m_labelPrice.text = Localization.Get("Number", m_laneShopProductInfo.CashBuyCost);
					}
					else
					{
						m_labelPrice.text = Localization.Get("Number", m_laneShopProductInfo.buyNewCostValue);
					}
				}
			}
		}

		// In the Owned tab, badges stay hidden whatever badge the product has.
		if(m_SubType == CommonDefine.EquipSubType.Owned)
		{
			m_BadgeNew.SetActive(false);
			m_BadgeHot.SetActive(false);	
		}
		else
		{
			m_BadgeNew.SetActive(m_laneShopProductInfo.Badge == CommonDefine.BadgeType.New);
			m_BadgeHot.SetActive(m_laneShopProductInfo.Badge == CommonDefine.BadgeType.Hot);
		}
	}

	/// <summary>
	/// Compares the balance of the price's currency with the price. CashPurchase always passes, and
	/// a cost type not listed fails.
	/// </summary>
	bool IsBuyPossible()
	{
		long value = m_laneShopProductInfo.buyNewCostValue;
		switch(m_laneShopProductInfo.buyNewCostType)
		{
			case CommonDefine.CostType.Cash:
			if(AccountManager.Instance.Cash >= value)
				return true;
			break;
			case CommonDefine.CostType.Chip:
			if(AccountManager.Instance.Chip >= value)
				return true;
			break;
			case CommonDefine.CostType.Diamond:
			// Depends on m_isCashBuyCost from the last UpdateButton, so a diamond price shown as
			// cash is checked as Cash against CashBuyCost.
			if(m_isCashBuyCost == false)
			{
				if(AccountManager.Instance.Diamond >= value)
					return true;
			}
			else
			{
				if(AccountManager.Instance.Cash >= m_laneShopProductInfo.CashBuyCost)
					return true;
			}
			break;
			case CommonDefine.CostType.CashPurchase:
			return true;
		}

		return false;
	}

	/// <summary>
	/// Opens the shop for the currency that fell short; CashPurchase and unlisted types open
	/// nothing.
	/// </summary>
	void OpenShop()
	{
		switch(m_laneShopProductInfo.buyNewCostType)
		{
			case CommonDefine.CostType.Cash:
			ShopUI.Instance.OpenCashShop();
			break;

			case CommonDefine.CostType.Chip:
			ShopUI.Instance.OpenChipShop();
			break;

			case CommonDefine.CostType.Diamond:
			if(m_isCashBuyCost == true)
				ShopUI.Instance.OpenCashShop();
			else
				ShopUI.Instance.OpenDiamondShop();
			break;
		}
	}

	void BuyEquipLane()
	{
		// Real-money items go through ShopManager.Purchase with the cash shop ID; any other item
		// shows the purchasing popup and sends a buy request for the lane id.
		if(m_laneShopProductInfo.buyNewCostType == CommonDefine.CostType.CashPurchase)
		{
			ShopManager.Instance.Purchase(m_laneShopProductInfo.CashShopID);
		}
		else
		{
			ShopUI.Instance.OpenPurchasingPopup(false);
			BKNetwork.Instance.BuyInGameEquipLaneReq(m_laneInfo.id, true);
		}
	}

	void OnClickFunction(GameObject go)
	{
		if(m_btnBuy == go)
		{ 
			if(IsBuyPossible())
			{
				BuyEquipLane();
			}
			else
			{
				OpenShop();
			}
		}
		else if(m_btnSelect == go)
		{
			// Asks the server to equip this owned lane for the current account PID.
			BKNetwork.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_laneInfo.id);
		}
		else if(m_btnSpin == go)
		{
			// The spin button does nothing unless PanelBallMain._isShop is true.
			if(PanelBallMain._isShop == false)
				return;

			// OkCheckAge is passed to the age check as a callback and is also called directly when
			// the check returns true.
			if(PhaseManager.Instance._CheckAge.CheckAdultUser(() => OkCheckAge()) == true)
			{
				OkCheckAge();
			}
		}
	}

	void OkCheckAge()
	{
		// Tells the roulette phase whether it was opened from the shop or the inventory, based on
		// PanelShopEquipMent._isShop, and that it concerns lanes; the phase changes before the
		// shop UI closes.
		PhaseMinigameRullet.m_IsOpenShop = PanelShopEquipMent._isShop ? (byte)CommonDefine.OpenMinigameType.FromShop : (byte)CommonDefine.OpenMinigameType.FromInventory;
		PhaseMinigameRullet.m_ShopTitleType = CommonDefine.EquipTitleType.Lane;

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
		ShopUI.Instance.CloseAll();
	}
}
