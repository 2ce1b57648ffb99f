/*
 * Shows the last slot machine total win and offers a Facebook share. OnIn fills the labels and
 * wires the share button. A click posts a feed when logged in to Facebook or starts a login
 * otherwise, and a successful feed notifies the server and closes the popup.
 */
using UnityEngine;

public class PanelPopupTotalWinning : UIPopupPanel
{
	public UILabel labelHead;
	public UILabel labelInfo;
	public UILabel labelTotalWinning;
	public UILabel labelShareReward;
	public GameObject btnShare;

	protected override void OnIn(bool isFirstCall)
	{
		int totalWinning = SlotMachineInfoManager.Instance.LastTotalWinning;

		labelHead.text = Localization.Get("PopupTotalWinning_Head");
		labelInfo.text = Localization.Get("PopupTotalWinning_Info", totalWinning);
		labelTotalWinning.text = Localization.Get("Number", totalWinning);
		// The share reward label keeps its previous text when no reward info exists.
		AccountRewardInfo reward = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg);
		if (null != reward)
		{
			labelShareReward.text = Localization.Get("Number", reward.rewardCost);
		}

		// Assigning onClick replaces any earlier handler, so reopening the popup doesn't stack
		// clicks.
		UIEventListener.Get(btnShare).onClick = OnClickFunction;
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnShare)
		{
			if (AccountManager.Instance.IsFacebookLogin)
			{
				string linkUrl = Localization.Get("SNSFeed_LinkURL");
				string linkName = string.Empty;
				string description = string.Empty;
				string pictureUrl = string.Empty;
				string fid = AccountManager.Instance.FacebookID;

				// Only BigWin and MegaWin get a link name, description and picture. Other result
				// types post with empty strings.
				switch (SlotMachineInfoManager.Instance.LastResultType)
				{
					case CommonDefine.SlotMachineResultType.BigWin:
						linkName = Localization.Get("SNSFeed_LinkName_SlotMachineBigWin");
						description = Localization.Get("SNSFeed_Description_SlotMachineBigWin", SlotMachineInfoManager.Instance.LastTotalWinning);
						pictureUrl = Localization.Get("SNSFeed_PictureUrl");
						break;
					case CommonDefine.SlotMachineResultType.MegaWin:
						linkName = Localization.Get("SNSFeed_LinkName_SlotMachineMegaWin");
						description = Localization.Get("SNSFeed_Description_SlotMachineMegaWin", SlotMachineInfoManager.Instance.LastTotalWinning);
						pictureUrl = Localization.Get("SNSFeed_PictureUrl");
						break;
				}

				FacebookManager.Instance.Feed(linkUrl, linkName, description, pictureUrl, fid, OnFacebookFeedComplete);
			}
			else
			{
				// Login starts with no callback, so no feed follows from this path.
				FacebookManager.Instance.Login(null);
			}
		}
	}

	void OnFacebookFeedComplete(bool success)
	{
		if (success)
		{
			BKNetwork.Instance.NotifyFacebookFeedMsg();

			Out();
		}
	}
}
