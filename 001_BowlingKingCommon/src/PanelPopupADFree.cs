/*
 * Offers the ad-free product. OnEnable opens the shop and registers a purchase callback. OnIn
 * looks up the product, closing at once if it is missing, and shows its item amount and store
 * price. A successful purchase records the product and closes the popup. OnDisable then
 * unregisters the callback, closes the shop, and opens the purchase-success popup if a purchase
 * completed.
 */
using UnityEngine;

public class PanelPopupADFree : UIPopupPanel
{
	public UILabel labelChip;
	public UILabel labelPrice;
	public GameObject btnBuy;
	
	private bool			m_bIsPurchaseComplete;
	private bool			m_bRestore;
	private CashShopInfo	m_cashShopInfo;
	
	private void Awake()
	{
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
	}
	
	/// <summary>
	/// The flags are reset on every enable, so a success from an earlier opening does not show the
	/// popup again.
	/// </summary>
	private void OnEnable()
	{
		m_bIsPurchaseComplete = false;
		m_bRestore = false;
		
		ShopManager.Instance.OpenShop();
		ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseCompleteCallback);
	}
	
	private void OnDisable()
	{
		ShopManager.Instance.DeletePurchaseCompleteDelegate();
		ShopManager.Instance.CloseShop();
		
		if(m_bIsPurchaseComplete)
		{
			PopupUI.Instance.OpenPopupPurchasesSuccessItem(m_cashShopInfo, m_bRestore);
		}
	}
	
	protected override void OnIn (bool isFirstCall)
	{
		m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfoFromProductID("com.valredor.bowlingking.adfree");
		
		if(m_cashShopInfo == null) 
		{
			Out();
			return;
		}
		
		PackageItemInfo itemInfo = ShopInfoManager.Instance.GetPackageItemInfo(m_cashShopInfo.packageItemID);
		
		labelChip.text = Localization.Get("NumberX", itemInfo.amount);
        labelPrice.text = ShopInfoManager.Instance.GetStoreCost(m_cashShopInfo.productId, m_cashShopInfo.price);
	}
	
	private void OnClickFunction(GameObject go)
	{
		if(go == btnBuy)
		{
			ShopManager.Instance.Purchase(m_cashShopInfo.id);
		}
	}
	
	/// <summary>
	/// A failed purchase leaves the popup open. On success the restore flag goes unchanged to the
	/// success popup shown from OnDisable.
	/// </summary>
	private void PurchaseCompleteCallback(bool isSuccess, CashShopInfo product, bool bRestore = false)
	{
		if(isSuccess)
		{
			m_cashShopInfo     = product;
			m_bIsPurchaseComplete = true;
			m_bRestore         = bRestore;
			
			Out();
		}
	}
}
