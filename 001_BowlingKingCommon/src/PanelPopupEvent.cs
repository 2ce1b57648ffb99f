/*
 * Shows a popup for the current shop event, built from the product ID, event type, end time and
 * texture held by ShopUI. OnIn fills in the remaining time, chooses a price label or a check label
 * from the product's button type, and starts fetching the event texture. OnUpdate keeps the
 * countdown live against server time and keeps polling while ShopUI reports the texture as
 * loading. Clicking the button closes the popup, then either buys the product or opens the shop
 * tab for its product type. Equipment products get the target tab and view ID written into static
 * panel fields before the equipment shop opens.
 */
using UnityEngine;
using System;

/// <summary>
/// 이벤트 팝업
/// </summary>
public class PanelPopupEvent : UIPopupPanel 
{
    public GameObject btnCheckitout;

    public UILabel m_LabelShopEventTime;
    public UILabel m_LabelPrice;
    public UILabel m_LabelCheck;
    public UITexture m_txtImage;

    public string strImageUrl = string.Empty;

    private CashShopInfo m_CashShopInfo;
    /// <summary>
    /// Starts at Max and is replaced by ShopUI's current event type on each OnIn; the None button
    /// case reads it.
    /// </summary>
    private CommonDefine.ProductType m_ProductType = CommonDefine.ProductType.Max;

    /// <summary>
    /// Set by OnIn and cleared once the countdown reaches zero, so the expired text is written only
    /// once.
    /// </summary>
    private bool m_bIsUpdateEventTime;
    /// <summary>
    /// Mirrors ShopUI's loading state after each UpdateEventTexture call, so OnUpdate polls only
    /// while a load is in progress.
    /// </summary>
    private bool m_bIsLoadingShopEventTexture;

    void Awake()
    {
        UIEventListener.Get(btnCheckitout).onClick = OnClickFunction;
    }

    protected override void OnUpdate()
    {
        if( m_bIsUpdateEventTime )
        {
            // Remaining time is measured against the server clock, not the device clock.
            TimeSpan Timetime = ShopUI.Instance.EndShopEventTime - BKNetwork.Instance.ServerTime;

            if( Timetime.TotalSeconds > 0)
            {
				string strLocakey = string.Empty;

				// The largest whole unit left picks the key, and all four components are always
				// passed. For 90 seconds left, TotalMinutes is 1.5, so the Min key is used with
				// Days 0, Hours 0, Minutes 1 and Seconds 30.
				if( Timetime.TotalDays >= 1)
					strLocakey = "PanelPopupMainEvent_Day";
				else if (Timetime.TotalHours >= 1)
					strLocakey = "PanelPopupMainEvent_Hour";
				else if( Timetime.TotalMinutes >= 1)
					strLocakey = "PanelPopupMainEvent_Min";
				else
					strLocakey = "PanelPopupMainEvent_Sec";
				

				m_LabelShopEventTime.text = Localization.Get( strLocakey , (int)Timetime.Days, (int)Timetime.Hours, (int)Timetime.Minutes , (int)Timetime.Seconds);
            }
            else
            {
                // Once time runs out, the Hour key is shown with zeros and updates stop until the
                // next OnIn.
                m_LabelShopEventTime.text = Localization.Get("PanelPopupMainEvent_Hour", 0, 0, 0 );
                m_bIsUpdateEventTime = false;
            }
        }
        if( m_bIsLoadingShopEventTexture ) 
        {
            UpdateEventTexture();
        }
    }


    /// <summary>
    /// If ShopUI is idle, it assigns an already loaded texture or asks ShopUI to load one with
    /// argument 0. Either way, the flag then copies ShopUI's loading state, so OnUpdate calls this
    /// again each frame until the load finishes. On the next idle call, the loaded texture is
    /// assigned.
    /// </summary>
    void UpdateEventTexture()
    {
        if( false == ShopUI.Instance.IsLoadingShopEventTexture )
        {
            if(null != ShopUI.Instance.ShopEventTexture)
            {
                m_txtImage.mainTexture = ShopUI.Instance.ShopEventTexture;
            }
            else
            {
                ShopUI.Instance.LoadShopEventTexture( 0 );
            }
        }

        m_bIsLoadingShopEventTexture = ShopUI.Instance.IsLoadingShopEventTexture;
    }

