using System.Collections;
using UnityEngine;

/// <summary>
/// One ball entry. An owned ball shows the select button or the in-use mark. An unowned ball shows
/// a lock, a buy button with price, or a spin button.
/// </summary>
public class PanelBallSlot : MonoBehaviourObject
{
	public UILabel		m_labelName;
	public UILabel		m_labelSpec;
	public UITexture	m_texBallIcon;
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

	bool			m_bIsUpdateDownload = false;

	BallShopProductInfo	m_ballShopProductInfo = null;
	BallInfo			m_ballInfo = null;
	public BallShopProductInfo ballShopProductInfo { get { return m_ballShopProductInfo; } }

	CommonDefine.EquipSubType m_SubType;

	/// <summary>
	/// True while the lock overlay is visible: an unowned ball below its buy level with no spin
	/// button.
	/// </summary>
	public bool IsLock
	{
		get { return m_lockObj != null && m_lockObj.activeSelf; }
	}

	// On sale, the sale price
	bool IsSale { get { return m_ballShopProductInfo.salePercentage != 0; } }
	CommonDefine.CostType BuyCostType { get { return IsSale ? m_ballShopProductInfo.buySaleCostType : m_ballShopProductInfo.buyCostType; } }
	int BuyCostValue { get { return IsSale ? m_ballShopProductInfo.buySaleValue : m_ballShopProductInfo.buyCostValue; } }

