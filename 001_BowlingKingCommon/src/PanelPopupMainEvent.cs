/*
 * Shows the main event popup for one promoted item and lets the player go to a shop or buy the
 * item straight away. The popup type and button style are read from PopupUI when the popup opens.
 * OnIn hides every optional control and then calls one Set… method for that type. Each Set… method
 * turns on the right button and price display, and caches the shop record that OnClickFunction
 * later uses to choose between a store purchase, an in-game currency request or opening a shop
 * tab. While a countdown or a texture load is pending, OnUpdate polls every frame until its flag
 * clears.
 */
using UnityEngine;

public class PanelPopupMainEvent : UIPopupPanel
{
	public GameObject btnClose;
	public GameObject btnNormal;
	public GameObject btnVisitFanpage;
	public GameObject btnEquipmentCheckitout;

	/// <summary>
	/// btnOfferEndsCheckitout leads to a shop category through MoveToCashShop.
	/// btnSaleEndsCheckitout starts a purchase directly from the popup.
	/// </summary>
	public GameObject btnOfferEndsCheckitout;
	public GameObject btnSaleEndsCheckitout;

	public UILabel m_LabelOffCheckitoutTime;
	public UILabel m_LabelSaleCheckitoutTime;
	public UILabel m_LabelNoTimePrice;
	public UILabel m_LabelTimePrice;

	/// <summary>
	/// Two alternative price groups: one without a countdown and one with a countdown label.
	/// SetEventNewCashShop shows exactly one of them in purchase mode.
	/// </summary>
	public GameObject m_goNoTimeSaleCheckitout;
	public GameObject m_goTimeSaleCheckitout;

	public UITexture m_txtImage;

	/// <summary>
	/// Game-money price label. Only one of the chip, cash or diamond icons below it is switched on,
	/// matching the item's cost type.
	/// </summary>
	public UILabel m_LabelGameMoney;
	public GameObject m_Chip;
	public GameObject m_Cash;
	public GameObject m_Diamond;

	/// <summary>
	/// These two flags control what OnUpdate polls each frame. They are set by the Set… methods and
	/// by UpdateEventTexture, and cleared once a countdown ends or a load finishes.
	/// </summary>
	bool m_bIsUpdateEventTime;
	bool m_bIsLoadingMainPopupEventTexture;

	/// <summary>
	/// Records chosen during OnIn and read by OnClickFunction. A non-null m_pCashShopInfo means the
	/// item is a store purchase. m_BallShopInfo and m_GroupShopInfo are used for game-money
	/// purchases.
	/// </summary>
	CashShopInfo m_pCashShopInfo = null;
	BallShopProductInfo m_BallShopInfo = null;
	EquipGroupShopInfo m_GroupShopInfo = null;

	/// <summary>
	/// All six buttons share one handler, which tells them apart by comparing the clicked
	/// GameObject.
	/// </summary>
	void Awake()
	{
		UIEventListener.Get (btnClose).onClick = OnClickFunction;
		UIEventListener.Get (btnNormal).onClick = OnClickFunction;
		UIEventListener.Get (btnVisitFanpage).onClick = OnClickFunction;
		UIEventListener.Get (btnOfferEndsCheckitout).onClick = OnClickFunction;
		UIEventListener.Get (btnSaleEndsCheckitout).onClick = OnClickFunction;
		UIEventListener.Get (btnEquipmentCheckitout).onClick = OnClickFunction;
	}

