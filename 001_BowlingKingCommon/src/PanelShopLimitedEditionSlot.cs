/*
 * Drives one slot of the limited-edition shop list. Play fills the labels, price, shop icon,
 * repurchase-bonus badge and an optional ball particle effect from a CashShopInfo, and keeps that
 * info for later calls. Update then polls every frame to refresh the buy/sold-out buttons, the
 * remaining-time label and the bonus badge, and each of these writes to its widgets only when its
 * watched values change. When the remaining time reaches zero, the slot asks its owning
 * PanelShopLimitedEdition to delete it by this GameObject's name. Clicks on the buy button or the
 * button area go through OnClickFunction, which may ask for confirmation before ShopManager makes
 * the purchase.
 */
using UnityEngine;

public class PanelShopLimitedEditionSlot : MonoBehaviour {

	public UITexture		m_texBallIcon;

	public UILabel			labelNameInSale;
	public UILabel			labelNameNoSale;

	public GameObject		leftTimeObject;
	public UILabel			labelLeftTime;

	public UILabel			labelItemList;

	public GameObject		saleObject;
	public UILabel			labelSalePercent;

	public UITexture		texShopIcon;
	public UILabel			labelBallDevInfo;
	public UILabel			labelPrice;

	public GameObject		m_EffectPos;

    public UIPanel          m_DragPanel;

	public GameObject       btnBuy;
	public GameObject       btnSoldOut;

	public GameObject       m_btnArea;

    /// <summary>
    /// Owner panel passed to Play; it is used only to delete this slot once its time runs out.
    /// </summary>
    PanelShopLimitedEdition m_pPanelShopLimitedEdition;

	/// <summary>
	/// Set in Play only when a ball effect was created; it gates the per-frame visibility check in
	/// Update.
	/// </summary>
	bool			m_isParticleEffect = false; 
	GameObject		m_BallEffect = null;

	// 재구매 보너스
	public GameObject goRepurchaseInfo;
	public UISprite spriteRepurchaseIcon;
	public UILabel labelRepurchaseCount;
	/// <summary>
	/// Copied from the product in Play; the badge shows only while this and the shop-wide bonus
	/// time are both true.
	/// </summary>
	public bool isRepurchaseBonus = false; 

	void Awake()
	{
		// The buy button and the optional wider button area share one handler, which tells them
		// apart by the clicked object.
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
		if(m_btnArea != null)
		{
			UIEventListener.Get(m_btnArea).onClick = OnClickFunction;
		}
	}

	void Update()
	{
		// These run every frame and read m_cashShopInfo, so they expect Play to have stored it
		// already.
		UpdateButton(false);
		UpdateLimitTime(false);
		UpdateReperchaseInfo(ShopInfoManager.Instance.IsPurchaseBonusTime);

		if( m_isParticleEffect && m_EffectPos != null && m_DragPanel != null)
		{
			// Toggles the effect anchor by whether its world position lies within the drag panel's
			// visible area, so the effect hides as the slot scrolls out of view.
			m_EffectPos.SetActive(m_DragPanel.IsVisible(m_EffectPos.transform.position));
		}
	}

	void UpdateReperchaseInfo(bool isPurchaseBonusTime)
	{
		// 재구매 보너스 시간일 때 표기
		if (isPurchaseBonusTime && isRepurchaseBonus)
		{
			// The activeSelf checks mean SetActive is called only when the state actually flips,
			// not every frame.
			if (goRepurchaseInfo != null && !goRepurchaseInfo.activeSelf)
				goRepurchaseInfo.SetActive(true);
		}
		else
		{
			if (goRepurchaseInfo != null && goRepurchaseInfo.activeSelf)
				goRepurchaseInfo.SetActive(false);
		}
	}

