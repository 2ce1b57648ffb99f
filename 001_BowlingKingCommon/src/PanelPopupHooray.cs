/*
 * Shows a reward-received popup. The caller sets the reward type, amount and item ID through
 * SetReward before opening it. OnIn then turns on the icon that matches the cost type, picks a
 * consume-item icon or a downloaded ball texture, and fills the amount label. Closing also closes
 * the shared touch-blocking layer.
 */
using UnityEngine;

public class PanelPopupHooray : UIPopupPanel
{
	public GameObject rewardChip;
	public GameObject rewardCash;
	public GameObject rewardTicket;
	public GameObject rewardDiamond;
	public UITexture texBall;
	public GameObject rewardItemSizeUp;
	public GameObject rewardItemNoGutter;
	
	public UILabel labelCost;

	private int m_costValue;
	private int m_itemID;
	/// <summary>
	/// Defaults to Chip, so opening the popup without SetReward shows the chip icon.
	/// </summary>
	private CommonDefine.RewardCostType m_rewardCostType = CommonDefine.RewardCostType.Chip;
	
	protected override void OnIn(bool isFirstCall)
	{
		rewardChip.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Chip);
		rewardCash.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Gold);
		rewardTicket.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Ticket);
		rewardDiamond.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Diamond);
		texBall.gameObject.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Ball);
		
		// ConsumeItem 얻은 걸 표시해줍니다.
		if (m_rewardCostType == CommonDefine.RewardCostType.ConsumeItem)
		{
			// Only item IDs 4 and 5 have their own icon; any other consume item shows neither.
			if (m_itemID == 4) // 공이득
			{
				rewardItemSizeUp.SetActive(true);
				rewardItemNoGutter.SetActive(false);
			}
			else if (m_itemID == 5) // 거터
			{
				rewardItemSizeUp.SetActive(false);
				rewardItemNoGutter.SetActive(true);
			}
			else
			{
				rewardItemSizeUp.SetActive(false);
				rewardItemNoGutter.SetActive(false);
			}
		}	
		else
		{
			rewardItemSizeUp.SetActive(false);
			rewardItemNoGutter.SetActive(false);
		}
		
		switch(m_rewardCostType)
		{
		case CommonDefine.RewardCostType.Ball:
			// For balls, the item ID selects a BallInfo whose assetId names the icon fetched
			// through DownloadAssetManager.
			BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(m_itemID);
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
			break;
		}
		
		labelCost.text = Localization.Get("PopupHooray_CostValue", m_costValue);
	}

	protected override void OnOut()
	{
		PopupUI.Instance.CloseTouchDefence();
	}

	/// <summary>
	/// Must be called before the popup opens; the values stay in place for later openings until the
	/// next call.
	/// </summary>
	public void SetReward(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
	{
		m_rewardCostType = rewardCostType;
		m_costValue = cost;
		m_itemID = itemID;
	}
}
