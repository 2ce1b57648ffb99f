/*
 * One diamond package for sale: Play fills in the price and diamond amount from a CashShopInfo and
 * stores it, and the buy button purchases the stored product.
 */
using UnityEngine;

public class PanelPopupDiamondNeededProductSlot : MonoBehaviourObject
{
	public UILabel labelPrice;
	public UILabel labelDiamond;
	public UISprite spriteDiamond;
	public GameObject btnBuy;

	public CashShopInfo m_cashShopInfo;
	
	void Awake()
	{
		UIEventListener.Get (btnBuy).onClick = OnClickFunction;
	}

	public void Play(CashShopInfo info)
	{
		PackageItemInfo[] packageItemInfos = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);
		// An early return leaves the labels and m_cashShopInfo unchanged, so a click buys whatever
		// product was last set.
		if (packageItemInfos == null || packageItemInfos.Length == 0)
		{
			return;
		}
		// Only the first package item's amount is shown.
		PackageItemInfo packageItemInfo = packageItemInfos[0];
		
		labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);
		labelDiamond.text = Localization.Get("Number", packageItemInfo.amount);
		
		m_cashShopInfo = info;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnBuy)
		{
			ShopManager.Instance.Purchase(m_cashShopInfo.id);
		}
	}
}
