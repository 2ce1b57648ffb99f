/*
 * Draws one cash-shop product and starts its purchase. Play stores the product, takes the first
 * package item for it, and draws the icon, store price, amount and bonus percentage. If no package
 * item exists, nothing is drawn. While the event flag is set, amounts come from the event amount.
 * Update checks every frame whether the event has ended by server time; if so, it clears the flag
 * and redraws with the regular amount. A click on the buy button or its area purchases the product
 * by id.
 */
using UnityEngine;
using System;

public class PanelShopProductSlot : MonoBehaviourObject
{	
	public UILabel labelPrice;
	public UISprite spriteIcon;

	/// <summary>
	/// One amount layout for a given digit count: either a single-line offer, or a two-line form
	/// with the retail amount and a line over it shown above the offer.
	/// </summary>
	[System.Serializable]
	public class AmountInfo {
		public int digitNumber;
		public GameObject oneLineObj;
		public GameObject twoLineObj;
		public UILabel labelOneLineOfferAmount;
		public UILabel labelTwoLineAmount;
		public UILabel labelTwoLineOfferAmount;
		public Transform line;

	}

	/// <summary>
	/// Sprite name tables for each product type; PlayIcon clamps the package item's iconID into the
	/// chosen table.
	/// </summary>
	static string[] cashIconName = new string[]
	{ 
		"IconCash5", "IconCash4", "IconCash3", "IconCash2", "IconCash1", "IconCashBag"
	};
	
	static string[] chipIconName = new string[]
	{ 
		"IconChips6", "IconChips5", "IconChips4", "IconChips3", "IconChips2", "IconChips"
	};
	
	static string[] ticketIconName = new string[]
	{ 
		"IconTickets1", "IconTickets2", "IconTickets3", "IconTickets4"
	};
	
	static string[] ingameItemIconName = new string[]
	{ 
		"IconSizeUp", "IconGutterShield", "IconSplit"
	};

	static string[] diamondIconName = new string[]
	{ 
		"IconDiamonds1" , "IconDiamonds2" , "IconDiamonds3" ,"IconDiamonds4", "IconDiamonds5" , "IconDiamonds6"
	};

	static string[] StaminaIconName = new string[]
	{ 
		"StaminaICon01" , "StaminaICon02" , "StaminaICon03"
	};

	public AmountInfo[] amountInfos ;

	public GameObject btnBuy;
	public GameObject m_btnArea;

	public GameObject goEventSale;
	public UILabel labelEventSalePercentage;
	public GameObject goSale;
	public UILabel labelSalePercentage;
	
	private bool m_bIsEvent = false;
	private DateTime EndShopEventTime;
	
	private PackageItemInfo m_pPackageItemInfo;
	public CashShopInfo m_cashShopInfo;

	void Awake () {
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
		
		if(m_btnArea != null)
			UIEventListener.Get(m_btnArea).onClick = OnClickFunction;
    }

	void Update()
	{
		UpdateEventTime();
	}

	public void Play(CashShopInfo info , DateTime _EndShopEventTime = default, bool bIsEvent = false)
    {
        m_cashShopInfo = info;
		m_bIsEvent = bIsEvent;
		EndShopEventTime = _EndShopEventTime;

		PackageItemInfo[] packageItemInfos = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);
		
		if (packageItemInfos == null || packageItemInfos.Length == 0)
			return;
		
