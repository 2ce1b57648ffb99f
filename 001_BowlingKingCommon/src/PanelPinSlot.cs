/*
 * Renders one pin product in the shop or inventory and handles its select, buy and roulette
 * buttons. Play stores the product and its pin info, and UpdateState then sets the textures, name,
 * effect text and button visibility. A coroutine started on enable polls for the pin asset bundle
 * and fills the textures once it exists. UpdateButton also decides whether a diamond price is
 * shown as cash, and the buy and shop-opening paths rely on that decision, so the slot must be
 * refreshed before a buy click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelPinSlot : MonoBehaviourObject
{
	public UILabel		m_labelSetName;
	public UILabel		m_labelSpec;
	public UITexture	m_texPin;
	public UITexture	m_texPinIcon;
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
	/// True when the player lacks diamonds for a diamond-priced pin, so the price, the
	/// affordability check and the shop to open switch to cash.
	/// </summary>
	bool			m_isCashBuyCost = false;

	/// <summary>
	/// Stops the download poll once both pin textures have been set from the bundle.
	/// </summary>
	bool			m_bIsUpdateDownload = false;

	PinShopProductInfo	m_pinShopProductInfo = null;
	PinInfo				m_pinInfo = null;
	public PinShopProductInfo pinShopProductInfo { get {return m_pinShopProductInfo;} }
	public PinInfo PinInfo { get{ return m_pinInfo; } }

	CommonDefine.EquipSubType m_SubType;

	/// <summary>
	/// Reads the lock overlay's own active flag, so it is true only after UpdateButton showed the
	/// lock for an unowned, level-gated, non-roulette pin.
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
		// The spin button can be null and is checked wherever it is used.
		if(m_btnSpin != null)
		{
			UIEventListener.Get(m_btnSpin).onClick = OnClickFunction;
		}
	}
	
	public void Play(PinShopProductInfo info, CommonDefine.EquipSubType type = CommonDefine.EquipSubType.Standard)
	{
		m_pinShopProductInfo = info;
		m_SubType = type;
		// A lookup that is not a PinInfo yields null through the cast, and the early return then
		// skips the refresh.
		m_pinInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id) as PinInfo;
		if (m_pinShopProductInfo == null || m_pinInfo == null)
		{
			return ;
		}

		UpdateState();
	}

	/// <summary>
	/// Refreshes on every enable once pin info is set, to pick up ownership and balance changes. It restarts the download
	/// poll that disabling stopped.
	/// </summary>
	void OnEnable()
	{
		StopAllCoroutines();
		StartCoroutine(UpdateCoroutine());

		if (m_pinInfo != null)
			UpdateState();
	}

	IEnumerator UpdateCoroutine()
	{
		// Starts at end of frame and retries every 0.1 seconds until UpdateDownloadPin sets the
		// flag.
		yield return new WaitForEndOfFrame();
		while(m_bIsUpdateDownload == false)
		{
			UpdateDownloadPin();
			yield return new WaitForSeconds(0.1f);
		}
	}

	void UpdateDownloadPin()
	{
		if (m_bIsUpdateDownload == false)
		{
			// Waits for both the bundle and m_pinInfo, so a slot enabled before Play keeps
			// polling.
			if(DownloadAssetManager.Instance.IsAsset("Pin") && m_pinInfo != null)
			{
				if (m_texPin != null)
				{
					m_texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinShopImageAssetBundleName(m_pinInfo.assetId));
				}
				if (m_texPinIcon != null)
				{
					m_texPinIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
				}
				m_bIsUpdateDownload = true;
			}
		}
	}

	public void UpdateState()
	{
		// If the bundle is already present, the flag ends the poll; if not, the textures set below
		// are set again by the poll later.
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Pin");
		if (m_texPin != null)
		{
			m_texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinShopImageAssetBundleName(m_pinInfo.assetId));
		}
		if (m_texPinIcon != null)
		{
			m_texPinIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(m_pinInfo.assetId));
		}

		UpdateInfo();
		UpdateButton();
	}

	void UpdateInfo()
	{
		m_labelSetName.text = m_pinInfo.Name;
		m_labelSpec.text = EffectInfoManager.Instance.MakeString(m_pinInfo.effectGroupID, m_pinInfo.NewDescription);
	}

	void UpdateButton()
	{
		// Cleared on each refresh so the cash fallback follows the current diamond balance.
		m_isCashBuyCost = false;
		int currentPinId = EquipmentManager.Instance.CurrentPinId;

		// Owned pin: shows the in-use marker when it is the equipped pin, otherwise the select
		// button, with every buy control hidden.
		if(m_pinInfo.isActive)
		{
			bool inUse = false;
			if(currentPinId == m_pinInfo.id)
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
			// A Special-tier product with displayTypeB 2 is reached through the roulette: only the
			// spin button shows once the level allows it, with no lock, buy button or price.
			bool isSpecShop = (m_pinShopProductInfo.EquipItemTier == CommonDefine.EquipItemTier.Special && m_pinShopProductInfo.displayTypeB == 2);
			bool isLocked = true;
			// The account level must be at least buyLevel; level 5 against buyLevel 6 stays
			// locked.
			if(AccountManager.Instance.Level >= m_pinShopProductInfo.buyLevel)
				isLocked = false;

			if(m_btnSpin != null)
				m_btnSpin.SetActive(isSpecShop && !isLocked);
			m_lockObj.SetActive(!isSpecShop && isLocked);
			m_labelLock.text = Localization.Get("ShopBallSlot_LockLevel", m_pinShopProductInfo.buyLevel);
			m_btnBuy.SetActive(!isSpecShop && !isLocked);
			m_labelPrice.gameObject.SetActive(!isSpecShop && !isLocked);

			m_sprCash.SetActive(!isSpecShop && !isLocked && m_pinShopProductInfo.buyNewCostType == CommonDefine.CostType.Cash);
			m_sprChip.SetActive(!isSpecShop && !isLocked && m_pinShopProductInfo.buyNewCostType == CommonDefine.CostType.Chip);
			m_sprDiamond.SetActive(false);
			// Too few diamonds turns a diamond price into a cash price: for example, 30 diamonds
			// against a cost of 40 shows the cash icon and CashBuyCost.
			if(isSpecShop == false && m_pinShopProductInfo.buyNewCostType == CommonDefine.CostType.Diamond)
			{
				if(AccountManager.Instance.Diamond >= m_pinShopProductInfo.buyNewCostValue)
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
				// Real-money pins show the store price string; a missing cash shop entry leaves
				// the label unchanged.
				if(m_pinShopProductInfo.buyNewCostType == CommonDefine.CostType.CashPurchase)
				{
					CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(m_pinShopProductInfo.CashShopID);
					if(cashShopInfo != null)
					{
						m_labelPrice.text = ShopInfoManager.Instance.GetStoreCost(cashShopInfo.productId, cashShopInfo.price);
					}
				}
				else
				{
					if(m_isCashBuyCost)
					{
						m_labelPrice.text = Localization.Get("Number", m_pinShopProductInfo.CashBuyCost);
					}
					else
					{
						m_labelPrice.text = Localization.Get("Number", m_pinShopProductInfo.buyNewCostValue);
					}
				}
			}
		}

		// Badges are suppressed in the Owned tab.
		if(m_SubType == CommonDefine.EquipSubType.Owned)
		{
			m_BadgeNew.SetActive(false);
			m_BadgeHot.SetActive(false);	
		}
		else
		{
			m_BadgeNew.SetActive(m_pinShopProductInfo.Badge == CommonDefine.BadgeType.New);
			m_BadgeHot.SetActive(m_pinShopProductInfo.Badge == CommonDefine.BadgeType.Hot);
		}
	}

	/// <summary>
	/// Checks the balance of the cost's currency; CashPurchase always returns true, and unknown
	/// cost types return false.
	/// </summary>
	bool IsBuyPossible()
	{
		long value = m_pinShopProductInfo.buyNewCostValue;
		switch(m_pinShopProductInfo.buyNewCostType)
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
			// Uses the flag set by the last UpdateButton to choose between the diamond and the
			// cash check.
			if(m_isCashBuyCost == false)
			{
				if(AccountManager.Instance.Diamond >= value)
					return true;
			}
			else
			{
				if(AccountManager.Instance.Cash >= m_pinShopProductInfo.CashBuyCost)
					return true;
			}
			break;
			case CommonDefine.CostType.CashPurchase:
			return true;
		}

		return false;
	}

	/// <summary>
	/// Opens the shop for the currency that was short; nothing opens for CashPurchase.
	/// </summary>
	void OpenShop()
	{
		switch(m_pinShopProductInfo.buyNewCostType)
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

	void BuyEquipPin()
	{
		// Real-money pins are bought through ShopManager with the cash shop ID; others show the
		// purchasing popup and send a buy request for the pin id.
		if(m_pinShopProductInfo.buyNewCostType == CommonDefine.CostType.CashPurchase)
		{
			ShopManager.Instance.Purchase(m_pinShopProductInfo.CashShopID);
		}
		else
		{
			ShopUI.Instance.OpenPurchasingPopup(false);
			BKNetwork.Instance.BuyInGameEquipPinReq(m_pinInfo.id, true);
		}
	}

	void OnClickFunction(GameObject go)
	{
		if(m_btnBuy == go)
		{ 
			if(IsBuyPossible())
			{
				BuyEquipPin();
			}
			else
			{
				OpenShop();
			}
		}
		else if(m_btnSelect == go)
		{
			// Sends an equip request for this pin on the current account.
			BKNetwork.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_pinInfo.id);
		}
		else if(m_btnSpin == go)
		{
			// Ignored unless PanelBallMain._isShop is true.
			if(PanelBallMain._isShop == false)
				return;

			// The age check gets OkCheckAge as a callback; a true result runs it immediately.
			if(PhaseManager.Instance._CheckAge.CheckAdultUser(() => OkCheckAge()) == true)
			{
				OkCheckAge();
			}
		}
	}

	void OkCheckAge()
	{
		// Marks the roulette as opened from the shop or the inventory according to
		// PanelShopEquipMent._isShop, and as a pin roulette, before changing phase and closing the
		// shop UI.
		PhaseMinigameRullet.m_IsOpenShop = PanelShopEquipMent._isShop ? (byte)CommonDefine.OpenMinigameType.FromShop : (byte)CommonDefine.OpenMinigameType.FromInventory;
		PhaseMinigameRullet.m_ShopTitleType = CommonDefine.EquipTitleType.Pin;

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
		ShopUI.Instance.CloseAll();
	}
}
