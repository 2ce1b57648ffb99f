/*
 * Shows a special-offer popup for either a ball product or a cash-shop package of cash, tickets or
 * chips, and sends the buy button to the matching purchase flow. SetProductId picks the mode: ids
 * of 1000 and above are looked up as ball products, and lower ids as cash-shop entries whose first
 * package item fills the before and after amounts, the price and the bonus percent. While the
 * popup is in, PurchaseComplete is registered with ShopManager. A successful store purchase closes
 * the popup and records the product, and a ball bought with in-game currency sets m_bIsBuyBall
 * before the server request. OnDisable reads those flags to either report the bought ball to
 * ShopManager or open the purchase-success popup.
 */
using UnityEngine;

public class PanelPopupSpecialOfferNew : UIPopupPanel
{
    public GameObject objCommonChipCash;
    public UILabel labelTitle;
    public UILabel labelDesc;
    public UILabel labelCashBefore;
    public UILabel labelCashAfter;
    public UILabel labelTicketBefore;
    public UILabel labelTicketAfter;
    /// <summary>
    /// One slot per chip tier chosen in PlayChipAmount; the same index 0 to 2 picks the icon in
    /// chipIconName.
    /// </summary>
    public UILabel[] labelChipBefore = new UILabel[3];
    public UILabel[] labelChipAfter = new UILabel[3];
    public UITexture texBallIcon;
    public UILabel labelBallName;
    public UILabel labelBallDesc;
    public GameObject objBall;
	public GameObject objChip;
	public GameObject objCash;
    public GameObject objTicket;
	public AudioClip openAudioClip;
    public UILabel labelSalePercent;
	public UISprite SpriteChipIcon;
    public UILabel labelPrice;
    public UILabel labelBallPrice;
    public GameObject btnBuy;

	#region 상태 값
	/// <summary>
	/// Static, so other code can ask whether this popup is showing; OnEnable sets it and OnDisable
	/// clears it.
	/// </summary>
	public static bool IsPopup { get { return m_bIsPopup; } }
	static bool m_bIsPopup = false;
	
	/// <summary>
	/// Set by PurchaseComplete and read by OnDisable to decide whether to open the purchase-success
	/// popup.
	/// </summary>
	bool m_bIsPurchaseComplete = false;
    bool m_bRestore = false;
    /// <summary>
    /// Set just before the server ball-buy request and cleared again if the ack reports failure;
    /// OnDisable checks it before the store-purchase flag, so a ball purchase takes precedence.
    /// </summary>
    bool m_bIsBuyBall = false;
    /// <summary>
    /// Chooses between the ball branch and the cash-shop branch in OnClickFunction.
    /// </summary>
    bool m_bIsBall = false;
    BallShopProductInfo m_ballShopProductInfo = null;
    int m_lastTotalSec = 0;
    CashShopInfo m_cashShopInfo;
	#endregion
	
	#region 프리팹에서 호출
	void Awake()
	{
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
	}
    #endregion
    