    protected override void OnIn(bool isFirstCall)
	{
        // The label is filled here too, so it has a value before the first OnUpdate. If the event
        // has already ended, the negative span fails every threshold and picks the Sec key. The
        // next OnUpdate then sees non-positive seconds and writes the expired text.
        TimeSpan Timetime = ShopUI.Instance.EndShopEventTime - BKNetwork.Instance.ServerTime;

        string strLocakey = string.Empty;

        if (Timetime.TotalDays >= 1)
            strLocakey = "PanelPopupMainEvent_Day";
        else if (Timetime.TotalHours >= 1)
            strLocakey = "PanelPopupMainEvent_Hour";
        else if (Timetime.TotalMinutes >= 1)
            strLocakey = "PanelPopupMainEvent_Min";
        else
            strLocakey = "PanelPopupMainEvent_Sec";


        m_LabelShopEventTime.text = Localization.Get(strLocakey, (int)Timetime.Days, (int)Timetime.Hours, (int)Timetime.Minutes, (int)Timetime.Seconds);

        m_bIsUpdateEventTime = true;
        m_ProductType = ShopUI.Instance.CurEventType;
        // Cleared here; UpdateEventTexture at the end of OnIn sets it from ShopUI's actual loading
        // state.
        m_bIsLoadingShopEventTexture = false;
        // A null result means no shop entry for the current product ID; the else branch then shows
        // only the check label.
        m_CashShopInfo = ShopInfoManager.Instance.GetCashShopInfo( ShopUI.Instance.CurProductID );

        if (m_CashShopInfo != null)
        {
            // Only Special and DailyNonPUItem products are checked for sold-out. A sold-out
            // product is removed from ShopUI's events and the popup closes at once, skipping the
            // labels and the texture.
            if (m_CashShopInfo.productType == CommonDefine.ProductType.Special
              || m_CashShopInfo.productType == CommonDefine.ProductType.DailyNonPUItem)
            {
				if( ShopManager.Instance.IsSoldOut( (int)m_CashShopInfo.id) )
				{
					ShopUI.Instance.DeleteEvent( (int)m_CashShopInfo.id);
					OutNow();
					return;
				}
            }
           
            // Purchase shows the store price and StoreMove shows the check label. None depends on
            // the event type from ShopUI, not on the product type of this entry.
            switch (m_CashShopInfo.buttonType)
            {
                case CommonDefine.ButtonType.Purcahse:
					// The price text comes from ShopInfoManager, using the product ID and the
					// price truncated to int.
					m_LabelPrice.text = ShopInfoManager.Instance.GetStoreCost(m_CashShopInfo.productId, (int)m_CashShopInfo.price);

                    m_LabelPrice.gameObject.SetActive(true);
                    m_LabelCheck.gameObject.SetActive(false);

                    break;

                case CommonDefine.ButtonType.StoreMove:
                    m_LabelPrice.gameObject.SetActive(false);
                    m_LabelCheck.gameObject.SetActive(true);

                    break;

                case CommonDefine.ButtonType.None:
                    if( m_ProductType == CommonDefine.ProductType.Special
                        || m_ProductType == CommonDefine.ProductType.DailyNonPUItem)
                    {
						m_LabelPrice.text = ShopInfoManager.Instance.GetStoreCost(m_CashShopInfo.productId, (int)m_CashShopInfo.price);

                        m_LabelPrice.gameObject.SetActive( true );
                        m_LabelCheck.gameObject.SetActive( false );

                    }
                    else
                    {
                        m_LabelPrice.gameObject.SetActive(false);
                        m_LabelCheck.gameObject.SetActive(true);
                    }
                    break;
            }
        }
        else
        {
            m_LabelCheck.gameObject.SetActive(true);
            m_LabelPrice.gameObject.SetActive(false);
        }

        UpdateEventTexture();
	}