	/// <summary>
	/// Last values seen by UpdateLimitTime and UpdateButton, compared each frame so that labels and
	/// buttons are rebuilt only on change.
	/// </summary>
	int			m_lastTotalSec;
	bool		m_lastSoldOut;
	bool		m_lastInLimitTime;
	CashShopInfo m_cashShopInfo;
	public void Play(CashShopInfo info, PanelShopLimitedEdition pPanelShopLimitedEdition)
	{
        m_pPanelShopLimitedEdition = pPanelShopLimitedEdition;
        m_cashShopInfo = info;

		// Any positive sale percentage puts the name in the sale label and clears the other, so
		// only one name label shows text.
		bool isSale = info.salePercentage > 0;

		// 재구매 보너스 여부
		isRepurchaseBonus = info.isRepurchaseBonus;

		if(isSale)
		{
			labelNameInSale.text = info.productName;
			labelNameNoSale.text = string.Empty;
			labelSalePercent.text = Localization.Get("Percent", info.salePercentage);
		}
		else
		{
			labelNameInSale.text = string.Empty;
			labelNameNoSale.text = info.productName;
		}

		if (goRepurchaseInfo != null && info.isRepurchaseBonus)
		{
			if (spriteRepurchaseIcon != null)
			{
				string spriteName = string.Empty;
				// A bonus type outside these four leaves the sprite name empty.
				switch (info.repurchaseBonusType)
				{
					case (int)BowlingKingCommon.eUserGiveItemType.eUserGiveItemType_Gold:		//cash
						spriteName = "RewardIconCash"; 
						break;
					case (int)BowlingKingCommon.eUserGiveItemType.eUserGiveItemType_Chip:
						spriteName = "RewardIconChip";
						break;
					case (int)BowlingKingCommon.eUserGiveItemType.eUserGiveItemType_Ticket:
						spriteName = "RewardIconTicket";
						break;
					case (int)BowlingKingCommon.eUserGiveItemType.eUserGiveItemType_Diamond:		//diamond
						spriteName = "RewardIconDiamond";
						break;
				}
				spriteRepurchaseIcon.spriteName = spriteName;
			}
			if (labelRepurchaseCount != null)
				labelRepurchaseCount.text = Localization.Get("Number", info.repurchaseBonusValue);
		}

		labelItemList.text = info.productDesc;
		LoadShopIcon(info);
		UpdateButton(true);
		labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);
		saleObject.SetActive(isSale);

		// 임의의 볼만 이펙트 띄운다.
		m_isParticleEffect = false;
		if( m_EffectPos != null )
		{
			var packageItemInfos = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);