	void Awake()
	{
		UIEventListener.Get(m_btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(m_btnBuy).onClick = OnClickFunction;
		if (m_btnSpin != null)
		{
			UIEventListener.Get(m_btnSpin).onClick = OnClickFunction;
		}
	}

	/// <summary>
	/// When no BallInfo matches the product, the slot keeps the previous item's display.
	/// </summary>
	public void Play(BallShopProductInfo info, CommonDefine.EquipSubType type = CommonDefine.EquipSubType.Standard)
	{
		m_ballShopProductInfo = info;
		m_SubType = type;
		m_ballInfo = (info != null) ? EquipmentInfoManager.Instance.GetBallInfo(info.ballId) : null;
		if (m_ballShopProductInfo == null || m_ballInfo == null)
		{
			return;
		}

		UpdateState();
	}

	/// <summary>
	/// Refreshes on every enable and restarts the icon download poll.
	/// </summary>
	void OnEnable()
	{
		StopAllCoroutines();
		StartCoroutine(UpdateCoroutine());

		UpdateState();
	}

	IEnumerator UpdateCoroutine()
	{
		yield return new WaitForEndOfFrame();
		// Polls every 0.1 s until the Ball bundle exists and the icon has been set.
		while (m_bIsUpdateDownload == false)
		{
			if (DownloadAssetManager.Instance.IsAsset("Ball") && m_ballInfo != null)
			{
				UpdateIcon();
				m_bIsUpdateDownload = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	void UpdateIcon()
	{
		if (m_texBallIcon != null)
		{
			m_texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(m_ballInfo.assetId));
		}
	}

	public void UpdateState()
	{
		// Nothing to show until Play has supplied the product; OnEnable may come first.
		if (m_ballShopProductInfo == null || m_ballInfo == null)
			return;

		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Ball");
		UpdateIcon();

		m_labelName.text = m_ballInfo.Name;
		m_labelSpec.text = m_ballInfo.Description;

		UpdateButton();
	}

	void UpdateButton()
	{
		bool isMyBall = EquipmentManager.Instance.IsMyBall(m_ballShopProductInfo.ballId);

		if (isMyBall)
		{
			bool inUse = EquipmentManager.Instance.CurrentBallId == m_ballShopProductInfo.ballId;
			m_inUseObj.SetActive(inUse);
			m_btnSelect.SetActive(!inUse);
			m_btnBuy.SetActive(false);
			m_labelPrice.gameObject.SetActive(false);
			m_lockObj.SetActive(false);
			m_sprCash.SetActive(false);
			m_sprChip.SetActive(false);
			m_sprDiamond.SetActive(false);
			if (m_btnSpin != null)
				m_btnSpin.SetActive(false);
		}
		else
		{
			// A Special tier ball with displayTypeB 2 is won on the wheel, so it shows the spin
			// button instead of the lock, buy button and price.
			bool isSpecShop = (m_ballShopProductInfo.EquipItemTier == CommonDefine.EquipItemTier.Special && m_ballShopProductInfo.displayTypeB == 2);
			bool isLocked = AccountManager.Instance.Level < m_ballShopProductInfo.buyLevel;
			bool isBuy = !isSpecShop && !isLocked;

			if (m_btnSpin != null)
				m_btnSpin.SetActive(isSpecShop && !isLocked);
			m_lockObj.SetActive(!isSpecShop && isLocked);
			m_labelLock.text = Localization.Get("ShopBallSlot_LockLevel", m_ballShopProductInfo.buyLevel);
			m_btnBuy.SetActive(isBuy);
			m_labelPrice.gameObject.SetActive(isBuy);

			CommonDefine.CostType costType = BuyCostType;
			m_sprCash.SetActive(isBuy && costType == CommonDefine.CostType.Cash);
			m_sprChip.SetActive(isBuy && costType == CommonDefine.CostType.Chip);
			m_sprDiamond.SetActive(isBuy && costType == CommonDefine.CostType.Diamond);
			m_btnSelect.SetActive(false);
			m_inUseObj.SetActive(false);

			if (isBuy)
			{
				if (costType == CommonDefine.CostType.CashPurchase)
					m_labelPrice.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_ballShopProductInfo.CashShopID);
				else
					m_labelPrice.text = Localization.Get("Number", BuyCostValue);
			}
		}

		// No badges are shown on the Owned tab.
		bool isOwnedTab = m_SubType == CommonDefine.EquipSubType.Owned;
		m_BadgeNew.SetActive(!isOwnedTab && m_ballShopProductInfo.Badge == CommonDefine.BadgeType.New);
		m_BadgeHot.SetActive(!isOwnedTab && m_ballShopProductInfo.Badge == CommonDefine.BadgeType.Hot);
	}

	/// <summary>
	/// CashPurchase always passes; other cost types compare the balance with the price.
	/// </summary>
	bool IsBuyPossible()
	{
		long value = BuyCostValue;
		switch (BuyCostType)
		{
			case CommonDefine.CostType.Cash:			return AccountManager.Instance.Cash >= value;
			case CommonDefine.CostType.Chip:			return AccountManager.Instance.Chip >= value;
			case CommonDefine.CostType.Diamond:			return AccountManager.Instance.Diamond >= value;
			case CommonDefine.CostType.CashPurchase:	return true;
		}
		return false;
	}

	/// <summary>
	/// Opens the shop for the currency that is short.
	/// </summary>
	void OpenShop()
	{
		switch (BuyCostType)
		{
			case CommonDefine.CostType.Cash:	ShopUI.Instance.OpenCashShop();		break;
			case CommonDefine.CostType.Chip:	ShopUI.Instance.OpenChipShop();		break;
			case CommonDefine.CostType.Diamond:	ShopUI.Instance.OpenDiamondShop();	break;
		}
	}

	void BuyEquipBall()
	{
		if (BuyCostType == CommonDefine.CostType.CashPurchase)
		{
			ShopManager.Instance.Purchase(m_ballShopProductInfo.CashShopID);
		}
		else
		{
			ShopUI.Instance.OpenPurchasingPopup(false);
			BKNetwork.Instance.BuyInGameEquipBallReq(m_ballShopProductInfo.ballId, BuyCostType, null);
		}
	}

	void OnClickFunction(GameObject go)
	{
		if (m_btnBuy == go)
		{
			if (IsBuyPossible())
				BuyEquipBall();
			else
				OpenShop();
		}
		else if (m_btnSelect == go)
		{
			BKNetwork.Instance.ChangeInGameEquipBallReq(AccountManager.Instance.PID, m_ballShopProductInfo.ballId);
		}
		else if (m_btnSpin == go)
		{
			// The wheel opens only from the shop.
			if (PanelBallMain._isShop == false)
				return;

			if (PhaseManager.Instance._CheckAge.CheckAdultUser(() => OkCheckAge()) == true)
			{
				OkCheckAge();
			}
		}
	}

	void OkCheckAge()
	{
		PhaseMinigameRullet.m_IsOpenShop = PanelShopEquipMent._isShop ? (byte)CommonDefine.OpenMinigameType.FromShop : (byte)CommonDefine.OpenMinigameType.FromInventory;
		PhaseMinigameRullet.m_ShopTitleType = CommonDefine.EquipTitleType.Ball;

		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
		ShopUI.Instance.CloseAll();
	}
}