    /// <summary>
    /// The popup closes before the action runs. Without shop info, the click only closes it.
    /// </summary>
    void OnClickFunction(GameObject go)
    {
        if (go == btnCheckitout)
        {
            OutNow();

            if (m_CashShopInfo != null)
            {
                switch (m_CashShopInfo.buttonType)
                {
                    case CommonDefine.ButtonType.Purcahse:
                        PurchaseItem();
                        break;

                    case CommonDefine.ButtonType.StoreMove:
                    // StoreMove and None both go through MoveStroe, which chooses a destination
                    // from the product type.
                    case CommonDefine.ButtonType.None:
                        MoveStroe();
                        break;
                }
            }
        }
    }

    // 아이템 구매
    void PurchaseItem()
    {
        // An ID of zero or below is never sent to the purchase call.
        if( m_CashShopInfo != null && 0 < m_CashShopInfo.id)
        {
			ShopManager.Instance.Purchase(m_CashShopInfo.id);
        }
    }

    // 구매 상점으로 이동
    void MoveStroe()
    {
        if (null == m_CashShopInfo)
        {
            return;
        }

        // Special and DailyNonPUItem buy directly only when the button type is Purchase; otherwise
        // they open the special shop. Product types not listed here do nothing.
        switch (m_CashShopInfo.productType)
        {
            case CommonDefine.ProductType.Special:
            case CommonDefine.ProductType.DailyNonPUItem:
                {
                    if (m_CashShopInfo.buttonType == CommonDefine.ButtonType.Purcahse)
                    {
                        ShopManager.Instance.Purchase(m_CashShopInfo.id);
                    }
                    else
                    {
                        ShopUI.Instance.OpenSpecialShop();
                    }
                }
                break;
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

            case CommonDefine.ProductType.Ball:
                OpenEquipMent(CommonDefine.ProductType.Ball);
                break;
            case CommonDefine.ProductType.Pin:
                OpenEquipMent(CommonDefine.ProductType.Pin);
                break;
            case CommonDefine.ProductType.Lane:
                OpenEquipMent(CommonDefine.ProductType.Lane);
                break;
            case CommonDefine.ProductType.GroupItem:
                OpenEquipMent(CommonDefine.ProductType.GroupItem);
                break;
        }
    }

