/*
 * Offers an immediate diamond purchase of a pin or lane. SetData looks the item up by id, and OnIn
 * closes the popup when that lookup gave null. Otherwise OnIn shows the matching subpanel and the
 * direct-buy price, which reads 0 when the id has no shop product. The buy button compares that
 * price with the player's diamonds and either opens the diamond-needed popup or sends the buy
 * request.
 */
using UnityEngine;

public class PanelPopupTierInstantCollect : UIPopupPanel
{
	public UILabel labelDiamondCost;

	public PanelPopupTierInstantCollectPin panelCollectPin;
	public PanelPopupTierInstantCollectLane panelCollectLane;

	public GameObject btnBuyNow;

	CollectEquipmentInfo	m_info = null;
	
    void Awake()
    {
		UIEventListener.Get(btnBuyNow).onClick = OnClickFunction;
    }
	
	protected override void OnIn(bool isFirstCall)
	{
		if(m_info == null)
		{
			Out();
			return;
		}

		panelCollectPin.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
		panelCollectLane.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);

		switch(m_info.type)
		{
		case CollectEquipmentInfo.Type.Pin:
			panelCollectPin.Play(m_info);
			break;
		case CollectEquipmentInfo.Type.Lane:
			panelCollectLane.Play(m_info);
			break;
		}

		long costValue = 0;
		CollectEquipmentShopProductInfo shopInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
		if(shopInfo != null)
			costValue = shopInfo.directBuyCostValue;

		labelDiamondCost.text = Localization.Get("NumberX", costValue);
	}

	public void SetData (int id)
	{
		m_info = EquipmentManager.Instance.GetCollectEquipmentInfo(id);
	}

	private void OnClickFunction (GameObject go)
	{
		if( go == btnBuyNow )
		{
			CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
			if(info != null)
			{
				// This is the diamond shortfall. With a cost of 50 and 80 owned it is -30, so the
				// buy request goes out; with 50 and 20 owned it is 30, and the diamond-needed
				// popup opens with the full cost.
				int buyDiaCostValue = info.directBuyCostValue - AccountManager.Instance.Diamond;
				
				if(buyDiaCostValue > 0)
					PopupUI.Instance.OpenDiamondNeeded(info.directBuyCostValue);
				else
				{
					switch(m_info.type)
					{
					case CollectEquipmentInfo.Type.Pin:
						BKNetwork.Instance.BuyInGameEquipPinReq(m_info.id, true);
						break;
					case CollectEquipmentInfo.Type.Lane:
						BKNetwork.Instance.BuyInGameEquipLaneReq(m_info.id, true);
						break;
					}
				}
			}
		}
	}
	
}
