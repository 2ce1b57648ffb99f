/*
 * Shows this badge with ShopManager's buyable-pin count, hiding it at zero or below.
 */
using UnityEngine;

public class PanelShopMainPinCountBadge : MonoBehaviourObject
{
	public UILabel				labelCount;

	public void PlayCount()
	{
		int count = ShopManager.Instance.GetPossiblePinBuyCount();

		SetActive(count > 0);

		labelCount.text = count.ToString();
	}
}