    /// <summary>
    /// Ball, Pin and Lane each use the first non-null package entry of the matching type, look up
    /// its product info, and write the target tab and view ID into static panel fields before
    /// opening the equipment shop. If nothing matches, or the lookup returns null, nothing opens.
    /// </summary>
    void OpenEquipMent(CommonDefine.ProductType type)
    {
        if (null == m_CashShopInfo)
        {
            return;
        }

        PackageItemInfo[] PackageInfos = ShopInfoManager.Instance.GetPackageItemInfos(m_CashShopInfo.packageItemID);
        // A null package list ends here for every type, GroupItem included, even though GroupItem
        // does not read the list.
        if (null == PackageInfos)
        {
            return;
        }

        switch (type) {
            case CommonDefine.ProductType.Ball:
            {
                    BallShopProductInfo ballProductInfo = null;

                    for (int i = 0; i < PackageInfos.Length; i++)
                    {
                        if (null == PackageInfos[i])
                        {
                            continue;
                        }

                        if (PackageInfos[i].packageItemType == CommonDefine.PackageItemType.Ball)
                        {
                            ballProductInfo = ShopInfoManager.Instance.GetBallProductInfo(PackageInfos[i].itemId);
                            break;
                        }
                    }

                    if (null != ballProductInfo)
                    {
                        // The IsNewPinLane flag decides which ball panel's static fields receive
                        // the tab and view ID.
                        if (ABTestManager.Instance.IsNewPinLane)
                        {
                            // Tiers other than Normal, Premium and Special leave the tab field at
                            // whatever value it already held.
                            switch (ballProductInfo.EquipItemTier)
                            {
                                case CommonDefine.EquipItemTier.Normal:
                                    PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
                                    break;
                                case CommonDefine.EquipItemTier.Premium:
                                    PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Premium;
                                    break;
                                case CommonDefine.EquipItemTier.Special:
                                    PanelBallMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                                    break;
                            }
                            PanelBallMain._nViewID = ballProductInfo.viewId;
                        }
                        else
                        {
                            // Same tier-to-tab mapping as above, written to PanelShopBallMain
                            // instead.
                            switch (ballProductInfo.EquipItemTier)
                            {
                                case CommonDefine.EquipItemTier.Normal:
                                    PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
                                    break;
                                case CommonDefine.EquipItemTier.Premium:
                                    PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Premium;
                                    break;
                                case CommonDefine.EquipItemTier.Special:
                                    PanelShopBallMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                                    break;
                            }
                            PanelShopBallMain._nViewID = ballProductInfo.viewId;
                        }
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Ball, false);
                    }
                }
                break;
            case CommonDefine.ProductType.Pin:
            {
                    CollectEquipmentShopProductInfo pinInfo = null;

                    for (int i = 0; i < PackageInfos.Length; i++)
                    {
                        if (null == PackageInfos[i])
                        {
                            continue;
                        }

                        if (PackageInfos[i].packageItemType == CommonDefine.PackageItemType.Pin)
                        {
                            pinInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(PackageInfos[i].itemId);
                            break;
                        }
                    }

                    if (null != pinInfo)
                    {
                        // With IsNewPinLane set, PanelPinMain gets both the tab and the view ID;
                        // otherwise only a view ID is written, to PanelShopBall.
                        if (ABTestManager.Instance.IsNewPinLane)
                        {
                            switch (pinInfo.EquipItemTier)
                            {
                                case CommonDefine.EquipItemTier.Normal:
                                    PanelPinMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
                                    break;
                                case CommonDefine.EquipItemTier.Premium:
                                    PanelPinMain._eOpenTapType = CommonDefine.EquipSubType.Premium;
                                    break;
                                case CommonDefine.EquipItemTier.Special:
                                    PanelPinMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                                    break;
                            }
                            PanelPinMain._nViewID = pinInfo.viewId;
                        }
                        else
                        {
                            PanelShopBall._nViewID = pinInfo.viewId;
                        }
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Pin, false);
                    }
                }
                break;
            case CommonDefine.ProductType.Lane:
            {
                    CollectEquipmentShopProductInfo laneInfo = null;

                    for (int i = 0; i < PackageInfos.Length; i++)
                    {
                        if (null == PackageInfos[i])
                        {
                            continue;
                        }

                        if (PackageInfos[i].packageItemType == CommonDefine.PackageItemType.Lane)
                        {
                            laneInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(PackageInfos[i].itemId);
                            break;
                        }
                    }

                    if (null != laneInfo)
                    {
                        // Same split as the pin case: PanelLaneMain gets the tab and view ID,
                        // otherwise only a view ID goes to PanelShopBall.
                        if (ABTestManager.Instance.IsNewPinLane)
                        {
                            switch (laneInfo.EquipItemTier)
                            {
                                case CommonDefine.EquipItemTier.Normal:
                                    PanelLaneMain._eOpenTapType = CommonDefine.EquipSubType.Standard;
                                    break;
                                case CommonDefine.EquipItemTier.Premium:
                                    PanelLaneMain._eOpenTapType = CommonDefine.EquipSubType.Premium;
                                    break;
                                case CommonDefine.EquipItemTier.Special:
                                    PanelLaneMain._eOpenTapType = CommonDefine.EquipSubType.Special;
                                    break;
                            }
                            PanelLaneMain._nViewID = laneInfo.viewId;
                        }
                        else
                        {
                            PanelShopBall._nViewID = laneInfo.viewId;
                        }
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Lane, false);
                    }
                }
                break;
            case CommonDefine.ProductType.GroupItem:
                {
                    // Group items are looked up directly by package ID rather than by scanning the
                    // package entries; a null result opens nothing.
                    EquipGroupShopInfo equipGroupInfo = ShopInfoManager.Instance.GetEquipGroupInfoPackageID(m_CashShopInfo.packageItemID);
                    if (null != equipGroupInfo)
                    {
                      // Bowling alley groups open the bowling alley tab and every other group
                      // type the country tab, with the group's view ID set first.
                      if(equipGroupInfo.EquipGroupType == CommonDefine.EquipGroupType.BowlingAlley)
                      {
                        PanelBowlingAlleyMain._nViewID = equipGroupInfo.ID;
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.BowlingAlley, false);
                      }
                      else
                      {
                        PanelCountryMain._nViewID = equipGroupInfo.ID;
                        ShopUI.Instance.OpenEquipmentShop(CommonDefine.EquipTitleType.Country, false);
                      }
                    }
                }
                break;
        }
    }

}
