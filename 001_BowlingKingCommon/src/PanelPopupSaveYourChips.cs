/*
 * Offers a discounted chip refill product. SetRefillInfo looks up the shop product and shows the
 * current entry chip amount along with both prices. The save button buys that product for the
 * entry chip amount. Enabling the panel opens the shop and registers the purchase callback.
 * Disabling it unregisters the callback, closes the shop and, only after a successful purchase,
 * opens the success popup with the returned product and restore flag.
 */
using UnityEngine;

public class PanelPopupSaveYourChips : UIPopupPanel
{
	public UILabel labelChip = null;
	public UILabel labelPriceBefore = null;
	public UILabel labelPrice = null;
	public GameObject btnSaveNow = null;

	bool m_bIsPurchaseComplete = false;
	bool m_bRestore = false;
	CashShopInfo m_cashShopInfo;

	void Awake()
	{
		UIEventListener.Get(btnSaveNow).onClick = OnClickFunction;
	}

	void OnEnable()
	{
		// Both flags reset on every enable so that a success from an earlier showing cannot reopen
		// the success popup.
		m_bIsPurchaseComplete = false;
		m_bRestore = false;

		ShopManager.Instance.OpenShop();
		ShopManager.Instance.AddPurchaseCompleteDelegate (PurchaseCompleteCallback);
	}

	void OnDisable()
	{
		ShopManager.Instance.DeletePurchaseCompleteDelegate ();
		ShopManager.Instance.CloseShop();

        if (m_bIsPurchaseComplete)
        {
            PopupUI.Instance.OpenPopupPurchasesSuccessItem(m_cashShopInfo, m_bRestore);
        }
	}

	public void SetRefillInfo(RefillInfo refillInfo)
	{
		// SetRefillInfo must run before the button is clicked, because OnClickFunction reads
		// m_cashShopInfo.id.
		m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(refillInfo.shopProductId);

		labelChip.text = Localization.Get("Number", BowlingGameSystem.Instance.CurrentGameEntryChip);
		labelPriceBefore.text = Localization.Get("PopupSaveYourChips_Chip", m_cashShopInfo.retailPrice);
		labelPrice.text = Localization.Get("PopupSaveYourChips_Chip", m_cashShopInfo.price);
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnSaveNow)
		{
            ShopManager.Instance.Purchase(m_cashShopInfo.id, BowlingGameSystem.Instance.CurrentGameEntryChip);
		}
	}

	void PurchaseCompleteCallback(bool isSuccess, CashShopInfo product, bool bRestore = false)
	{
		if (isSuccess)
		{
            // The success is recorded here but shown from OnDisable, after the shop has been
            // closed.
            m_cashShopInfo = product;
            m_bIsPurchaseComplete = true;
            m_bRestore = bRestore;
            Out();
		}
	}	
}
