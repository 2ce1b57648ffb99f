/*
 * Each time the panel is enabled, fills it from the FacebookLikeIt reward info and leaves it
 * unchanged when that info is missing. Chip rewards use their own label group; other reward types
 * show a cash, ticket or ball icon next to the shared reward label.
 */
using UnityEngine;

public class PanelSlotMachineLikeButton : MonoBehaviour
{
	public GameObject objNoChipReward;
	public GameObject objChipReward;
	public GameObject spriteCash;
	public GameObject spriteTicket;
	public UITexture texBall;
	public UILabel labelReward;
	public UILabel labelChipReward;
	public UILabel labelHead;
	
	private void OnEnable()
	{
		AccountRewardInfo accountReward = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLikeIt);
		if (accountReward == null)
			return;

		objNoChipReward.SetActive(accountReward.rewardCostType != CommonDefine.RewardCostType.Chip);
		objChipReward.SetActive(accountReward.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteCash.SetActive(accountReward.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteTicket.SetActive(accountReward.rewardCostType == CommonDefine.RewardCostType.Ticket);
		texBall.gameObject.SetActive(accountReward.rewardCostType == CommonDefine.RewardCostType.Ball);

		int rewardCost = accountReward != null ? accountReward.rewardCost : 0;

		if (accountReward.rewardCostType == CommonDefine.RewardCostType.Ball){
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(accountReward.rewardItemId);
			// The ball icon is loaded from a downloaded asset bundle whose name comes from the
			// ball's assetId.
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
		}

		if(accountReward.rewardCostType == CommonDefine.RewardCostType.Chip){
			labelChipReward.text = Localization.Get("Number", rewardCost); 	
		}else{
			labelReward.text = Localization.Get("Number", rewardCost);
		}

		// The key ends with the enum name, e.g. Gold gives "SlotMachine_LikeRewardHead_Gold".
		labelHead.text = Localization.Get("SlotMachine_LikeRewardHead_" + accountReward.rewardCostType);
	}
}
