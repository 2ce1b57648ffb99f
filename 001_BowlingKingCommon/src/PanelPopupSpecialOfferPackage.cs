/*
 * Shows a cash-shop package offer with its name, description, discount, icon, store price and, for
 * time-limited sales, a countdown, and buys the package through ShopManager. SetProductId loads
 * the CashShopInfo and fills the view. OnUpdate then refreshes the countdown each frame, rewriting
 * the text only when the whole-second value changes, and closes the popup once time runs out.
 * Purchase results come through PurchaseComplete, which is registered in OnIn and removed in
 * OnOut; a success closes the popup, and OnDisable then opens the purchase-success popup.
 */
using UnityEngine;

public class PanelPopupSpecialOfferPackage : UIPopupPanel
{
    public AudioClip openAudioClip;
	public UILabel labelName;
    public UILabel labelSalePercent;
    public GameObject objSale;
    public GameObject objNoSale;
	public GameObject leftTimeObject;
	public UILabel labelLeftTime;
	public UILabel labelItemList;
    public UITexture texShopIcon;
	public UILabel labelPrice;
    public GameObject btnBuy;

	#region 상태 값
	public static bool IsPopup { get { return m_bIsPopup; } }
	static bool m_bIsPopup = false;
	
	bool m_bIsPurchaseComplete = false;
    bool m_bRestore = false;
    /// <summary>
    /// Last whole-second remaining time shown, so UpdateLimitTime can skip frames where the value
    /// has not changed.
    /// </summary>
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
        m_bIsPurchaseComplete = false;
        m_bRestore = false;
        m_bIsPopup = true;
    }
    void OnDisable()
    {
        m_bIsPopup = false;
        if( m_bIsPurchaseComplete )
            PopupUI.Instance.OpenPopupPurchasesSuccessItem(m_cashShopInfo, m_bRestore);
    }
    protected override void OnUpdate()
    {
        UpdateLimitTime(false);
    }
	#endregion

    #region 초기화
	public void SetProductId(int id)
    {
        m_cashShopInfo = null;
        m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(id);
        // An unknown id leaves the old labels in place, and with m_cashShopInfo null
        // UpdateLimitTime does nothing.
        if ( m_cashShopInfo == null  ) return;

		labelName.text = m_cashShopInfo.productName;
		labelItemList.text = m_cashShopInfo.productDesc;
        // The sale badge is shown only for a positive percentage; otherwise the no-sale group is
        // shown.
        if( m_cashShopInfo.salePercentage > 0 )
        {
            objSale.SetActive(true);
            objNoSale.SetActive(false);
            labelSalePercent.text = Localization.Get("Percent", m_cashShopInfo.salePercentage);
        }
        else 
        {
            objSale.SetActive(false);
            objNoSale.SetActive(true);
        }
		LoadShopIcon(m_cashShopInfo);
		
		// Passing true forces the countdown text to be written even if the seconds match the last
		// value.
		UpdateLimitTime(true);
		labelPrice.text = ShopInfoManager.Instance.GetStoreCost(m_cashShopInfo.productId, m_cashShopInfo.price);
    }

	void UpdateLimitTime(bool isFirstCall)
	{
        if( m_cashShopInfo ==  null ) return;
        
        // The countdown object is visible for any policy other than Always, but the remaining time
        // is still queried for every product.
        bool isLimit = m_cashShopInfo.shopSalesPolicy != CommonDefine.ShopSalesPolicy.Always;
        leftTimeObject.SetActive( isLimit );

        System.TimeSpan timeSpan;
        if( ShopInfoManager.Instance.TryGetProductRemainTime(m_cashShopInfo, out timeSpan) )
        {
			// Truncation to whole seconds means 3725.9 and 3725.1 both give 3725, so the label is
			// rewritten about once a second.
			if(isFirstCall || m_lastTotalSec != (int)timeSpan.TotalSeconds)
			{
                // A remaining time of zero or less shows the ended text and closes the popup.
                if( timeSpan.TotalSeconds <= 0 )
                {
                    labelLeftTime.text = Localization.Get("PopupSpecialOfferPackage_LeftTime_End");
                    Out();
                }
                else 
                {
                    string timeString = string.Empty;
					
                    // Picks the format key for the largest unit that is at least one; all four
                    // components are passed, so each localized format uses the parts it needs. For
                    // example, 1 day 2 hours uses the Day key.
                    if( timeSpan.TotalDays >= 1 )
                        timeString = "PopupSpecialOfferPackage_LeftTime_Day";
                    else if( timeSpan.TotalHours >= 1 )
                        timeString = "PopupSpecialOfferPackage_LeftTime_Hour";
                    else if( timeSpan.TotalMinutes >= 1 )
                        timeString = "PopupSpecialOfferPackage_LeftTime_Min";
                    else 
                        timeString = "PopupSpecialOfferPackage_LeftTime_Sec";

                    labelLeftTime.text = Localization.Get(timeString,
                        timeSpan.Days,
                        timeSpan.Hours,
                        timeSpan.Minutes,
                        timeSpan.Seconds);
                }
			
                m_lastTotalSec = (int)timeSpan.TotalSeconds;
			}
        }
        else 
        {
            // Resetting to 0 makes the next valid remaining time redraw; in this branch the label
            // is rewritten every frame.
            m_lastTotalSec = 0;
            labelLeftTime.text = Localization.Get("PopupSpecialOfferPackage_LeftTime_NoTime");
        }
	}
	
	void LoadShopIcon(CashShopInfo info)
    {
        // 캐쉬 상품의 경우 캐쉬투 상품 코드를 이용해서 상점의 캐쉬투 상품 코드 인덱스 정보를 적용해 정보를 가져온다.
        Texture p_tex = ShopInfoManager.Instance.GetSpecialshopTexture(info.shopUrl);
		if (null != p_tex )
		{
            texShopIcon.mainTexture = p_tex;
		}
        else 
        {
            WWWManager.Instance.LoadWWWAsync(info.shopUrl, LoadShopIconCallback );
        }
    }
	void LoadShopIconCallback(WWWManager.WWWObject wwwObject)
	{
        // A failed download keeps the current texture.
        if( !WWWManager.IsSuccessWWWObject(wwwObject) )  return;
		
        texShopIcon.mainTexture = wwwObject.Texture;
	}
    #endregion

	#region 이벤트
	void OnClickFunction (GameObject go)
	{
		if( go == btnBuy )
		{
            // Buys by cash-shop id; the result comes back through PurchaseComplete.
            ShopManager.Instance.Purchase(m_cashShopInfo.id);
		}
	}
	/// <summary>
	/// Called by ShopManager after a store purchase; on failure the popup stays open. On success it
	/// keeps the reported product and restore flag for the success popup opened in OnDisable.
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
	
}