			if (packageItemInfos != null)
			{
				int ballID = 0;
				// Only the first Ball entry in the package is used and null entries are skipped. A
				// package with no ball leaves ballID at 0, so the icon stays hidden.
				for (int idx = 0; idx < packageItemInfos.Length; idx++)
				{
					PackageItemInfo pinfo = packageItemInfos[idx];
					if (pinfo == null)
						continue;
					if (CommonDefine.PackageItemType.Ball == pinfo.packageItemType)
					{
						ballID = pinfo.itemId;
						break;
					}
				}

				m_texBallIcon.gameObject.SetActive(false);
				if (ballID > 0)
				{
					BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(ballID);

                    // When the Ball asset group is not available, nothing below runs: the icon
                    // stays hidden and the anchor is left as it was.
                    if (DownloadAssetManager.Instance.IsAsset("Ball"))
                    {
                        GameObject efAsset = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(ballInfo.assetId));
                        if (null != efAsset)
                        {
                            m_texBallIcon.gameObject.SetActive(true);
                            m_texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
                            if (m_BallEffect != null)
                            {
                                // Any effect from an earlier Play is destroyed first so that
                                // effects do not pile up under the anchor.
                                Object.DestroyImmediate(m_BallEffect);
                            }

                            m_isParticleEffect = true;

                            m_BallEffect = Instantiate(efAsset) as GameObject;
                            if (null != m_BallEffect)
                            {
                                UIParticle up = m_BallEffect.GetComponent<UIParticle>();
                                if (null != up)
                                {
                                    // The root particle and every child particle get the same
                                    // depth, ten below the icon; for example, an icon at depth 50
                                    // gives them all depth 40.
                                    int nDepth = m_texBallIcon.depth - 10;
                                    up.depth = nDepth;
                                    UIParticle[] ups = m_BallEffect.GetComponentsInChildren<UIParticle>();

                                    if (null != ups)
                                    {
                                        int nlength = ups.Length;
                                        for (int nIndex = 0; nIndex < nlength; nIndex++)
                                        {
                                            if (null != ups[nIndex])
                                            {
                                                ups[nIndex].depth = nDepth;
                                            }
                                        }
                                    }
                                }
                            }
                            Utility.SetParentSaveChildLocalTranform(m_EffectPos.transform, m_BallEffect.transform);
                            m_BallEffect.SetActive(true);
                        }
                        else
                        {
                            // With no effect asset for this ball, the anchor is hidden, and
                            // m_isParticleEffect stays false so Update will not show it again.
                            m_EffectPos.SetActive(false);
                        }
                    }
				}
			}
		}
		// Passing true forces the time label to be written even if the remaining seconds equal the
		// last stored value.
		UpdateLimitTime(true);
	}

	void UpdateButton( bool isFirstCall )
	{
		bool soldout = ShopManager.Instance.IsSoldOut( m_cashShopInfo.id );
		bool inLimitTime = ShopInfoManager.Instance.IsInProductRemainTime( m_cashShopInfo.id );

		// On change, exactly one of buy and sold-out is shown. Buy shows only when the item is not
		// sold out and still in its sale window; sold-out shows otherwise. For example, an item
		// that is sold out but still in time hides buy and shows sold-out.
		if(isFirstCall ||
			 m_lastSoldOut != soldout ||
			 m_lastInLimitTime != inLimitTime)
		{
			if(m_btnArea != null)
			{
				m_btnArea.SetActive(!soldout && inLimitTime);
			}
			btnBuy.SetActive( !soldout && inLimitTime );
			btnSoldOut.SetActive( soldout || !inLimitTime );
			m_lastSoldOut = soldout;
			m_lastInLimitTime = inLimitTime;
		}
	}

	void UpdateLimitTime(bool isFirstCall)
	{
		// Every sales policy other than Always counts as limited, so the countdown holder is
		// shown.
		bool isLimtedEdition = (CommonDefine.ShopSalesPolicy.Always != m_cashShopInfo.shopSalesPolicy ) ? true : false;
		leftTimeObject.SetActive( isLimtedEdition );

		System.TimeSpan limitTimeSpan;
		if( ShopInfoManager.Instance.TryGetProductRemainTime( m_cashShopInfo, out limitTimeSpan ) )
		{
			// Because whole seconds are compared, the label is rebuilt about once a second rather
			// than every frame.
			if(isFirstCall || m_lastTotalSec != (int)limitTimeSpan.TotalSeconds)
			{
				// Zero or negative time shows the end text and asks the owner panel to remove this
				// slot by its GameObject name.
				if (0 >= limitTimeSpan.TotalSeconds)
				{
					labelLeftTime.text = Localization.Get("ShopLimitedEditionSlot_LeftTime_End");
					if( null != m_pPanelShopLimitedEdition)
					{
						m_pPanelShopLimitedEdition.DeleteSlot (gameObject.name );
					}
				}
				else
				{
					string strKey = string.Empty;
					// The largest unit of at least one picks the key, and all four components are
					// passed either way. For example, 90061 seconds is 1 day 1 hour 1 minute 1
					// second and uses the Day key; 3599 seconds has TotalHours below 1 and uses
					// the Min key with 59 and 59.
					if (limitTimeSpan.TotalDays >= 1)
					{
						strKey = "ShopLimitedEditionSlot_LeftTime_Day";
					}
					else if (limitTimeSpan.TotalHours >= 1)
					{
						strKey = "ShopLimitedEditionSlot_LeftTime_Hour";
					}
					else if (limitTimeSpan.TotalMinutes >= 1)
					{
						strKey = "ShopLimitedEditionSlot_LeftTime_Min";
					}
					else
					{
						strKey = "ShopLimitedEditionSlot_LeftTime_Sec";
					}
					labelLeftTime.text = Localization.Get (strKey, limitTimeSpan.Days, limitTimeSpan.Hours, limitTimeSpan.Minutes, limitTimeSpan.Seconds);
                }
				m_lastTotalSec = (int)limitTimeSpan.TotalSeconds;
			}
		}
		else
		{
			// When no remaining time is available, the stored seconds reset to 0 and the label
			// keeps its last text.
			m_lastTotalSec = 0;
		}
	}

	void LoadShopIcon(CashShopInfo info)
	{
		// A texture that ShopInfoManager already holds for this URL is used at once; otherwise it
		// is fetched asynchronously and set in the callback.
		Texture spTexture = ShopInfoManager.Instance.GetSpecialshopTexture(info.shopUrl);

		if(null != spTexture)
		{
			this.texShopIcon.mainTexture = spTexture;
		}
		else
		{
			WWWManager.Instance.LoadWWWAsync(info.shopUrl, LoadShopIconCallback);
		}
	}

	void LoadShopIconCallback(WWWManager.WWWObject wwwObject)
	{
		// A failed download returns early, leaving whatever texture the icon had.
		if(!WWWManager.IsSuccessWWWObject(wwwObject))
		{
			return;
		}
		texShopIcon.mainTexture = wwwObject.Texture;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnBuy || go == m_btnArea)
		{
            // 보유하고 있는 볼인지 체크
            bool bMyBall = false;
            // Only the first Ball entry is checked. Its ownership decides whether to confirm, and
            // its name, when found, is shown in the confirmation popup.
            string strProductName = string.Empty;
            var packageItemInfos = ShopInfoManager.Instance.GetPackageItemInfos(m_cashShopInfo.packageItemID);
            if (packageItemInfos != null)
            {
                for (int idx = 0; idx < packageItemInfos.Length; idx++)
                {
                    if (packageItemInfos[idx] != null && packageItemInfos[idx].packageItemType == CommonDefine.PackageItemType.Ball)
                    {
                        bMyBall = EquipmentManager.Instance.IsMyBall(packageItemInfos[idx].itemId);

                        BallInfo ball = EquipmentInfoManager.Instance.GetBallInfo(packageItemInfos[idx].itemId);
                        if (ball != null)
                        {
                            strProductName = ball.Name;
                        }

                        break;
                    }
                }
            }

            if(bMyBall)
            {
                // doPurchase runs only if the player confirms in the popup.
                PopupUI.Instance.OpenAlreadyHaveBall(doPurchase, null, strProductName);
            }
            else
            {
                doPurchase();
            }
		}
	}

    private void doPurchase()
    {
        ShopManager.Instance.Purchase(m_cashShopInfo.id);
    }
}