		m_pPackageItemInfo = packageItemInfos[0];
        PlayIcon(m_cashShopInfo, m_pPackageItemInfo);
        PlayPrice(m_cashShopInfo, m_pPackageItemInfo);
        PlayAmount(m_cashShopInfo, m_pPackageItemInfo);
        PlaySale(m_pPackageItemInfo);
        
	}

	void PlayIcon(CashShopInfo info, PackageItemInfo p) {
		if (spriteIcon == null)
			return;
		
		string [] iconNameGroup = null;
		
		switch(info.productType) {
		case CommonDefine.ProductType.Cash:
			iconNameGroup = cashIconName;
			break;
		case CommonDefine.ProductType.Chip:
			iconNameGroup = chipIconName;
			break;
		case CommonDefine.ProductType.Ticket:
			iconNameGroup = ticketIconName;
			break;
		case CommonDefine.ProductType.InGameItem:
			iconNameGroup = ingameItemIconName;
			break;						
		case CommonDefine.ProductType.Diamond:
			iconNameGroup= diamondIconName;
			break;						
		case CommonDefine.ProductType.Stamina:
			iconNameGroup= StaminaIconName;
			break;
		}
		
		if (iconNameGroup == null)
			return;
		
		// Out-of-range ids clamp to the ends: iconID 9 with the four ticket names picks the last
		// name, and a negative id picks the first.
		int iconIndex = Mathf.Clamp(p.iconID, 0, iconNameGroup.Length - 1);

        spriteIcon.spriteName = iconNameGroup[iconIndex];
	}
	
	void PlayPrice(CashShopInfo info, PackageItemInfo p) {
		
		labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);
	}

	public static int GetSailNum(PackageItemInfo p , float fSale)
	{
		// Rounds the ratio to a whole percent; stamina packages round any remainder up to the next
		// 10. For example, 0.234 gives 23, or 30 for stamina.
		int num = (int)((fSale * 100.0f) + 0.5f) ;
		if(p.packageItemType == CommonDefine.PackageItemType.Stamina && ( num%10 > 0))
		{
			num = (num/10) * 10 + 10;
		}

		return num;
	}

	void PlaySale(PackageItemInfo p) {
		float fSale = 0f;		

		if(null != goEventSale) 
		{
			goEventSale.SetActive(false);
			goSale.SetActive(false);
            
			// The bonus is the share above retail: an amount of 120 against a retail of 100 gives
			// 0.2, shown as +20%. A retail of 0 gives no bonus.
			if(m_bIsEvent) 
				fSale = p.retailAmount == 0 ? 0f : (float)(p.EventAmount - p.retailAmount) / (float)p.retailAmount;
			else
				fSale = p.retailAmount == 0 ? 0f : (float)(p.amount - p.retailAmount) / (float)p.retailAmount;

			if(0 < fSale)
			{
				if(m_bIsEvent) 
				{
					goEventSale.SetActive(true);
					labelEventSalePercentage.text = "+" + Localization.Get("Percent", (GetSailNum(p , fSale)));
				}
				else
				{
					goSale.SetActive(true);
					labelSalePercentage.text = "+" + Localization.Get("Percent", (GetSailNum(p , fSale)));
				}
			}
		}
		else
		{
			// Without the event badge, the sale badge shows for any nonzero ratio, and its label
			// is always written.
			fSale = p.retailAmount == 0 ? 0f : (float)(p.amount - p.retailAmount) / (float)p.retailAmount;
			goSale.SetActive( fSale != 0 );
			labelSalePercentage.text = "+" + Localization.Get("Percent", (GetSailNum(p , fSale)));
		}
	}
    
	void PlayAmount(CashShopInfo info, PackageItemInfo p) {
		int DigitNum = 1;
		int iLimitCount = 1;
		long iAmount = 0;
		
		if(m_bIsEvent)
			iAmount = p.EventAmount;
		else 
			iAmount = p.amount;
		
		while (true) {
			iLimitCount = iLimitCount * 10;

			if (iAmount < iLimitCount)
				break;

			DigitNum++;
			
		}
		
		string strOfferAmount = CommonDefine.NumberToString(iAmount);		
		string strAmount = CommonDefine.NumberToString(p.retailAmount);
		
		// The layout is chosen by the length of the formatted offer string, clamped between the
		// first and last entries' digit numbers, so amountInfos must not be empty and must be
		// ordered from fewest to most digits.
		DigitNum = Mathf.Clamp(strOfferAmount.Length, amountInfos[0].digitNumber, amountInfos[amountInfos.Length - 1].digitNumber);
		
		foreach (AmountInfo ainfo in amountInfos) {
			if (ainfo.digitNumber == DigitNum) {

				// Two lines are used only when a retail amount exists, the offer exceeds it, and
				// the layout has a two-line object: an offer of 1500 over a retail of 1000 shows
				// both amounts.
				bool bIsLineNone = (p.retailAmount == 0 || iAmount <= p.retailAmount || ainfo.twoLineObj == null);

				if (ainfo.oneLineObj != null) {
					ainfo.oneLineObj.SetActive(bIsLineNone);
				}
				
				if (ainfo.twoLineObj != null) {
					ainfo.twoLineObj.SetActive(!bIsLineNone);
				}

				if (ainfo.labelOneLineOfferAmount != null) {
					ainfo.labelOneLineOfferAmount.text = strOfferAmount;
				}
				
				if (ainfo.labelTwoLineAmount != null) {
					ainfo.labelTwoLineAmount.text = strAmount;
					
					if(ainfo.line != null)
					{
						UITexture line = ainfo.line.GetComponent<UITexture>();
						// The line is made 8 wider than the retail label it covers.
						line.width = ainfo.labelTwoLineAmount.width + 8;
					}
				}
				
				if (ainfo.labelTwoLineOfferAmount != null) {
					ainfo.labelTwoLineOfferAmount.text = strOfferAmount;
				}



			} else {
				// Layouts for other digit counts are hidden, so at most one shows.
				if(ainfo.oneLineObj != null) {
					ainfo.oneLineObj.SetActive(false);
				}
				
				if(ainfo.twoLineObj != null) {
					ainfo.twoLineObj.SetActive(false);
				}
			}			
		}
	}

	/// <summary>
	/// Once server time reaches the stored end time, the flag is cleared and price, amount and
	/// bonus are redrawn from the regular amount. This happens only once, because the flag stays
	/// off.
	/// </summary>
	void UpdateEventTime() {
		
		if(m_bIsEvent)
		{
			if((EndShopEventTime - BKNetwork.Instance.ServerTime).TotalSeconds <= 0)
			{
				m_bIsEvent = false;

		        PlayPrice(m_cashShopInfo, m_pPackageItemInfo);
		        PlayAmount(m_cashShopInfo, m_pPackageItemInfo);
		        PlaySale(m_pPackageItemInfo);
			}
		}
	}

	void OnClickFunction(GameObject go)	
	{
		if (go == btnBuy || go == m_btnArea)
        {
        	// Purchases by the shop entry's id, so m_cashShopInfo must already have been set by
        	// Play.
        	ShopManager.Instance.Purchase(m_cashShopInfo.id);
		}
	}
}