	/// <summary>
	/// Ticks whichever countdown matches the current popup type, passing false so the label is only
	/// rewritten when the whole-second value changes.
	/// </summary>
	protected override void OnUpdate()
	{
        if (m_bIsUpdateEventTime)
        {
            if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.EventCashShop)
            {
                UpdateEventCashShopTime(false);
            }
            else if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.NewCashShop
                || PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.NonPuShop)
            {
                UpdateNewCashShopTime(false);
            }
        }

		// Keeps retrying UpdateEventTexture until PopupUI reports that the main popup texture has
		// finished loading.
		if (m_bIsLoadingMainPopupEventTexture)
			UpdateEventTexture();
	}

	/// <summary>
	/// Last whole-second remaining time that was written to a label. Both countdown methods share
	/// it to skip redundant text updates; (int) truncates, so 59.7 s is stored as 59.
	/// </summary>
	int m_lastTotalSec;

    /// <summary>
    /// Countdown for EventCashShop popups. The end time comes from ShopUI for the product type and
    /// is measured against the server clock. When isFirstCall is true, the label is written even if
    /// the seconds value has not changed.
    /// </summary>
    void UpdateEventCashShopTime(bool isFirstCall)
    {
        // 이벤트 샵 만료 시간
        if (m_pCashShopInfo != null)
        {
            // Measured against BKNetwork's server time, so a wrong device clock does not affect
            // the countdown.
            System.TimeSpan RemainTime = ShopUI.Instance.GetEventTypeEndTime(m_pCashShopInfo.productType) - BKNetwork.Instance.ServerTime;
            if (isFirstCall || m_lastTotalSec != (int)RemainTime.TotalSeconds)
            {
				if (RemainTime.TotalSeconds > 0)
				{
	                string keyType = string.Empty;
	                // Chooses the largest unit with at least one whole step. For example, 1 day 2
	                // h gives a TotalDays of about 1.08, so the Day key is used. 45 min has a
	                // TotalHours of 0.75 and a TotalMinutes of 45, so the Min key is used.
	                if (RemainTime.TotalDays >= 1)
	                {
	                    keyType = "PanelPopupMainEvent_Day";
	                }
	                else if (RemainTime.TotalHours >= 1)
	                {
	                    keyType = "PanelPopupMainEvent_Hour";
	                }
	                else if (RemainTime.TotalMinutes >= 1)
	                {
	                    keyType = "PanelPopupMainEvent_Min";
	                }
	                else
	                {
	                    keyType = "PanelPopupMainEvent_Sec";
	                }

					// The arguments are the TimeSpan components, not totals. So 1 day 2 h 5 min
					// passes {1, 2, 5, 0}, and the chosen format string decides which of them
					// appear.
					m_LabelOffCheckitoutTime.text = Localization.Get(keyType,
						new object[] { RemainTime.Days, RemainTime.Hours, RemainTime.Minutes, RemainTime.Seconds });
				}
				else
					m_LabelOffCheckitoutTime.text = Localization.Get("PanelPopupEvent_RemainTime", new object[] { 0, 0, 0 });

				// Written even after expiry. The timer flag stays set, so this branch keeps
				// re-evaluating each frame.
				m_lastTotalSec = (int)RemainTime.TotalSeconds;
            }
        }
        else
        {
			// A missing shop record shows a zero time and stops polling, so OnUpdate does no
			// further work for this popup.
			m_LabelOffCheckitoutTime.text = Localization.Get("PanelPopupEvent_RemainTime", new object[] { 0, 0, 0 });
            m_bIsUpdateEventTime = false;
        }
    }

    /// <summary>
    /// Countdown for NewCashShop and NonPuShop popups. It uses the product's own remaining time
    /// from ShopInfoManager instead of an event end time.
    /// </summary>
    void UpdateNewCashShopTime(bool isFirstCall)
    {
        System.TimeSpan RemainTime;

        // If no remaining time is available, nothing is written and m_lastTotalSec is reset to 0,
        // so the next successful read shows up as a change.
        if (ShopInfoManager.Instance.TryGetProductRemainTime(m_pCashShopInfo, out RemainTime))
        {
            if (isFirstCall || m_lastTotalSec != (int)RemainTime.TotalSeconds)
			{
                if (RemainTime.TotalSeconds > 0)
                {
                    string keyType = string.Empty;
                    if (RemainTime.TotalDays >= 1)
                    {
                        keyType = "PanelPopupMainEvent_Day";
                    }
                    else if (RemainTime.TotalHours >= 1)
                    {
                        keyType = "PanelPopupMainEvent_Hour";
                    }
                    else if (RemainTime.TotalMinutes >= 1)
                    {
                        keyType = "PanelPopupMainEvent_Min";
                    }
                    else
                    {
                        keyType = "PanelPopupMainEvent_Sec";
                    }

                    // Purchase mode shows the timer inside the sale button. Any other mode uses
                    // the offer button's label instead.
                    if (PopupUI.Instance.ButtonType == CommonDefine.ButtonType.Purcahse)
                    {
                        m_LabelSaleCheckitoutTime.text = Localization.Get(keyType,
                            new object[] { RemainTime.Days, RemainTime.Hours, RemainTime.Minutes, RemainTime.Seconds });
                    }
                    else
                    {
                        m_LabelOffCheckitoutTime.text = Localization.Get(keyType,
                            new object[] { RemainTime.Days, RemainTime.Hours, RemainTime.Minutes, RemainTime.Seconds });
                    }
                }
                else
                {
                    // On expiry the Day key is filled with four zeros, so every unit reads zero.
                    if (PopupUI.Instance.ButtonType == CommonDefine.ButtonType.Purcahse)
                    {
                        m_LabelSaleCheckitoutTime.text = Localization.Get("PanelPopupMainEvent_Day",
                            new object[] { 0, 0, 0, 0 });
                    }
                    else
                    {
                        m_LabelOffCheckitoutTime.text = Localization.Get("PanelPopupMainEvent_Day",
                            new object[] { 0, 0, 0, 0 });
                    }

                    // Stops polling and closes the popup, because the timed offer can no longer be
                    // bought.
                    m_bIsUpdateEventTime = false;
                    OutNow();
                }

                m_lastTotalSec = (int)RemainTime.TotalSeconds;
            }
        }
        else
        {
            m_lastTotalSec = 0;
        }
    }

    /// <summary>
    /// Assigns the cached popup texture once PopupUI is not loading, or asks PopupUI to start
    /// loading if no texture is cached yet.
    /// </summary>
    void UpdateEventTexture()
    {
		if (PopupUI.Instance.IsLoadingMainPopupTexture == false)
		{
            if (null != PopupUI.Instance.MainPopupTexture)
            {
                m_txtImage.mainTexture = PopupUI.Instance.MainPopupTexture;
            }
            else
            {
                PopupUI.Instance.LoadMainEvenPopupTexture();
            }
        }
		// The flag copies the loading state read after any load request. So OnUpdate calls back
		// here only while PopupUI still reports loading, and the final call assigns the finished
		// texture.
		m_bIsLoadingMainPopupEventTexture = PopupUI.Instance.IsLoadingMainPopupTexture;
	}
	/// <summary>
	/// Runs on every opening. It resets the cached records, starts the texture, hides every
	/// optional control, and then calls one Set… method for the current type. Types not listed in
	/// the switch show only the close button.
	/// </summary>
	protected override void OnIn(bool isFirstCall)
	{
        // Cleared so a click cannot act on a product left over from an earlier opening.
        m_pCashShopInfo = null;
        m_BallShopInfo = null;
        m_GroupShopInfo = null;
		// Clears PopupUI's flag so the main event popup is not requested again while it is already
		// open.
		PopupUI.Instance.CanOpenMainEventPopup = false;

		UpdateEventTexture();

		m_bIsUpdateEventTime = false;

		// Every optional control is hidden first. Each Set… method then only needs to switch on
		// its own elements.
		btnVisitFanpage.SetActive(false);
        btnOfferEndsCheckitout.SetActive(false);
        btnSaleEndsCheckitout.SetActive(false);
        btnEquipmentCheckitout.SetActive(false);
        btnNormal.SetActive(false);

        m_goNoTimeSaleCheckitout.SetActive(false);
        m_goTimeSaleCheckitout.SetActive(false);
        m_LabelGameMoney.gameObject.SetActive(false);
        m_Chip.SetActive(false);
        m_Cash.SetActive(false);
        m_Diamond.SetActive(false);
        // Set when the popup has nothing valid to show, for example an item already owned, so the
        // popup closes at once after the switch.
        bool isEmpty = false;
		switch (PopupUI.Instance.eMainEvenPopupType)
		{
            case BowlingKingWebCommon.EPOPUP_TYPE.NewCashShop:
                SetEventNewCashShop();
                break;
            case BowlingKingWebCommon.EPOPUP_TYPE.EventCashShop:
                SetEventCashShop();
                break;
            case BowlingKingWebCommon.EPOPUP_TYPE.BallShop:
            case BowlingKingWebCommon.EPOPUP_TYPE.PinShop:
            case BowlingKingWebCommon.EPOPUP_TYPE.LaneShop:
                if (SetEquipmentShop() == false)
                    isEmpty = true;
                break;
            case BowlingKingWebCommon.EPOPUP_TYPE.EventFacebook:
                SetFacebook();
                break;
            case BowlingKingWebCommon.EPOPUP_TYPE.Normal:
				SetNormalType();
                break;
            case BowlingKingWebCommon.EPOPUP_TYPE.GroupEquipShop:
                // Group equipment offers are shown only when the ABTestManager IsNewPinLane flag
                // is on. Otherwise the popup closes as empty.
                if(ABTestManager.Instance.IsNewPinLane)
                {
                    if (SetGroupEquipShop() == false)
                        isEmpty = true;
                }
                else
                {
                    isEmpty = true;
                }
                break;
            // These types only need the generic checkout button. OnClickFunction chooses the
            // destination by popup type.
            case BowlingKingWebCommon.EPOPUP_TYPE.EquipShop:
            case BowlingKingWebCommon.EPOPUP_TYPE.OfferWall:
                btnEquipmentCheckitout.SetActive(true);
                break;
            case BowlingKingWebCommon.EPOPUP_TYPE.NonPuShop:
                SetEventNewCashShop();
                break;
        }

        if (isEmpty == true)
            OutNow();
    }

    /// <summary>
    /// Sets up a group equipment offer. It returns false, which closes the popup, when the group is
    /// already owned. In purchase mode it shows a direct-buy button with either a store price or a
    /// game-money price.
    /// </summary>
    bool SetGroupEquipShop()
    {
        // Stays true when no direct-buy price was set up. In that case the generic equipment
        // button is shown instead, which opens the shop.
        bool IsEnable = true;
        m_GroupShopInfo = ShopInfoManager.Instance.GetEquipGroupInfo(PopupUI.Instance.MainEventCashShopID);

        //보유하고 있는지 체크하여 보유하고 있으면 이벤트 판넬 미 표시
        if (EquipmentManager.Instance.IsMyEquipmentGroup(m_GroupShopInfo) == true)
            return false;

        if (PopupUI.Instance.ButtonType == CommonDefine.ButtonType.Purcahse)
        {
            if (m_GroupShopInfo != null)
            {
                btnSaleEndsCheckitout.SetActive(true);
                m_goTimeSaleCheckitout.SetActive(true);
                m_LabelSaleCheckitoutTime.text = Localization.Get("PopupSpecialOfferPackage_Label_BuyNOW");
                if (m_GroupShopInfo.CostType == CommonDefine.CostType.CashPurchase)
                {
                    // The linked store product is cached so the sale button click goes through
                    // ShopManager.Purchase instead of a game-money request.
                    m_pCashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(m_GroupShopInfo.CashShopID);
                    if (m_pCashShopInfo != null)
                    {
                        IsEnable = false;
                        m_LabelTimePrice.text = ShopInfoManager.Instance.GetStoreCost(m_pCashShopInfo.productId, m_pCashShopInfo.price);
                        m_LabelTimePrice.gameObject.SetActive(true);
                    }
                }
                else
                {
                    IsEnable = false;
                    // CostValue is formatted with the Number localization key. The icon that
                    // matches CostType is the only one switched on.
                    m_LabelGameMoney.text = Localization.Get("Number", new object[] { m_GroupShopInfo.CostValue });
                    m_LabelGameMoney.gameObject.SetActive(true);
                    m_LabelTimePrice.gameObject.SetActive(false);
                    m_Chip.SetActive(m_GroupShopInfo.CostType == CommonDefine.CostType.Chip);
                    m_Cash.SetActive(m_GroupShopInfo.CostType == CommonDefine.CostType.Cash);
                    m_Diamond.SetActive(m_GroupShopInfo.CostType == CommonDefine.CostType.Diamond);
                }
            }
        }

        // Uses .gameObject on a GameObject, which is the same object, so this only toggles the
        // button.
        if (IsEnable)
            btnEquipmentCheckitout.gameObject.SetActive(true);

        return true;
    }

	/// <summary>
	/// Sets up a store cash product, which may be time-limited. A missing or sold-out product
	/// closes the popup at once.
	/// </summary>
	void SetEventNewCashShop()
    {
        m_pCashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(PopupUI.Instance.MainEventCashShopID);

		if (m_pCashShopInfo != null && !ShopManager.Instance.IsSoldOut(m_pCashShopInfo.id))
		{
            // Any policy other than Always counts as time-limited. That shows the timed layout and
            // keeps OnUpdate ticking.
            bool isTimeLimited = (m_pCashShopInfo.shopSalesPolicy != CommonDefine.ShopSalesPolicy.Always);
            if (isTimeLimited)
                UpdateNewCashShopTime(true);
            m_bIsUpdateEventTime = isTimeLimited;

            // The same price string goes into both the timed and untimed labels, so whichever
            // group is visible shows it.
            string storeCost = ShopInfoManager.Instance.GetStoreCost(m_pCashShopInfo.productId, m_pCashShopInfo.price);
            m_LabelTimePrice.text = storeCost;
            m_LabelTimePrice.gameObject.SetActive(true);
            m_LabelNoTimePrice.text = storeCost;
        }
        else
        {
            OutNow();
            return;
        }

		// Purchase mode uses the sale button, which buys directly on click. Any other mode uses
		// the offer button, which opens the matching shop category.
		if (PopupUI.Instance.ButtonType == CommonDefine.ButtonType.Purcahse)
		{
			btnSaleEndsCheckitout.SetActive(true);
            m_goNoTimeSaleCheckitout.SetActive(!m_bIsUpdateEventTime);
            m_goTimeSaleCheckitout.SetActive(m_bIsUpdateEventTime);
        }
		else
		{
			btnOfferEndsCheckitout.SetActive(true);
		}
	}
	/// <summary>
	/// Sets up an event cash shop offer whose countdown always runs. It always uses the offer
	/// button, so a click opens the shop category and never buys directly.
	/// </summary>
	void SetEventCashShop()
    {
        btnOfferEndsCheckitout.gameObject.SetActive(true);

        m_pCashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(PopupUI.Instance.MainEventCashShopID);
        m_bIsUpdateEventTime = true;

        // m_lastTotalSec is zeroed before a forced first update. If the record is missing,
        // UpdateEventCashShopTime shows zero and turns polling back off.
        m_lastTotalSec = 0;
        UpdateEventCashShopTime(true);
    }

    /// <summary>
    /// Handles ball, pin and lane popups. Any owned item returns false so the popup closes. Only
    /// balls in purchase mode get a direct-buy price; pins and lanes always fall through to the
    /// generic equipment button.
    /// </summary>
    bool SetEquipmentShop()
    {
        bool IsEnable = true;

        if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.BallShop)
        {
            // 이미 장착 하고 있으면 패스
            if (EquipmentManager.Instance.IsMyBall(PopupUI.Instance.MainEventCashShopID))
            {
                return false;
            }
            else if (PopupUI.Instance.ButtonType == CommonDefine.ButtonType.Purcahse)
            {
                if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.BallShop)
                {
					BallShopProductInfo psInfo = ShopInfoManager.Instance.GetBallProductInfo(PopupUI.Instance.MainEventCashShopID);
					if (psInfo != null)
					{
	                    btnSaleEndsCheckitout.SetActive(true);
	                    m_goTimeSaleCheckitout.SetActive(true);
	                    m_LabelSaleCheckitoutTime.text = Localization.Get("PopupSpecialOfferPackage_Label_BuyNOW");
	                    if (psInfo.buyCostType == CommonDefine.CostType.CashPurchase)
	                    {
	                        // For a store-bought ball, the linked cash product is cached so the
	                        // click goes through ShopManager.Purchase.
	                        m_pCashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(psInfo.CashShopID);
	                        if (m_pCashShopInfo != null)
	                        {
	                            IsEnable = false;
	                            m_LabelTimePrice.text = ShopInfoManager.Instance.GetStoreCost(m_pCashShopInfo.productId, m_pCashShopInfo.price);
	                            m_LabelTimePrice.gameObject.SetActive(true);
	                        }
	                    }
	                    else
	                    {
							// Cached only for game-money balls. OnClickFunction uses it to send
							// BuyInGameEquipBallReq when no cash product is set.
							m_BallShopInfo = psInfo;

	                        IsEnable = false;
	                        m_LabelGameMoney.text = Localization.Get("Number", new object[] {psInfo.buyCostValue});
	                        m_LabelGameMoney.gameObject.SetActive(true);
	                        m_LabelTimePrice.gameObject.SetActive(false);
	                        m_Chip.SetActive(psInfo.buyCostType == CommonDefine.CostType.Chip);
	                        m_Cash.SetActive(psInfo.buyCostType == CommonDefine.CostType.Cash);
	                        m_Diamond.SetActive(psInfo.buyCostType == CommonDefine.CostType.Diamond);
						}
					}
                }
            }
        }
        else if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.PinShop)
        {
            // 이미 장착 하고 있으면 패스
            if (EquipmentManager.Instance.IsMyPin(PopupUI.Instance.MainEventCashShopID))
            {
                return false;
            }
        }
        else
        {
            // 이미 장착 하고 있으면 패스
            if (EquipmentManager.Instance.IsMyLane(PopupUI.Instance.MainEventCashShopID))
            {
                return false;
            }
        }

        // If a ball in purchase mode has no product info, or a cash ball has no linked cash
        // record, IsEnable is still true and this button is shown.
        if (IsEnable)
            btnEquipmentCheckitout.gameObject.SetActive(true);

        return true;
    }


	void SetNormalType()
	{
		btnNormal.gameObject.SetActive(true);
	}

	void SetFacebook()
	{
		btnVisitFanpage.gameObject.SetActive(true);
	}


	/// <summary>
	/// Each shop-related branch calls OutNow before acting on the click. btnNormal and btnClose
	/// call Out and only close the popup.
	/// </summary>
	void OnClickFunction(GameObject go)
	{
		if (go == btnVisitFanpage)
		{
			OutNow();
			MoveToFacebook();
		}
		else if (go == btnSaleEndsCheckitout)
		{
			OutNow();

            // The direct-buy path depends on which cached record OnIn filled. A cash product is
            // bought through the store; otherwise a game-money request is sent for a ball or a
            // group.
            switch (PopupUI.Instance.eMainEvenPopupType)
            {
                case BowlingKingWebCommon.EPOPUP_TYPE.NonPuShop:
                case BowlingKingWebCommon.EPOPUP_TYPE.NewCashShop:
                    if (m_pCashShopInfo != null)
                    {
                        ShopManager.Instance.Purchase(m_pCashShopInfo.id);
                    }
                    break;
                case BowlingKingWebCommon.EPOPUP_TYPE.BallShop:
                    if (m_pCashShopInfo != null)
                    {
                        ShopManager.Instance.Purchase(m_pCashShopInfo.id);
                    }
                    else if (m_BallShopInfo != null)
                    {
                        int costValue = m_BallShopInfo.buyCostValue;
                        CommonDefine.CostType costType = m_BallShopInfo.buyCostType;
                        // The purchasing popup is opened before the request is sent. The cost type
                        // is passed through, but the cost value is not.
                        ShopUI.Instance.OpenPurchasingPopup();
                        BKNetwork.Instance.BuyInGameEquipBallReq(m_BallShopInfo.ballId, costType, null);
					}
                    break;
                case BowlingKingWebCommon.EPOPUP_TYPE.GroupEquipShop:
                    if (m_pCashShopInfo != null)
                    {
                        ShopManager.Instance.Purchase(m_pCashShopInfo.id);
                    }
                    else if (m_GroupShopInfo != null)
                    {
                        ShopUI.Instance.OpenPurchasingPopup();
                        BKNetwork.Instance.BuyEquipGroupReq(m_GroupShopInfo.ID);
                    }
                    break;
            }
		}
		else if (go == btnOfferEndsCheckitout)
		{
			OutNow();
			MoveToCashShop();
		}
		else if (go == btnEquipmentCheckitout)
		{
			OutNow();

			if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.OfferWall)
			{
				BKNetwork.Instance.NotifyOfferwallClick(2);
				AdManager.Instance.TapjoyOfferWall(true);
			}
			else if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.EquipShop)
			{
				ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball);
			}
            else if (PopupUI.Instance.eMainEvenPopupType == BowlingKingWebCommon.EPOPUP_TYPE.GroupEquipShop)
            {
                // The static _nViewID on the target panel is set before the shop opens, so that
                // panel can select this group. BowlingAlley groups go to the alley tab; every
                // other group type goes to the Country tab.
                if (m_GroupShopInfo != null)
                {
                    if (m_GroupShopInfo.EquipGroupType == CommonDefine.EquipGroupType.BowlingAlley)
                    {
                        PanelBowlingAlleyMain._nViewID = m_GroupShopInfo.ID;
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.BowlingAlley);
                    }
                    else
                    {
                        PanelCountryMain._nViewID = m_GroupShopInfo.ID;
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Country);
                    }
                }
            }
			else
			{
				// Ball, pin and lane popups reach this branch.
				MoveToEquipmentShop();
			}
		}
		else if (go == btnNormal)
		{
			// 지금은 창을 닫는 것만 함
			Out();
		}
		else if (go == btnClose)
		{
			Out();
		}
	}

	/// <summary>
	/// Opens the fixed fan page address through Application.OpenURL, after the caller has already
	/// closed the popup.
	/// </summary>
	void MoveToFacebook()
	{
		Application.OpenURL("http://www.facebook.com/examplefanpage");		
	}

	/// <summary>
	/// Only the ball, pin and lane types lead anywhere. Any other type does nothing here.
	/// </summary>
	void MoveToEquipmentShop()
	{
		switch(PopupUI.Instance.eMainEvenPopupType)
		{
		case BowlingKingWebCommon.EPOPUP_TYPE.BallShop:
			MoveToBallShop();
			break;
		case BowlingKingWebCommon.EPOPUP_TYPE.PinShop:
			MoveToPinLaneShop(CommonDefine.EquipTitleType.Pin);
			break;
		case BowlingKingWebCommon.EPOPUP_TYPE.LaneShop:
			MoveToPinLaneShop(CommonDefine.EquipTitleType.Lane);
			break;
		}
	}

	/// <summary>
	/// Preselects the tab and item on the pin or lane shop panel through its statics, then opens
	/// that shop tab. If no product info is found, the shop still opens without a preselection.
	/// </summary>
	void MoveToPinLaneShop(CommonDefine.EquipTitleType eOpenTapTyp)
	{
		CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(PopupUI.Instance.MainEventCashShopID);
		if (info != null)
		{
            if (ABTestManager.Instance.IsNewPinLane)
            {
                // Standard is the default if the tier matches none of the three cases.
                var subType = CommonDefine.EquipSubType.Standard;
                switch (info.EquipItemTier)
                {
                    case CommonDefine.EquipItemTier.Normal:    subType = CommonDefine.EquipSubType.Standard; break;
                    case CommonDefine.EquipItemTier.Premium:   subType = CommonDefine.EquipSubType.Premium;  break;
                    case CommonDefine.EquipItemTier.Special:   subType = CommonDefine.EquipSubType.Special;  break;
                }

                if (eOpenTapTyp == CommonDefine.EquipTitleType.Pin)
                {
                    PanelPinMain._eOpenTapType = subType;
                    PanelPinMain._nViewID = info.viewId;
                }
                else
                {
                    PanelLaneMain._eOpenTapType = subType;
                    PanelLaneMain._nViewID = info.viewId;
                }
            }
            else
            {
                // Without the new pin/lane layout, only the view id is set, and it is set on
                // PanelShopBall.
                PanelShopBall._nViewID = info.viewId;
            }
		}

		ShopUI.Instance.OpenEquipmentShop(eOpenTapTyp);
	}

	/// <summary>
	/// Finds the ball whose ballId equals MainEventCashShopID and preselects a tab and view id on
	/// PanelBallMain or PanelShopBallMain, depending on the layout flag. The equipment shop's Ball
	/// tab opens even if no ball matches.
	/// </summary>
	void MoveToBallShop()
	{
		BallShopProductInfo[] ballShopInfos = ShopInfoManager.Instance.GetBallProductInfos();

		foreach (BallShopProductInfo pInfo in ballShopInfos)
		{
            if (PopupUI.Instance.MainEventCashShopID == pInfo.ballId)
            {
                // Ownership is checked before tier, so an owned Premium ball opens the Owned tab,
                // not the Premium tab.
                if (EquipmentManager.Instance.IsMyBall(pInfo.ballId))
                {
                    if (ABTestManager.Instance.IsNewPinLane)
                    {
                        PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Owned;
                        PanelBallMain._nViewID = pInfo.viewId;
                    }
                    else
                    {
                        PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Owned;
                        PanelShopBallMain._nViewID = pInfo.viewId;
                    }
                    break;
                }
                else if (pInfo.EquipItemTier == CommonDefine.EquipItemTier.Normal)
                {
                    if (ABTestManager.Instance.IsNewPinLane)
                    {
                        PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
                        PanelBallMain._nViewID = pInfo.viewId;
                    }
                    else
                    {
                        PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
                        PanelShopBallMain._nViewID = pInfo.viewId;
                    }
                    break;
                }
                else if (pInfo.EquipItemTier == CommonDefine.EquipItemTier.Premium)
                {
                    if (ABTestManager.Instance.IsNewPinLane)
                    {
                        PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Premium;
                        PanelBallMain._nViewID = pInfo.viewId;
                    }
                    else
                    {
                        PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Premium;
                        PanelShopBallMain._nViewID = pInfo.viewId;
                    }
                    break;
                }
                else if (pInfo.EquipItemTier == CommonDefine.EquipItemTier.Special)
                {
                    if (ABTestManager.Instance.IsNewPinLane)
                    {
                        // In the new layout, a Special ball is not preselected when IsDeliberate
                        // is set and displayTypeB is 2. In the old layout, IsDeliberate alone
                        // skips it. The loop still stops at the matching ball either way.
                        if (!(AccountManager.Instance.IsDeliberate && pInfo.displayTypeB == 2))
                        {
                            PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                            PanelBallMain._nViewID = pInfo.viewId;
                        }
                    }
                    else if (!AccountManager.Instance.IsDeliberate)
                    {
                        PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                        PanelShopBallMain._nViewID = pInfo.viewId;
                    }
                    break;
                }
            }
		}

		ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball);
	}

	/// <summary>
	/// Opens the shop category that matches the product type of MainEventCashShopID. If the record
	/// is missing or its type is not listed, nothing opens.
	/// </summary>
	void MoveToCashShop()
	{
		CashShopInfo info = ShopInfoManager.Instance.GetCashShopInfo(PopupUI.Instance.MainEventCashShopID);
		if (info != null)
		{
			switch(info.productType)
			{
			case CommonDefine.ProductType.Chip:
				ShopUI.Instance.OpenChipShop();
				break;
			case CommonDefine.ProductType.Cash:
				ShopUI.Instance.OpenCashShop();
				break;
			case CommonDefine.ProductType.Ticket:
				ShopUI.Instance.OpenTicketShop();
				break;
			case CommonDefine.ProductType.Diamond:
				ShopUI.Instance.OpenDiamondShop();
				break;
			case CommonDefine.ProductType.Stamina:
				ShopUI.Instance.OpenStaminaShop();
				break;
			case CommonDefine.ProductType.InGameItem:
				ShopUI.Instance.OpenPowerShop();
				break;
            // Special and DailyNonPUItem products both open the special shop.
            case CommonDefine.ProductType.Special:
                ShopUI.Instance.OpenSpecialShop();
                break;
            case CommonDefine.ProductType.DailyNonPUItem:
                ShopUI.Instance.OpenSpecialShop();
                break;
            }
		}
	}
}
