/*
 * Shows a sticker with the next invite-friend reward, as chips, cash or tickets. It also keeps the
 * invite button label showing how many more invites are needed. The sticker is refreshed in Awake
 * and again whenever AccountManager's invite count changes, which Update checks every frame.
 */
using UnityEngine;

public class PanelMainMenuInviteFriendSticker : MonoBehaviour 
{
	public GameObject cashObject;
	public UILabel labelCash;
	public GameObject chipObject;
	public UILabel labelChip;
	public GameObject ticketObject;
	public UILabel labelTicket;
	public GameObject stickerObject;
	public UILabel labelInviteFriendCount;
	
	/// <summary>
	/// Holds the invite count from the last refresh, so Update can tell when it changes.
	/// </summary>
	private int m_lastInviteCount = -1;
	
	void Awake()
	{
		UpdateSticker();
	}

	void Update()
	{
		if(m_lastInviteCount != AccountManager.Instance.InviteFriendCount)
		{
			UpdateSticker();
		}
	}
	
	private void UpdateSticker()
	{	
		m_lastInviteCount = AccountManager.Instance.InviteFriendCount;
		
		int count = 0;
		AccountRewardInfo rewardInfo;
		// When a next reward exists, count holds the value GetInviteFriendCount returns for that
		// reward's type. Later that value is treated as the invite total the reward needs.
		if(AccountRewardManager.Instance.GetNextInviteFriendReward(m_lastInviteCount, out rewardInfo))
		{
			count = AccountRewardManager.Instance.GetInviteFriendCount(rewardInfo.rewardType);
			switch(rewardInfo.rewardCostType)
			{
			case CommonDefine.RewardCostType.Chip:
				Show();
				cashObject.SetActive(false);
				chipObject.SetActive(true);
				ticketObject.SetActive(false);
				labelChip.text = CommonDefine.NumberToString(rewardInfo.rewardCost);
				break;
				
			case CommonDefine.RewardCostType.Gold:
				Show();
				cashObject.SetActive(true);
				chipObject.SetActive(false);
				ticketObject.SetActive(false);
				labelCash.text = CommonDefine.NumberToString(rewardInfo.rewardCost);
				break;
				
			case CommonDefine.RewardCostType.Ticket:
				Show();
				cashObject.SetActive(false);
				chipObject.SetActive(false);
				ticketObject.SetActive(true);
				labelTicket.text = CommonDefine.NumberToString(rewardInfo.rewardCost);
				break;
			
			// Cost types other than Chip, Gold and Ticket hide the sticker. They also reset count
			// so the plain button label is used.
			default:
				Hide();
				count = 0;
				break;
			}
		}
		else
		{
			Hide();
		}
		
		if(count == 0)
		{
			labelInviteFriendCount.text = Localization.Get("Mainmenu_InviteFriendButton");
		}
		else
		{
			// Shows the remaining invites, never below zero. With a target of 5 and 3 invites
			// already sent, the label receives 2.
			labelInviteFriendCount.text = Localization.Get("Mainmenu_InviteFriendButton_Count", Mathf.Max(0, count - AccountManager.Instance.InviteFriendCount));
		}
	}
	
	private void Show()
	{
		stickerObject.SetActive(true);
	}
	
	private void Hide()
	{
		stickerObject.SetActive(false);
	}
}
