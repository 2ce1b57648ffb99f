/*
 * Fills in the Facebook "like" button's reward display each time it is enabled. It uses the same
 * layout rules as the login button, but reads the FacebookLikeIt reward and uses its own labels
 * and heading key.
 */
using UnityEngine;

public class PanelMainMenuBtnLike : MonoBehaviour
{
	public GameObject objNoChipReward;
	public GameObject objChipReward;
	public GameObject spriteCash;
	public GameObject spriteTicket;
	public UITexture texBall;
	public UILabel labelCashReward;
	public UILabel labelChipReward;
	public UILabel labelHead;

	void OnEnable()
	{
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLikeIt);
		
		// The chip and non-chip groups are mutually exclusive. Within the non-chip group, the
		// Gold, Ticket and Ball cost types each switch on their own icon.
		objNoChipReward.SetActive(rewardInfo.rewardCostType != CommonDefine.RewardCostType.Chip);
		objChipReward.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
		texBall.gameObject.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ball);
		
		int rewardCount = rewardInfo != null ? rewardInfo.rewardCost : 0;
		if(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ball)
		{
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(rewardInfo.rewardItemId);
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
		}
		
		// The amount goes to the chip label only for Chip rewards. All other types write it to the
		// cash label, including tickets and balls.
		if(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip)
		{
			labelChipReward.text = Localization.Get("Number", rewardCount);
		}
		else
		{
			labelCashReward.text = Localization.Get("Number", rewardCount);
		}
		
		// The heading key ends in the cost type's enum name; for example, a Ticket reward uses
		// Mainmenu_LikeRewardHead_Ticket.
		labelHead.text = Localization.Get("Mainmenu_LikeRewardHead_"+rewardInfo.rewardCostType);
	}
}
