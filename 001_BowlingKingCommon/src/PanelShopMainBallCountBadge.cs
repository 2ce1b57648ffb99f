/*
 * Shows this badge with ShopManager's buyable-ball count, hiding it at zero or below.
 */
using UnityEngine;

public class PanelShopMainBallCountBadge : MonoBehaviourObject
{
	public UILabel				labelCount;

	public void PlayCount()
	{
		int count = ShopManager.Instance.GetPossibleBallBuyCount();
		
		SetActive(count > 0);

		labelCount.text = count.ToString();
	}
}
