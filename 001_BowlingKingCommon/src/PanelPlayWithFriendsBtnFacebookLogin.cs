/*
 * Shows the Facebook-login button's reward advert each time the object becomes active. OnEnable
 * reads a shard flag and the account's FacebookLogin reward entry. When there is no reward, only
 * the no-reward label is shown. Otherwise it turns on the chip or non-chip group and one icon to
 * match the reward's cost type, loads the ball icon for ball rewards, and writes the amount into a
 * label.
 */
using UnityEngine;

public class PanelPlayWithFriendsBtnFacebookLogin : MonoBehaviour
{
	public GameObject goRewardIcon;
	public GameObject goLikeLabel;
	public GameObject goLikeLabelNoReward;
	public GameObject objNoChipReward;
	public GameObject objChipReward;
	public GameObject spriteCash;
	public GameObject spriteTicket;
	public UITexture texBall;
	public UILabel labelLoginReward;
	public UILabel labelChipReward;
	public UILabel labelHead;

	private void OnEnable()
	{
		// The shard flag alone sets the first layout, before any reward data is read.
		bool CanRecvFBLoginReward = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
		goRewardIcon.SetActive(CanRecvFBLoginReward);
		goLikeLabel.SetActive(CanRecvFBLoginReward);
		goLikeLabelNoReward.SetActive(!CanRecvFBLoginReward);

		if(CanRecvFBLoginReward == true)
		{
			AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
			// With no reward entry the layout falls back to the same one used when the flag is
			// off. It returns before any cost-type object is touched.
			if(info == null)
			{
				goRewardIcon.SetActive(false);
				goLikeLabel.SetActive(false);
				goLikeLabelNoReward.SetActive(true);
				return;
			}

			// Exactly one of the chip and non-chip groups is active. Inside the non-chip group, at
			// most one of the cash, ticket and ball icons shows, and none does for any other cost
			// type.
			objNoChipReward.SetActive(info.rewardCostType != CommonDefine.RewardCostType.Chip);
			objChipReward.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);

			spriteCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
			texBall.gameObject.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ball);

			int RewardCost = (info != null) ? info.rewardCost : 0;

			if(info.rewardCostType == CommonDefine.RewardCostType.Ball)
			{
				BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId); 
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball",AssetBundleDefine.BallIconAssetBundleName( ballInfo.assetId ));
			}

			// Chip rewards write to the chip label and every other type writes to the login label,
			// so the unused label keeps whatever text it had.
			if(info.rewardCostType == CommonDefine.RewardCostType.Chip)
			{
				labelChipReward.text = Localization.Get("FacebookLoginAd_Chip", RewardCost);
			}
			else
			{
				labelLoginReward.text = Localization.Get("FacebookLoginAd_Chip", RewardCost);
			}
		}
	}
}
