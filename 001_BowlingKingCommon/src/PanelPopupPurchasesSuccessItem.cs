/*
 * Success popup shown after a purchase or a restore. SetInfo takes a shop entry, sets the title
 * from the restore flag, looks up its package items and, by product type, shows one of three
 * layouts: a package text view, an equipment name with icon, or a single item sprite with an
 * amount. SetInfo also leaves state that OnDisable acts on when the popup closes: it reports a
 * ball found in a special or daily package to ShopManager, or, failing that, requests gift box
 * info after a restore. SetInfo must therefore run before the popup closes so that this state
 * belongs to the current purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupPurchasesSuccessItem : UIPopupPanel
{
	public GameObject btnOK;
	public GameObject btnClose;

    public GameObject m_goItem = null;
    public GameObject m_goPackageItem = null;

    public UILabel m_lbItemCount = null;
    public UISprite m_spItem = null;
    public UILabel m_lbPackageName = null;
    public UILabel m_lbPackagekDecs = null;
    public UILabel m_lbITitle = null;

    public GameObject m_EquipItem = null;
    public UILabel m_labelName = null;
    public UITexture m_texIcon = null;

    /// <summary>
    /// Set by SetInfo. When no ball ID is recorded, it decides whether closing the popup requests
    /// gift box info.
    /// </summary>
    bool m_bRestore = false;
    /// <summary>
    /// -1 means no ball. It is set only from the first Ball item of a Special or DailyNonPUItem
    /// package.
    /// </summary>
    int m_nBallID = -1;

    /// <summary>
    /// Icon sprite names, indexed by the package item's iconID after clamping to the array bounds
    /// in SetIIcon. The cash, chip and diamond arrays each have six entries.
    /// </summary>
    static string[] cashIconName = 
		{
            "IconCash5",
			"IconCash4",
			"IconCash3",
			"IconCash2",
			"IconCash1",
			"IconCashBag"
		};

    static string[] chipIconName =
		{
            "IconChips6",
			"IconChips5",
			"IconChips4",
			"IconChips3",
			"IconChips2",
			"IconChips"
		};

    static string[] ticketIconName =
		{
			"IconTickets1",
			"IconTickets2",
			"IconTickets3",
			"IconTickets4"
		};

    static string[] ingameItemIconName =
		{   
			"IconSizeUp",   
			"IconGutterShield",
			"IconSplit"
		};

    static string[] diamondIconName = {
        "IconDiamonds1",
        "IconDiamonds2",
        "IconDiamonds3",
        "IconDiamonds4",
        "IconDiamonds5",
        "IconDiamonds6"
    };

    static string[] StaminaIconName = {
        "StaminaICon01",
        "StaminaICon02",
        "StaminaICon03"
    };


    /// <summary>
    /// Both buttons share OnClickFunction, and either one closes the popup.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btnOK).onClick = OnClickFunction;
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }

    /// <summary>
    /// A recorded ball takes precedence: when m_nBallID is set, no gift box request is sent even
    /// for a restore.
    /// </summary>
    void OnDisable()
    {
        if( m_nBallID >= 0)
        {
            ShopManager.Instance.PurchasedPackageItem( m_nBallID );
        }
        else if (m_bRestore)
        {
            BKNetwork.Instance.GiftBoxInfoReq(true, true);
        }
    }

    /// <summary>
    /// The back button closes the popup only while it has focus and no input defence is active.
    /// </summary>
    protected override void OnUpdate()
    {
        if (!UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && this.IsFocus)
            OutNow();
    }

    void OnClickFunction(GameObject go)
    {
        if (btnOK == go || btnClose == go)
        {
            OutNow();
        }
    }

    /// <summary>
    /// Resets m_nBallID first so that a ball from an earlier call is not reported on close. With
    /// null info, or with no package items, only the title changes; the three layout objects keep
    /// whatever active state they had before.
    /// </summary>
    public void SetInfo(CashShopInfo info, bool bRestore)
    {
        m_bRestore = bRestore;
       m_nBallID = -1;
        if (m_bRestore)
            m_lbITitle.text = Localization.Get("Popup_RestorePurchase_Title");
        else
            m_lbITitle.text = Localization.Get("Popup_Purchase_Title");

        if (info != null)
        {
            PackageItemInfo[] packageItems = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);

            if (packageItems != null && packageItems.Length > 0)
            {
		        // Special and daily packages show the product's own name and description, and also
		        // record a ball ID if the package contains one.
		        if (info.productType == CommonDefine.ProductType.Special || info.productType == CommonDefine.ProductType.DailyNonPUItem)
		        {
                    m_EquipItem.SetActive(false);
                    m_goItem.SetActive(false);
                    m_goPackageItem.SetActive(true);

                    SetPackInfo(info);

                    // Null entries are skipped, and the loop stops at the first Ball item, so only
                    // one ball ID is ever recorded.
                    for (int i = 0; i < packageItems.Length; i++)
                    {
                        if (packageItems[i] == null)
                            continue;

                        if (packageItems[i].packageItemType == CommonDefine.PackageItemType.Ball)
                        {
                            m_nBallID = packageItems[i].itemId;
                            break;
                        }
                        
                    }
		        }
		        else if (info.productType == CommonDefine.ProductType.GroupItem)
		        {
			        m_EquipItem.SetActive(false);
			        m_goItem.SetActive(false);
			        m_goPackageItem.SetActive(true);

			        SetGroupInfo(info);
		        }
		        else if (info.productType == CommonDefine.ProductType.Ball ||
					 info.productType == CommonDefine.ProductType.Pin ||
					 info.productType == CommonDefine.ProductType.Lane)  //내부있는 장비비는 구매서 표시되지 않음
		        {
                    // SetEquipItem looks up a single package item on its own rather than using the
                    // packageItems array found above.
                    m_goItem.SetActive(false);
                    m_goPackageItem.SetActive(false);
                    m_EquipItem.SetActive(true);
			        SetEquipItem(info);
		        }
		        else
		        {
					// The event amount applies only when both the event set and the event time
					// exist and server time lies in the range [start, end). For example, with
					// start 10:00 and end 12:00, at exactly 12:00 the end difference is 0, which
					// is not greater than 0, so the regular amount is shown.
					HashSet<int> eventSet = ShopUI.Instance.GetCashShopEventItem(info.productType);
					CCashShopEventInfo2 eventInfo = ShopUI.Instance.GetCashShopEventTime(info.productType);
					bool bEvent = false;

					if( eventInfo != null && eventSet != null )
					{
						if( ( BKNetwork.Instance.ServerTime - eventInfo.dtStartTime ).TotalSeconds	>= 0 )
						{
							if ((eventInfo.dtEndTime - BKNetwork.Instance.ServerTime).TotalSeconds > 0)
							{
								bEvent = true;
							}   
						}
					}

                    m_EquipItem.SetActive(false);
					m_goItem.SetActive(true);
			        m_goPackageItem.SetActive(false);
			        // Only the first package item decides the icon and the amount shown.
			        SetIIcon(info, packageItems[0]);
    			    SetItemAmount(info, packageItems[0], bEvent );
		        }
            }
        }
    }

    /// <summary>
    /// Chooses the sprite array and size by product type. InGameItem keeps the default 130x130, and
    /// any product type not listed returns without touching the sprite. The index is clamped, so
    /// iconID -3 gives index 0, and iconID 10 on the four-entry ticket array gives index 3.
    /// </summary>
    void SetIIcon(CashShopInfo info, PackageItemInfo p)
    {
        if (m_spItem == null)
            return;

        string[] str = null;
        int width = 130;
        int height = 130;

        switch (info.productType)
        {
            case CommonDefine.ProductType.Cash:
                str = cashIconName;
                width = 121;
                height = 101;
                break;
            case CommonDefine.ProductType.Chip:
                str = chipIconName;
                width = 103;
                height = 86;
                break;
            case CommonDefine.ProductType.Ticket:
                str = ticketIconName;
                width = 130;
                height = 99;
                break;
            case CommonDefine.ProductType.InGameItem:
                str = ingameItemIconName;
                break;
            case CommonDefine.ProductType.Diamond:
                str = diamondIconName;
                width = 110;
                height = 84;
                break;
            case CommonDefine.ProductType.Stamina:
                str = StaminaIconName;
                width = 120;
                height = 120;
                break;
        }

        if (str == null)
            return;

        int index = Mathf.Clamp(p.iconID, 0, str.Length - 1);
        m_spItem.spriteName = str[index];

        m_spItem.width = width;
        m_spItem.height = height;
    }

    /// <summary>
    /// Shows EventAmount during an active event and amount otherwise, formatted by
    /// CommonDefine.NumberToString.
    /// </summary>
    void SetItemAmount(CashShopInfo info, PackageItemInfo p, bool bIsEventType)
    {
        long nItemCount = 0;
		if (bIsEventType) 
		{
			nItemCount = p.EventAmount;
		}
		else
		{
			nItemCount = p.amount;
		}
		m_lbItemCount.text = CommonDefine.NumberToString(nItemCount);
    }

    /// <summary>
    /// Uses productName and productDesc as given, while SetGroupInfo passes the name through
    /// DesignDataLocalization.
    /// </summary>
    void SetPackInfo(CashShopInfo info)
    {
        m_lbPackageName.text = info.productName;
        m_lbPackagekDecs.text = info.productDesc;

    }
    /// <summary>
    /// Fetches the package items again and keeps one name per type. A later item of the same type
    /// overwrites an earlier one. It then builds colored lines in a fixed order: emblem (taken from
    /// the Interior item), ball, pin, lane.
    /// </summary>
    void SetGroupInfo(CashShopInfo info)
    {
        m_lbPackageName.text = DesignDataLocalization.Instance.Get(info.productName);

        string strBallName = string.Empty;
        string strPinName = string.Empty;
        string strLaneName = string.Empty;
        string strEmblemName = string.Empty;

        PackageItemInfo[] packageItems = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);

        if (packageItems != null && packageItems.Length > 0)
        {
            for (int i = 0; i < packageItems.Length; i++)
            {
                switch (packageItems[i].packageItemType)
                {
                    case CommonDefine.PackageItemType.Ball:
                        BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(packageItems[i].itemId);
                        if (ballInfo != null)
                            strBallName = ballInfo.Name;
                        break;
                    case CommonDefine.PackageItemType.Pin:
                        PinInfo pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(packageItems[i].itemId);
                        if (pinInfo != null)
                            strPinName = pinInfo.Name;
                        break;
                    case CommonDefine.PackageItemType.Lane:
                        LaneInfo laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(packageItems[i].itemId);
                        if (laneInfo != null)
                            strLaneName = laneInfo.Name;
                        break;
                    case CommonDefine.PackageItemType.Interior:
                        InteriorInfo emblemInfo = EquipmentInfoManager.Instance.GetInteriorInfo(packageItems[i].itemId);
                        if (emblemInfo != null)
                            strEmblemName = emblemInfo.GetName;
                        break;
                }
            }
        }

        string strContent = string.Empty;

        // Each line except the lane line ends with a newline. For example, a package with a ball
        // and a lane gives the ball line, a newline, then the lane line. A package with no lane
        // ends with a trailing newline.
        if (!string.IsNullOrEmpty(strEmblemName))
        {
            strContent += Localization.Get("Color_Yellow_Code", strEmblemName);
            strContent += "\n";
        }

        if (!string.IsNullOrEmpty(strBallName))
        {
            strContent += Localization.Get("Color_LightPink_Code", strBallName);
            strContent += "\n";
        }

        if (!string.IsNullOrEmpty(strPinName))
        {
            strContent += Localization.Get("Color_Deepyellow_Code", strPinName);
            strContent += "\n";
        }

        if (!string.IsNullOrEmpty(strLaneName))
        {
            strContent += Localization.Get("Color_LightBlue_Code", strLaneName);
        }

        m_lbPackagekDecs.text = strContent;
    }

    /// <summary>
    /// Sets the name label and the downloaded icon texture for one Ball, Pin, Lane or Interior
    /// item. If the package item or the equipment info is not found, or the type is not one of
    /// these, the label and texture keep their earlier values. The Interior asset is requested with
    /// its asset ID first and "emblem" second, an argument order unlike the other three cases.
    /// </summary>
    void SetEquipItem(CashShopInfo info)
    {
        PackageItemInfo packageItem = ShopInfoManager.Instance.GetPackageItemInfo(info.packageItemID);
        if (packageItem != null)
        {
            switch (packageItem.packageItemType)
            {
                case CommonDefine.PackageItemType.Ball:
                    BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(packageItem.itemId);
                    if (ballInfo != null)
                    {
                        m_labelName.text = ballInfo.Name;
                        m_texIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
                    }
                    break;

                case CommonDefine.PackageItemType.Pin:
                    PinInfo pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(packageItem.itemId);
                    if (pinInfo != null)
                    {
                        m_labelName.text = pinInfo.Name;
                        m_texIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinIconAssetBundleName(pinInfo.assetId));
                    }
                    break;

                case CommonDefine.PackageItemType.Lane:
                    LaneInfo laneInfo = (LaneInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(packageItem.itemId);
                    if (laneInfo != null)
                    {
                        m_labelName.text = laneInfo.Name;
                        m_texIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Lane", AssetBundleDefine.LaneIconAssetBundleName(laneInfo.assetId));
                    }
                    break;

                case CommonDefine.PackageItemType.Interior:
                    InteriorInfo interiorInfo = EquipmentInfoManager.Instance.GetInteriorInfo(packageItem.itemId);
                    if (interiorInfo != null)
                    {
                        m_labelName.text = interiorInfo.GetName;
                        m_texIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>(interiorInfo.AssetID, "emblem");
                    }
                    break;
            }

        }
    }

}
