/*
 * Sets up the Facebook login button on the main menu each time it is enabled. It shows one of two
 * states depending on whether the account already uses Facebook. It then lays out the Facebook
 * login reward from AccountRewardManager: it picks the chip or non-chip layout, the matching
 * currency or ball icon, the amount and a localized heading.
 */
using UnityEngine;

public class PanelMainMenuBtnFacebookLogin : MonoBehaviour
{
	public GameObject alreadyLoginFacebookObject;
	public GameObject firstLoginFacebookObject;
	public GameObject objNoChipReward;
	public GameObject objChipReward;
	public GameObject spriteCash;
	public GameObject spriteTicket;
	public UITexture texBall;
	public UILabel labelLoginReward;
	public UILabel labelChipReward;
	public UILabel labelHead;

	void OnEnable()
	{
		// Exactly one of these two objects ends up active, chosen by whether the current account
		// is a Facebook account.
		alreadyLoginFacebookObject.SetActive(AccountManager.Instance.IsFacebookAccount);
		firstLoginFacebookObject.SetActive(!AccountManager.Instance.IsFacebookAccount);
		
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
		
		// Chip rewards get their own layout. Every other cost type shares the non-chip layout,
		// which shows the cash sprite for Gold, the ticket sprite for Ticket or the ball texture
		// for Ball; other types show none of the three.
		objNoChipReward.SetActive(rewardInfo.rewardCostType != CommonDefine.RewardCostType.Chip);
		objChipReward.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
		texBall.gameObject.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ball);
		
		int rewardCount = rewardInfo != null ? rewardInfo.rewardCost : 0;
		// A Ball reward shows the icon of that specific ball, looked up by rewardItemId and loaded
		// from the ball's icon asset bundle by its assetId.
		if(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ball)
		{
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(rewardInfo.rewardItemId);
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
		}
		
		if(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip)
		{
			labelChipReward.text = Localization.Get("Number", rewardCount);
		}
		else
		{
			labelLoginReward.text = Localization.Get("Number", rewardCount);
		}
		
		// The enum name is appended to the key, so a Gold reward reads the entry
		// Mainmenu_LoginRewardHead_Gold.
		labelHead.text = Localization.Get("Mainmenu_LoginRewardHead_"+rewardInfo.rewardCostType);
	}
}
