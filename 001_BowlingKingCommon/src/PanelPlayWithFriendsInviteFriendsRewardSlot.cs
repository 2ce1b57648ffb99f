/*
 * Fills one reward slot of the invite-friends list. It shows either the target friend count, in
 * app or Facebook style, or the completed mark. It then shows one of four reward kinds with its
 * amount and names the GameObject from the negated count.
 */
using UnityEngine;

public class PanelPlayWithFriendsInviteFriendsRewardSlot : MonoBehaviour
{
	public GameObject goWillGet;
	public GameObject goWillGet_FB;
	public GameObject goComplete;
	public UILabel lblTargetFriendCount;
	public UILabel lblTargetFriendCount_FB;
	public GameObject goBall;
	public UITexture texBall;
	public UILabel lblBallRewardCost;
	public GameObject goCash;
	public UILabel lblCashRewardCost;
	public GameObject goChip;
	public UILabel lblChipRewardCost;
	public GameObject goTicket;
	public UILabel lblTicketRewardCost;

	private bool m_isAppFriendReward = false;

	public void Play(AccountRewardInfo info, bool isAppFriendReward)
	{
		int count = AccountRewardManager.Instance.GetInviteFriendCount(info.rewardType);
		
		// m_isAppFriendReward is updated only while the reward is still possible. In the completed
		// branch it keeps its earlier value.
		if(AccountRewardManager.Instance.IsRewardPossible(info.rewardType))
		{
			m_isAppFriendReward = isAppFriendReward;
			goWillGet.SetActive((m_isAppFriendReward == false));
			goWillGet_FB.SetActive(m_isAppFriendReward);
			goComplete.SetActive(false);
			lblTargetFriendCount.text = count.ToString();
			lblTargetFriendCount_FB.text = count.ToString();
		}
		else
		{
			goWillGet.SetActive(false);
			goWillGet_FB.SetActive(false);
			goComplete.SetActive(true);
		}
		
		// All four icons are hidden first, so a cost type outside the switch shows none. A ball
		// reward shows its icon but writes no amount label.
		goBall.SetActive(false);
		goCash.SetActive(false);
		goChip.SetActive(false);
		goTicket.SetActive(false);
		
		switch(info.rewardCostType)
		{
		case CommonDefine.RewardCostType.Ball:
			goBall.SetActive(true);
			
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId);
			if(ballInfo != null)
			{
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball",AssetBundleDefine.BallIconAssetBundleName( ballInfo.assetId ));
			}
			break;
			
		case CommonDefine.RewardCostType.Gold:
			goCash.SetActive(true);
			lblCashRewardCost.text = Localization.Get("Number", info.rewardCost);
			break;
			
		case CommonDefine.RewardCostType.Chip:
			goChip.SetActive(true);
			lblChipRewardCost.text = Localization.Get("Number", info.rewardCost);
			break;
			
		case CommonDefine.RewardCostType.Ticket:
			goTicket.SetActive(true);
			lblTicketRewardCost.text = Localization.Get("Number", info.rewardCost);
			break;
		}
		
		// Negating the count before zero-padding gives, for example, 5 → "-005" and 12 → "-012".
		gameObject.name = string.Format("{0:000}", -1 * count);
	}
}
