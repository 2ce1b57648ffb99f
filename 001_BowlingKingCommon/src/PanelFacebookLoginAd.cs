/*
 * Popup that promotes Facebook login, with a reward layout or a no-reward layout chosen by the
 * shard config. Pressing login starts the login, plus a coroutine that checks once per frame and
 * closes the popup when the account is logged in.
 */
using UnityEngine;
using System.Collections;

public class PanelFacebookLoginAd : UIPopupPanel
{
	public GameObject goSpeakBalloon;
	public GameObject goSpeakBalloonNoReward;
	public GameObject goLoginGift;
	public GameObject btnLogin;
	public GameObject btnLoginNoReward;
	public UILabel labelRewardChip;
	
	void Awake()
	{
		// Only the button of the layout chosen here at Awake gets a click handler; the OnIn layout
		// is chosen again on each open.
		if(ShardConfigInfo.Instance.CanRecvFacebookLoginReward == true)
		{
			UIEventListener.Get(btnLogin).onClick = OnClickFunction;
		}
		else
		{
			UIEventListener.Get(btnLoginNoReward).onClick = OnClickFunction;
		}
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		bool canRecvFacebookLoginReward = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
		
		goSpeakBalloon.SetActive(canRecvFacebookLoginReward);
		goSpeakBalloonNoReward.SetActive(!canRecvFacebookLoginReward);
		
		goLoginGift.SetActive(canRecvFacebookLoginReward);
		btnLoginNoReward.SetActive(!canRecvFacebookLoginReward);
		
		if(canRecvFacebookLoginReward == true)
		{
			AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
    		int rewardCost = (info != null) ? info.rewardCost : 0;
			labelRewardChip.text = Localization.Get("FacebookLoginAd_Chip", rewardCost);
		}
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnLogin || go == btnLoginNoReward)
		{
			FacebookManager.Instance.Login(null, true);
			StartCoroutine(UpdateFacebookLogin());
		}
	}
	
	IEnumerator UpdateFacebookLogin()
	{
		while(true)
		{
			// Checks once per frame with no timeout; within this loop it ends only when login
			// succeeds.
			yield return 0;
			
			if(AccountManager.Instance.IsFacebookLogin == true)
			{
				Out();
				break;
			}
		}
	}
}
