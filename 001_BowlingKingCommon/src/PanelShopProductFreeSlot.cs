/*
 * Shows a shop slot that grants a reward for watching a video. Play reads the advertisement reward
 * and shows its chip amount. A click records which reward type was chosen, and
 * OnImpactVideoCompleted reports that reward to the server with the "Shop" tag unless the video
 * was skipped.
 */
using UnityEngine;

public class PanelShopProductFreeSlot : MonoBehaviourObject
{
	public GameObject btnGetChips;
	public UILabel labelPrice;
	public UILabel labelPriceBig;
	
	enum WatchVideoType {
		Chip,
		Item,
		Diamond,
	};
	private WatchVideoType m_watchVideoRewardType;

	/// <summary>
	/// Chip rewards at or above this amount use labelPriceBig: 10000 goes there, while 9999 uses
	/// labelPrice.
	/// </summary>
	public const int priceBig = 10000;

	void Awake () {
		UIEventListener.Get(btnGetChips).onClick = OnClickFunction;
    }

	void OnEnable()
	{
	}

    void OnDisable()
	{
	}

	void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
	{
		if(!skipped)
		{
			CommonDefine.RewardType rewardType = CommonDefine.RewardType.Advertisement;
			// Maps the recorded type to a reward type; the default value, Chip, maps to
			// Advertisement.
			switch(m_watchVideoRewardType)
			{
			case WatchVideoType.Chip:
				rewardType = CommonDefine.RewardType.Advertisement;
				break;
			case WatchVideoType.Item:
				rewardType = CommonDefine.RewardType.Advertisement_CSItem;
				break;
			case WatchVideoType.Diamond:
				rewardType = CommonDefine.RewardType.Advertisement_Diamond;
				break;
			}

			BKNetwork.Instance.NotifyADReward((int)rewardType, "Shop");
		}
	}
	
	public void Play()
	{
		SetActive(true);
		
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Advertisement);
		
		// Only chip rewards update the labels; other cost types leave them as they were.
		if(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip)
		{
			if(rewardInfo.rewardCost >= priceBig)
			{
				if(null != labelPrice)
				{
					labelPrice.gameObject.SetActive(false);
				}
				
				if(null != labelPriceBig)
				{
					labelPriceBig.gameObject.SetActive(true);	
					labelPriceBig.text = Localization.Get("Number", rewardInfo.rewardCost);
				}
			}
			else
			{
				if(null != labelPrice)
				{
					labelPrice.gameObject.SetActive(true);
					labelPrice.text = Localization.Get("Number", rewardInfo.rewardCost);
				}

				if(null != labelPriceBig)
				{
					labelPriceBig.gameObject.SetActive(false);	
				}
			}
		}
	}
	
	public void Stop()
	{
		SetActive(false);
	}

	void OnClickFunction(GameObject go)	
	{
		if (go == btnGetChips)
        {
			m_watchVideoRewardType = WatchVideoType.Chip;
		}
	}
}