	#region 오버라이드 함수
	protected override void OnIn(bool isFirstCall)
	{
        // OnIn opens the shop session and registers the purchase callback, and OnOut undoes both,
        // removing the callback first.
        ShopManager.Instance.OpenShop();
		// 사운드 출력
		AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);
        ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseComplete);
	}
	protected override void OnOut()
	{
        ShopManager.Instance.DeletePurchaseCompleteDelegate();
        ShopManager.Instance.CloseShop();
	}

    void OnEnable()
    {
        // Resets the per-showing flags, so state left from an earlier showing does not trigger
        // OnDisable's actions again; product data is reset in SetProductId instead.
        m_bIsPurchaseComplete = false;
        m_bRestore = false;
        // 볼 구매 체크
        m_bIsBuyBall = false;
        m_bIsPopup = true;
    }
    void OnDisable()
    {
        m_bIsPopup = false;
        if( m_bIsBuyBall )
        {
            if( m_ballShopProductInfo != null )
                ShopManager.Instance.PurchasedPackageItem(m_ballShopProductInfo.ballId);
        }
        else 
        {
            // Needs both a reported success and a product, because the success popup is opened
            // with m_cashShopInfo.
            if( m_bIsPurchaseComplete && m_cashShopInfo != null )
                PopupUI.Instance.OpenPopupPurchasesSuccessItem(m_cashShopInfo, m_bRestore);
        }
        
        // Runs on every disable, whether or not a ball request was sent.
        BKNetwork.Instance.BuyInGameEquipBallDelegate = null;
    }
	#endregion

    #region 데이터 정보값
    /// <summary>
    /// Sprite names indexed by chip tier: 0 for up to six digits, 1 for seven digits, 2 for more.
    /// </summary>
    static string[] chipIconName = new string[]{"SpecialChip01", "SpecialChip02", "SpecialChip03"};
    public void SetProductId(int id)
    {
        
        // Hides all content groups and clears the previous product, so a reused panel shows only
        // the new offer.
        objBall.SetActive(false);
        objChip.SetActive(false);
        objCash.SetActive(false);
        objTicket.SetActive(false);
        m_bIsBall = false;
        m_ballShopProductInfo = null;
        m_cashShopInfo = null;
        
        // For example, id 1005 is treated as a ball product and goes to SetBallInfo, while id 12
        // is looked up in the cash shop.
        if( id >= 1000 )
        {
            m_bIsBall = true;
            objBall.SetActive(true);
            objCommonChipCash.SetActive(false);
            SetBallInfo(id);
            labelTitle.text = Localization.Get("PanelPopupSpecialOfferNew_BallTitle");
            labelDesc.text = Localization.Get("PanelPopupSpecialOfferNew_BallDesc");
        }
        else 
        {
            // If the entry or its package items are missing, the groups stay hidden and
            // m_cashShopInfo may remain set or null; the buy click then only uses m_cashShopInfo.
            m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(id);
            if ( m_cashShopInfo != null )
            {
                PackageItemInfo[] retData = ShopInfoManager.Instance.GetPackageItemInfos(m_cashShopInfo.packageItemID);
                if( retData != null && retData.Length > 0 )
                {
                    objCommonChipCash.SetActive(true);
                    // Only the first package item drives the displayed amounts, price and bonus.
                    PackageItemInfo p_shopitem = retData[0];
                    if( p_shopitem != null )
                    {
                        // Any product type other than Cash or Ticket falls through to the chip
                        // display.
                        if (m_cashShopInfo.productType == CommonDefine.ProductType.Cash) // 캐쉬일 경우는 별도 처리
                        {
                            objCash.SetActive(true);
                            labelTitle.text = Localization.Get("PanelPopupSpecialOfferNew_CashTitle");
                            labelDesc.text = Localization.Get("PanelPopupSpecialOfferNew_CashDesc");
                            PlayCashAmount(m_cashShopInfo, p_shopitem);
                        }
                        else if (m_cashShopInfo.productType == CommonDefine.ProductType.Ticket)
                        {
                            objTicket.SetActive(true);
                            labelTitle.text = Localization.Get("PanelPopupSpecialOfferNew_CashTitle");
                            labelDesc.text = Localization.Get("PanelPopupSpecialOfferNew_CashDesc");
                            PlayTicketAmount(m_cashShopInfo, p_shopitem);
                        }
                        else 
                        {
                            objChip.SetActive(true);
                            labelTitle.text = Localization.Get("PanelPopupSpecialOfferNew_ChipTitle");
                            labelDesc.text = Localization.Get("PanelPopupSpecialOfferNew_ChipDesc");
                            PlayChipAmount(m_cashShopInfo, p_shopitem);
                        }
                        // Price and bonus percent are filled for all three package kinds; the ball
                        // price is set in SetBallInfo instead.
                        PlayPrice(m_cashShopInfo, p_shopitem);
                        PlaySale(p_shopitem);
                    }
                }
            }
        }
    }

    void PlayPrice(CashShopInfo info, PackageItemInfo p)
    {
		// 상점에서 직접 가격을 받아 온다.
        labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);
    }
	
    void PlayCashAmount(CashShopInfo info, PackageItemInfo p)
    {
		// retailAmount is shown as the regular amount and amount as the offered amount.
		labelCashBefore.text = Localization.Get("Number", p.retailAmount);
		labelCashAfter.text = Localization.Get("Number", p.amount);
    }

    void PlayTicketAmount(CashShopInfo info, PackageItemInfo p)
    {
        labelTicketBefore.text = Localization.Get("Number", p.retailAmount);
        labelTicketAfter.text = Localization.Get("Number", p.amount);
    }
	
	void PlayChipAmount(CashShopInfo info, PackageItemInfo p)
	{
		// chipnum ends as the decimal digit count of amount: numi grows by ten each pass until it
		// exceeds amount. For 2,500,000 the loop stops at numi 10,000,000 with chipnum 7, which
		// selects tier 1.
		int chipnum = 1, numi = 1;
		long amount = p.amount;
		while(true)
		{
			numi *= 10;
			if(amount < numi)
				break;
			chipnum++;
		}

		// Hides all three tier groups (the labels' parents) so that only the chosen one is shown.
		for (int i=0;i<3; i++)
		{
			labelChipBefore[i].transform.parent.gameObject.SetActive(false);
		}
		// Amounts below 1,000,000 (up to six digits) use tier 0, seven digits use tier 1, and
		// anything longer uses tier 2.
		if (chipnum <= 6) // 100만
		{
			labelChipBefore[0].transform.parent.gameObject.SetActive(true);
			labelChipBefore[0].text = Localization.Get("Number", p.retailAmount);
			labelChipAfter[0].text = Localization.Get("Number", p.amount);
			SpriteChipIcon.spriteName = chipIconName[0];
		}
		else if(chipnum <= 7) // 1000만
		{
			labelChipBefore[1].transform.parent.gameObject.SetActive(true);
			labelChipBefore[1].text = Localization.Get("Number", p.retailAmount);
			labelChipAfter[1].text = Localization.Get("Number", p.amount);
			SpriteChipIcon.spriteName = chipIconName[1];
		}
		else // 1억 2억 5억
		{
			labelChipBefore[2].transform.parent.gameObject.SetActive(true);
			labelChipBefore[2].text = Localization.Get("Number", p.retailAmount);
			labelChipAfter[2].text = Localization.Get("Number", p.amount);
			SpriteChipIcon.spriteName = chipIconName[2];
		}
		// Resizes the sprite to the native size of the chosen icon, since the three icons can
		// differ in size.
		SpriteChipIcon.MakePixelPerfect();
	}
	
	void PlaySale(PackageItemInfo p)
	{
        float amount = 0;
        // Bonus ratio over the regular amount: retail 1000 and amount 1300 give 0.3, which
        // GetSailNum turns into the percent shown after a plus sign.
        amount = (float)(p.amount - p.retailAmount)/(float)p.retailAmount;
        labelSalePercent.text = "+" + Localization.Get("Percent", PanelShopProductSlot.GetSailNum(p, amount));
	}
	
	public void SetBallInfo(int id)
    {
        // If either lookup fails, the ball icon and labels keep whatever they showed before.
        m_ballShopProductInfo = ShopInfoManager.Instance.GetBallProductInfo( id );
        if( m_ballShopProductInfo != null )
        {
            BallInfo ball_iteminfo = EquipmentInfoManager.Instance.GetBallInfo(m_ballShopProductInfo.ballId);
            if( ball_iteminfo != null )
            {
                // The icon comes from the downloaded ball asset bundle named after the ball's
                // asset id.
                texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ball_iteminfo.assetId));
				labelBallPrice.text = Localization.Get("Number", m_ballShopProductInfo.buyCostValue);
                labelBallName.text = ball_iteminfo.Name;
                labelBallDesc.text = ball_iteminfo.Description;
            }
        }
    }

    bool IsBuyPossible()
    {
        long needCost = 0;
        CommonDefine.CostType needCostType = CommonDefine.CostType.Cash;

        // A ball whose buy level is above the player's level is locked, and its unlock cost
        // applies instead of the buy cost; OnClickFunction and OpenShop use the same test.
        bool bIsLock = m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;
        if( bIsLock )
        {
            needCostType = m_ballShopProductInfo.unlockCostType;
            needCost = m_ballShopProductInfo.unlockCostValue;
        }
        else 
        {
            needCostType = m_ballShopProductInfo.buyCostType;
            needCost = m_ballShopProductInfo.buyCostValue;
        }

        // CashPurchase is always allowed because it goes through the store; any cost type not
        // listed returns false.
        switch( needCostType )
        {
            case  global::CommonDefine.CostType.Cash :
                if( AccountManager.Instance.Cash >= needCost ) return true;
                break;
            case  global::CommonDefine.CostType.Chip :
                if( AccountManager.Instance.Chip >= needCost ) return true;
                break;
            case  global::CommonDefine.CostType.Diamond :
                if( AccountManager.Instance.Diamond >= needCost ) return true;
                break;
            case  global::CommonDefine.CostType.CashPurchase :
                return true;
        }
        
        return false;
    }

    void BuyEquipBall(bool isUnlock)
    {
        // isUnlock selects the unlock cost pair instead of the buy cost pair, matching the lock
        // test in IsBuyPossible.
        CommonDefine.CostType needCostType = CommonDefine.CostType.Chip;
        int needCost = 0;

        if( isUnlock )
        {
            needCost = m_ballShopProductInfo.unlockCostValue;
            needCostType = m_ballShopProductInfo.unlockCostType;
        }
        else 
        {
            needCost = m_ballShopProductInfo.buyCostValue;
            needCostType = m_ballShopProductInfo.buyCostType;
        }

        // Real-money balls are bought through the store with their linked cash-shop id, so the
        // result arrives through PurchaseComplete, not through the ball ack.
        if (needCostType == CommonDefine.CostType.CashPurchase)
        {
            ShopManager.Instance.Purchase(m_ballShopProductInfo.CashShopID);
        }
        else 
        {
            // Shows the purchasing popup, then sets m_bIsBuyBall before sending the request, so
            // the flag is already set when a successful ack closes this popup and OnDisable runs.
            ShopManager.Instance.SetCurPopupLevel();
            ShopUI.Instance.OpenPurchasingPopup(false);
            // BuyItem 서버로 요청
            m_bIsBuyBall = true;
            BKNetwork.Instance.BuyInGameEquipBallReq(m_ballShopProductInfo.ballId, needCostType, new BKNetwork.BuyInGameEquipBallAckDelegate(OnBuyInGameEquipBallAck));
        }
    }
	
	/// <summary>
	/// Opens the shop page for the currency the ball needs when the player cannot afford it;
	/// CashPurchase and other cost types open nothing.
	/// </summary>
	void OpenShop()
    {
        CommonDefine.CostType needCostType = CommonDefine.CostType.Cash;
        bool bIsLock = m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;
        if( bIsLock )
            needCostType = m_ballShopProductInfo.unlockCostType;
        else 
            needCostType = m_ballShopProductInfo.buyCostType;

        switch( needCostType )
        {
            case  global::CommonDefine.CostType.Cash :
                ShopUI.Instance.OpenCashShop();
                break;
            case  global::CommonDefine.CostType.Chip :
                ShopUI.Instance.OpenChipShop();
                break;
            case  global::CommonDefine.CostType.Diamond :
                ShopUI.Instance.OpenDiamondShop();
                break;
        }
    }
    #endregion
    
	#region 이벤트
	void OnClickFunction (GameObject go)
	{
		if( go == btnBuy )
		{
            if( m_bIsBall )
            {
                if( m_ballShopProductInfo != null )
                {
                    // An affordable ball is bought right away, passing whether it is locked;
                    // otherwise the player is sent to the shop.
                    if( IsBuyPossible() )
                        BuyEquipBall(m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);
                    else 
                        OpenShop();
                }
            }
            else 
            {
                if( m_cashShopInfo != null )
                {
                    ShopManager.Instance.Purchase(m_cashShopInfo.id);
                }
            }
		}
	}
    
   /// <summary>
   /// Called by ShopManager once a store purchase ends; a failure leaves the popup open. The
   /// delivered product replaces the one set by SetProductId, so the success popup shows what the
   /// store reported.
   /// </summary>
   void PurchaseComplete(bool isSuccess, CashShopInfo product, bool bRestore = false)
    {
        if( isSuccess )
        {
            Out();
            m_cashShopInfo = product;
            m_bIsPurchaseComplete = true;
            m_bRestore = bRestore;
        }
    }
    #endregion

    #region 네트워크
    private void OnBuyInGameEquipBallAck( bool bResult, int ErrorCode, int i32BallID )
    {
        if( bResult ) 
        {
            // Closing here lets OnDisable report the ball, because m_bIsBuyBall is still true.
            OutNow();
        }
        else
        {
            // Clearing the flag means a later close will not report a ball purchase.
            m_bIsBuyBall = false;
        }
    }
    #endregion

	
}
