/*
 * Lobby Facebook login button. On each open, it shows the login reward marker only when the shard
 * allows the reward and the account is not yet a Facebook account. It also labels the reward
 * chips.
 */
using UnityEngine;

// 페이스북 아이콘 담당
public class PanelFacebookIconT : UIPopupPanel
{
	public GameObject btnFacebookLogin;
	public GameObject loginRewardObject;
	public UILabel labelLoginChip;
	
	private void Awake()
	{
		UIEventListener.Get(btnFacebookLogin).onClick = OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		if(ShardConfigInfo.Instance.CanRecvFacebookLoginReward == true)
		{
			loginRewardObject.SetActive(!AccountManager.Instance.IsFacebookAccount);
		}
		else
		{
			loginRewardObject.SetActive(false);
		}
		
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
		// Without reward info, the label shows 0 chips.
		int rewardCost = (rewardInfo != null) ? rewardInfo.rewardCost : 0;
		labelLoginChip.text = Localization.Get("Number", rewardCost);
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnFacebookLogin)
		{
			FacebookManager.Instance.Login(null, true);
		}
	}
}
