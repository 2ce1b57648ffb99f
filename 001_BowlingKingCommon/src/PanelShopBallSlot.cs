/*
 * Displays one ball product in a shop list and reacts to its buy, select and spin buttons. Play
 * stores the BallShopProductInfo, loads the ball icon and an optional effect prefab from the
 * "Ball" asset bundle, fills the name, description and lock labels, then calls UpdateState.
 * UpdateState reads ownership, the equipped ball, the player level and the sale data from the
 * manager singletons, then toggles buttons, cost icons, price labels and sale animations. OnEnable
 * repeats the asset load if the bundle was missing when Play ran, then refreshes the state.
 * Update, ViewID and the click handlers all read m_ballShopProductInfo, so Play must run first for
 * them to work.
 */
using UnityEngine;

//슬롯머신 2 상점에서 볼을 표시할 때 쓰는 슬롯.
public class PanelShopBallSlot : MonoBehaviour 
{
    public UIPanel draggablePanel;

    public UITexture texBallIcon;
	public GameObject ballParticleRoot;

    public UILabel labelName;
    public UILabel labelLockName;
    public UILabel labelDescription;

    public UISprite spriteCash;
    public UISprite spriteChip;
    public UISprite spriteCashSale;
    public UISprite spriteChipSale;
    public GameObject spriteStrike;

    public UILabel labelPrice;
    public UILabel labelPriceBig;
    public UILabel labelPriceSale;
	public UILabel labelPriceUSD;
	public UILabel labelPriceSaleUSD;

    public GameObject lockNameObjects;
    public GameObject[] lockObjects;
    public GameObject[] unLockObjects;
    public GameObject[] buyObjects;

    public UILabel labelLockLevel;

    public GameObject btnBuy;
    public GameObject goBuy;
    public GameObject goBuyPrice;
    public GameObject btnSelect;
    public GameObject inUse;
    public GameObject btnSpin;
    public GameObject spinObject;

	public GameObject buyButtonSaleObject;
	public UILabel labelBuyButtonSalePercentage;
	public UILabel labelUnlockBuyButtonSalePercentage;	// 언락하면서 구매할 때 세일된 가격
	public Animation animBuyButton;
	public Animation animUnlockBuyButton;					// 언락하면서 구매할 때 세일된 가격
	
	public GameObject UnlockBuyButtonSaleObject;						// 언락하면서 구매할 때 세일된 가격

	public UISprite m_spriteBadge;

    /// <summary>
    /// Prices at or above ten million go to labelPriceBig instead of labelPrice. For example, a
    /// cost of 12,000,000 uses the big label and 9,999,999 uses the normal one.
    /// </summary>
    public const int bigNumber = 10000000;
	public UILabel labelTestInfo;

	private int m_temp;
	/// <summary>
	/// This field is static, so every slot shares it. When it is above zero, UpdateTestInfo looks
	/// up ball 1000 + m_setBallID instead of the product's own ball.
	/// </summary>
	private static int m_setBallID = 0;
    private BallShopProductInfo m_ballShopProductInfo;
    /// <summary>
    /// Returns the view id of the product passed to Play. Before Play runs, m_ballShopProductInfo
    /// is null and this getter throws a NullReferenceException.
    /// </summary>
    public int ViewID
    {
        get
        {
            return m_ballShopProductInfo.viewId;
        }
    }

	GUIStyle guiStyle = new GUIStyle(); //create a new variable
	string m_strTemp = string.Empty;
	int font_size = 30;

	private float min_height;
	private float min_width;

    void Awake()
    {
        // All three buttons share one handler, which tells them apart by comparing the clicked
        // GameObject.
        UIEventListener.Get(btnBuy).onClick = OnClickFunction;
        UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(btnSpin).onClick = OnClickFunction;

        // These are fractions of the screen size taken once at Awake. On a 1920x1080 screen,
        // min_height is 75.6 and min_width is 192.
        min_height = Screen.height * 0.07f;
        min_width = Screen.width * 0.1f;
    }

	bool m_bIsUpdateDownload = false;
	bool m_isParticleEffect = false;


	void Update()
	{
		// This check is active only while an effect instance exists. m_TransformBallParticleRoot
		// is always assigned before the flag becomes true. Each frame, the whole particle root is
		// hidden whenever its position falls outside the panel's visible area, for example when
		// the slot scrolls out of view.
		if(m_isParticleEffect)
		{
            ballParticleRoot.SetActive(draggablePanel.IsVisible(m_TransformBallParticleRoot.position));
		}
	}

    void OnEnable()
    {   
        // The asset retry runs before UpdateState. Both return without doing anything if Play has
        // not yet supplied product info.
        UpdateDownloadBall();
        UpdateState();
    }

    void UpdateDownloadBall()
    {
		// Runs at most once per product after Play has set the product info. Play sets the flag
		// when the "Ball" bundle is already present, so this only loads the icon and effect when
		// the bundle arrives later. Each successful pass replaces the effect instance under the
		// particle root.
		if(m_bIsUpdateDownload == false && m_ballShopProductInfo != null)
		{
			if(DownloadAssetManager.Instance.IsAsset("Ball"))
			{
				BallInfo tempBallInfo = EquipmentInfoManager.Instance.GetBallInfo(m_ballShopProductInfo.ballId);

				texBallIcon.mainTexture  = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(tempBallInfo.assetId));
				
				GameObject effect = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(tempBallInfo.assetId));
                
                m_TransformBallParticleRoot = ballParticleRoot.transform;

                // The old effect is destroyed before a new one is created, so the root never holds
                // more than one effect from this slot.
                if (m_effectInstance != null)
                    Destroy(m_effectInstance);

                if (effect != null)
				{
                    m_isParticleEffect = true;
                    GameObject tempEffectGameObject = GameObject.Instantiate(effect) as GameObject;
                    m_effectInstance = tempEffectGameObject;
                    Utility.SetParentSaveChildLocalTranform(m_TransformBallParticleRoot, tempEffectGameObject.transform);
					tempEffectGameObject.SetActive(true);
				}
				else
				{
                    m_isParticleEffect = false;
                    ballParticleRoot.SetActive(false);
				}

				// The flag is set only inside the IsAsset branch, so the load is retried on every
				// OnEnable until the bundle exists.
				m_bIsUpdateDownload = true;
			}
		}
	}

	string BallName(int ballId)
	{
		return string.Format("Ball_{0}", m_setBallID);
	}

    Transform m_TransformBallParticleRoot;
    GameObject m_effectInstance;
    public void Play(BallShopProductInfo info)
    {
        m_ballShopProductInfo = info;

        // 볼 정보를 가져옴.

         BallInfo tempBallInfo = EquipmentInfoManager.Instance.GetBallInfo(m_ballShopProductInfo.ballId);

		string assetId = tempBallInfo.assetId;

        //볼 아이콘 표시
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Ball");

        texBallIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(assetId));

        GameObject effect = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(assetId));
        
        m_TransformBallParticleRoot = ballParticleRoot.transform;
        
        // A slot reused for another product first drops the previous product's effect instance.
        if (m_effectInstance != null)
            Destroy(m_effectInstance);

		// When there is no effect prefab, the root is hidden and the per-frame visibility check in
		// Update is switched off, so the root stays hidden.
		if(effect != null)
		{
            m_isParticleEffect = true;
            GameObject tempEffectGameObject = GameObject.Instantiate(effect) as GameObject;
            m_effectInstance = tempEffectGameObject;
            Utility.SetParentSaveChildLocalTranform(m_TransformBallParticleRoot, tempEffectGameObject.transform);
			tempEffectGameObject.SetActive(true);
        }
		else
		{
            m_isParticleEffect = false;
            ballParticleRoot.SetActive(false);
        }

        labelName.text = tempBallInfo.Name;
        labelLockName.text = tempBallInfo.Name;
        // The required buy level is passed as the format argument of the localized lock text.
        labelLockLevel.text = Localization.Get("ShopBallSlot_LockLevel", info.buyLevel);

        labelDescription.text = tempBallInfo.Description;

        // The labels are set first, and the buttons and prices are refreshed last, from the
        // product just stored.
        UpdateState();
    }
    
    //구매비용에 따른 아이콘 변경
    void SetIcon(CommonDefine.CostType costType, UISprite target)
    {
        // Maps a cost type to a sprite name. Cash and CashPurchase use CashBig, Diamond uses
        // IconDiamonds1, and the other listed types use SmallChip. An unlisted type leaves the
        // name empty, and a null target is skipped.
        string iconName = string.Empty;

        switch (costType)
        {
            case CommonDefine.CostType.Cash:
                iconName = "CashBig";
                break;

            case CommonDefine.CostType.Chip:
                iconName = "SmallChip";
                break;

            case CommonDefine.CostType.Ticket:
                iconName = "SmallChip";
                break;

            case CommonDefine.CostType.ConsumeItem:
                iconName = "SmallChip";
                break;

            case CommonDefine.CostType.Ball:
                iconName = "SmallChip";
                break;

            case CommonDefine.CostType.Diamond:
                iconName = "IconDiamonds1";
                break;

            case CommonDefine.CostType.Stamina:
                iconName = "SmallChip";
                break;
            case CommonDefine.CostType.CashPurchase:
                iconName = "CashBig";
                break;
        }

        if (target != null)
        {
            target.spriteName = iconName;
            target.MakePixelPerfect();
        }
    }

	void UpdateTestInfo()
	{
		// Runs only when a test label is wired up. It then shows that label's parent and writes
		// the icon and effect bundle names of the ball into it.
		if(labelTestInfo != null)
		{
			BallInfo tempBallInfo = EquipmentInfoManager.Instance.GetBallInfo(m_ballShopProductInfo.ballId);

			var tempAssetBundle = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(tempBallInfo.assetId));
			
			if(m_setBallID > 0)
			{
				tempBallInfo = EquipmentInfoManager.Instance.GetBallInfo(1000 + m_setBallID);
				tempAssetBundle = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallIconEffectAssetBundleName(BallName(m_setBallID)));
			}

			labelTestInfo.transform.parent.gameObject.SetActive(true);

			labelTestInfo.text = string.Format("Ico {5} Eff {6}", m_ballShopProductInfo.buyCostType.ToString(), m_ballShopProductInfo.buyCostValue.ToString(), m_ballShopProductInfo.buySaleCostType.ToString(), m_ballShopProductInfo.buySaleValue.ToString() 
			                                   ,m_ballShopProductInfo.ballId.ToString(), tempBallInfo != null ? AssetBundleDefine.BallIconAssetBundleName(tempBallInfo.assetId): "null" 
			                                   ,tempAssetBundle != null && tempBallInfo != null ? AssetBundleDefine.BallIconEffectAssetBundleName(tempBallInfo.assetId) : "null"
			                                   ,m_ballShopProductInfo.viewId);
		}
	}

	//판매상태에 따른 변경.
	public void UpdateState()
	{
		if(m_ballShopProductInfo == null)
			return;

        // A displayTypeB of 2 marks a ball obtained through the spin minigame. Such slots show the
        // spin controls, and never the buy button, buy objects or sale button.
        bool isMinigame = m_ballShopProductInfo.displayTypeB == 2; //스핀하기로 구매해야 하는 볼

        bool isMyBall = EquipmentManager.Instance.IsMyBall(m_ballShopProductInfo.ballId); //내가 가진 볼

        bool isCurBall = (EquipmentManager.Instance.CurrentBallId == m_ballShopProductInfo.ballId);
        
        // The level lock applies only to balls the player does not own. For example, with buyLevel
        // 15, player level 12 and the ball not owned, the slot is locked, but owning the ball
        // clears the lock at any level. IsBuyPossible and OpenShop compute the lock without the
        // ownership term.
        bool lockLevelYN = (!isMyBall) && (m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);

        // A sale is shown only for an unowned ball with a nonzero salePercentage. Once the ball is
        // owned, every sale element is hidden.
        bool isSale = !isMyBall && m_ballShopProductInfo.salePercentage != 0;

        int buyCost = m_ballShopProductInfo.buyCostValue;
        int buySaleCost = m_ballShopProductInfo.buySaleValue;
        
		if (m_spriteBadge != null)
		{
			if (m_ballShopProductInfo.Badge != CommonDefine.BadgeType.None)
			{
				m_spriteBadge.gameObject.SetActive(true);
				m_spriteBadge.spriteName = CommonDefine.GetBadgeName(m_ballShopProductInfo.Badge);
			}
			else
			{
				m_spriteBadge.gameObject.SetActive(false);
			}
		}

        btnSpin.SetActive(isMinigame && !isMyBall); //구매
        // The buy button is hidden while the slot is level-locked. lockObjects and lockNameObjects
        // are shown in its place.
        btnBuy.SetActive(!isMinigame && !isMyBall && !lockLevelYN); //구매
        if (goBuyPrice != null) goBuyPrice.SetActive(isSale); //구매 - 세일가격
        if (goBuy != null) goBuy.SetActive(!isSale); //구매 - 원가격
        if (spriteStrike != null) spriteStrike.SetActive(isSale); //정상가격 Strike-through 표시.
		
		buyButtonSaleObject.SetActive(!isMinigame && isSale);
        btnSelect.SetActive(isMyBall && !isCurBall); //선택
        inUse.SetActive(isMyBall && isCurBall); //사용중

        spinObject.SetActive(isMinigame && !isMyBall); //스핀

        lockNameObjects.SetActive(lockLevelYN); //잠김으로 보임.
        foreach(var i in lockObjects)i.SetActive(lockLevelYN);
        foreach(var i in unLockObjects)i.SetActive(!lockLevelYN);
        foreach(var i in buyObjects)i.SetActive(!isMinigame && !isMyBall);


        // The original-price icons appear only during a sale, next to the struck-through price.
        // The *Sale sprites carry the current price in both states: whether cash or chip is shown
        // depends on buySaleCostType, while the else branch below places the buyCostType icon on
        // them when there is no sale.
        if (spriteCash != null) spriteCash.gameObject.SetActive(isSale && !isMinigame && m_ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash);
        if (spriteChip != null) spriteChip.gameObject.SetActive(isSale && !isMinigame && m_ballShopProductInfo.buyCostType != CommonDefine.CostType.Cash);
        if (spriteCashSale != null) spriteCashSale.gameObject.SetActive(!isMinigame && m_ballShopProductInfo.buySaleCostType == CommonDefine.CostType.Cash);
        if (spriteChipSale != null) spriteChipSale.gameObject.SetActive(!isMinigame && m_ballShopProductInfo.buySaleCostType != CommonDefine.CostType.Cash);

        if (isSale)
        {
            CommonDefine.SetCostIcon(m_ballShopProductInfo.buyCostType, spriteCash);
            CommonDefine.SetCostIcon(m_ballShopProductInfo.buyCostType, spriteChip);
            CommonDefine.SetCostIcon(m_ballShopProductInfo.buySaleCostType, spriteCashSale);
            CommonDefine.SetCostIcon(m_ballShopProductInfo.buySaleCostType, spriteChipSale);
        }
        else
        {
            CommonDefine.SetCostIcon(m_ballShopProductInfo.buyCostType, spriteCashSale);
            CommonDefine.SetCostIcon(m_ballShopProductInfo.buyCostType, spriteChipSale);
        }

		// The price shown in the main labels is the sale value during a sale. The choice between
		// the big and normal label still tests buyCost, not price. For example, with buyCost
		// 12,000,000 and a sale value of 9,000,000, the 9,000,000 goes to labelPriceBig.
		int price = isSale ? buySaleCost : buyCost;
		string strPrice = string.Empty;
		string strPriceBig = string.Empty;

		// Both USD labels are switched off first and re-enabled only on the CashPurchase paths.
		// This stops a slot that is reused for a different product from keeping an old store price
		// visible.
		labelPriceSaleUSD.enabled = false;
		labelPriceUSD.enabled = false;

		if(isSale)
		{
			// For a real-money sale, the store price string replaces the number. strPrice and
			// strPriceBig stay empty, so both numeric labels are cleared.
			if(m_ballShopProductInfo.buySaleCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_ballShopProductInfo.CashShopID);
			}
			else if(buyCost >= bigNumber)
			{
				strPriceBig = Localization.Get("Number", price);
			}
			else
			{
				strPrice = Localization.Get("Number", price);
			}
		}
		else
		{
			if(m_ballShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceUSD.enabled = true;
				
				labelPriceUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_ballShopProductInfo.CashShopID);
			}
			else if(buyCost >= bigNumber)
			{
				strPriceBig = Localization.Get("Number", price);
			}
			else
			{
				strPrice = Localization.Get("Number", price);
			}
		}

        labelPrice.text = strPrice;
        labelPriceBig.text = strPriceBig;

        strPrice = string.Empty;

		// This second pass fills the struck-through original price. During a sale, labelPriceSale
		// gets buyCost, or labelPriceSaleUSD gets the store price when the normal cost type is
		// CashPurchase. Without a sale, strPrice stays empty and the label is cleared.
		if(isSale)
		{
			if(m_ballShopProductInfo.buyCostType == CommonDefine.CostType.CashPurchase)
			{
				labelPriceSaleUSD.enabled = true;

				labelPriceSaleUSD.text = ShopInfoManager.Instance.GetStoreCostForCashID(m_ballShopProductInfo.CashShopID);
			}
			else
			{
				labelPriceSaleUSD.enabled = false;

				strPrice = Localization.Get("Number", buyCost);
			}
		}

        if (labelPriceSale != null) labelPriceSale.text = strPrice;

		if(isSale)
		{
			// Both percentage labels get the same value, even though only one sale object animates
			// below.
			labelBuyButtonSalePercentage.text = Localization.Get("Percent", m_ballShopProductInfo.salePercentage);
			labelUnlockBuyButtonSalePercentage.text = Localization.Get("Percent", m_ballShopProductInfo.salePercentage);
			
			// 락이 되어 있을 때
			if(lockLevelYN)
			{
				if(UnlockBuyButtonSaleObject != null) UnlockBuyButtonSaleObject.SetActive(true);
				if(animUnlockBuyButton != null)       animUnlockBuyButton.Play("SaleFlipping");
			}
			// 락이 풀려 있을 때
			else
			{
				if(UnlockBuyButtonSaleObject != null) UnlockBuyButtonSaleObject.SetActive(false);
				if(animUnlockBuyButton != null)       animUnlockBuyButton.Stop();

				if(animBuyButton != null) animBuyButton.Play("SaleFlipping");
			}
		}
		else
		{
			if(animBuyButton != null)        animBuyButton.Stop();
			if(animUnlockBuyButton != null)  animUnlockBuyButton.Stop();
			if(UnlockBuyButtonSaleObject != null) UnlockBuyButtonSaleObject.SetActive(false);
		}
    }

    // 구매할 가능성이 있는지
    bool IsBuyPossible()
    {
        // Compares the player's balance in the relevant currency with the unlock cost when
        // level-locked, or with the buy cost otherwise. For example, a Chip cost of 500 with 480
        // chips returns false.
        long needCashValue = 0;
        CommonDefine.CostType buyValueType = CommonDefine.CostType.Cash;
        bool lockLevelYN = m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;

        // 잠김
        if(lockLevelYN)
        {
            buyValueType  = m_ballShopProductInfo.unlockCostType;
            needCashValue = m_ballShopProductInfo.unlockCostValue;
        }
        // 잠기지 않음
        else
        {
            buyValueType  = m_ballShopProductInfo.buyCostType;
            needCashValue = m_ballShopProductInfo.buyCostValue;
        }

        switch(buyValueType)
        {
            case CommonDefine.CostType.Cash:   
                if(AccountManager.Instance.Cash >= needCashValue)
                    return true;
                break;
            case CommonDefine.CostType.Chip:   
                if(AccountManager.Instance.Chip >= needCashValue)
                    return true;
                break;
            case CommonDefine.CostType.Diamond:   
                if(AccountManager.Instance.Diamond >= needCashValue)
                    return true;
                break;
            case CommonDefine.CostType.Ticket:   
                if(AccountManager.Instance.Ticket >= needCashValue)
                    return true;
                break;
            case CommonDefine.CostType.Stamina:   
                if(AccountManager.Instance.Stamina >= needCashValue)
                    return true;
                break;
            // A real-money purchase is paid through the store, so no balance is checked.
            // ConsumeItem, Ball and any other unlisted type fall through to false.
            case CommonDefine.CostType.CashPurchase:
			{
				return true;
			}
        }
        return false;
    }

    void OpenShop()
    {
        // Chooses the currency the same way IsBuyPossible does and opens that currency's shop so
        // the player can top up. CashPurchase and unlisted types open nothing.
        CommonDefine.CostType buyValueType = CommonDefine.CostType.Cash;
        bool lockLevelYN = m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level;

        // 잠김
        if (lockLevelYN)
        {
			buyValueType  = m_ballShopProductInfo.unlockCostType;
        }
        // 잠기지 않음
        else
        {
            buyValueType = m_ballShopProductInfo.buyCostType;
        }

        switch (buyValueType)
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

    void BuyEquipBall(bool isUnlock)
    {
        CommonDefine.CostType buyValueType = CommonDefine.CostType.Chip;
		int tempBuyPrice = 0;

		if(isUnlock)
		{
			tempBuyPrice = m_ballShopProductInfo.unlockCostValue;
			buyValueType = m_ballShopProductInfo.unlockCostType;
		}
		else
		{
			tempBuyPrice = m_ballShopProductInfo.buyCostValue;
			buyValueType = m_ballShopProductInfo.buyCostType;
		}

		// A real-money product goes to the store purchase by CashShopID. Any other type shows the
		// purchasing popup and sends a server request that carries only the ball id and cost type.
		if(buyValueType == CommonDefine.CostType.CashPurchase)
		{
			ShopManager.Instance.Purchase(m_ballShopProductInfo.CashShopID);
		}
		else
		{
			ShopUI.Instance.OpenPurchasingPopup(false);

			BKNetwork.Instance.BuyInGameEquipBallReq(m_ballShopProductInfo.ballId, buyValueType, null);
		}
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnBuy)
        {
            if (IsBuyPossible())
            {
                // Passes the current lock state as isUnlock, so a locked purchase uses the unlock
                // cost type, matching the check IsBuyPossible just made.
                BuyEquipBall(m_ballShopProductInfo.buyLevel > AccountManager.Instance.Level);
            }
            else
            {
                OpenShop();
            }
        }
        else if (go == btnSelect)
        {//선택 버튼을 누르면 소지하지 않은 경우 - 미구매 상태, 구매
            // Sends the equip request for this account's PID. This method does not call
            // UpdateState, so the select and in-use buttons are not changed here.
            BKNetwork.Instance.ChangeInGameEquipBallReq(AccountManager.Instance.PID, m_ballShopProductInfo.ballId);   
        }
		else if (go == btnSpin) // 스핀 버튼.
		{
			// 18세 이상 인증 체크
			if (PhaseManager.Instance._CheckAge.CheckAdultUser(OkCheckAge))
			{            	
	            // When the age check passes immediately, the shop closes and the phase switches
	            // here. OkCheckAge is passed as the callback and performs the same two steps.
	            ShopUI.Instance.CloseAll();
				PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
			}
		}
    }
    
    void OkCheckAge()
    { // 18세 이상 인증 뒤 룰렛 게임으로 이동
        // The shop UI is closed before the phase change to the roulette minigame, in the same
        // order as the immediate path in OnClickFunction.
        ShopUI.Instance.CloseAll();
		PhaseManager.Instance.ChangePhase(CommonDefine.Phase.MinigameRullet);
    }
}
