/*
 * Shows the free-pack popup. OnIn picks the shop or the collect button from the account's
 * first-purchase state, then fills the reward labels for the three FreePack reward types. Collect
 * blocks touches and sends a first-purchase notice. The pay-reward callback, registered only while
 * the panel is enabled, then lifts the block and closes the panel once.
 */
using UnityEngine;
using BowlingKingCommon;

public class PanelPopupFreePack : UIPopupPanel {
	
	public GameObject goShop = null;
	
	public GameObject btnShop = null;
	public GameObject btnCollect = null;
	public UILabel[] labelItem = null;
	
	// 자동 결제를 위해 사용하는 변수..
	private bool bNotifyPayReward = false;
	
	/// <summary>
	/// Paired with the removal in OnDisable, so a hidden panel does not react to reward notices.
	/// </summary>
	private void OnEnable() {
		//delegate 등록
		BKNetwork.Instance.AddNotifyPayReward(NotifyPayReward);
		
	}
	
	private void OnDisable() {
		BKNetwork.Instance.DeleteNotifyPayReward(NotifyPayReward);

	}
	
	private void Awake() {
		UIEventListener.Get(btnShop).onClick = OnClickFunction;
		UIEventListener.Get (btnCollect).onClick = OnClickFunction;

	}
	
	protected override void OnIn(bool isFirstCall) {
		bNotifyPayReward = false;
		
		if(null != goShop) {
			goShop.SetActive(AccountManager.Instance.eFirstPurchaseState == FIRST_PURCHASE_STATE.BeforeFirstPurchase);
		}

		if(null != btnCollect) {
			btnCollect.SetActive (AccountManager.Instance.eFirstPurchaseState == FIRST_PURCHASE_STATE.AfterFirstPurchase);
		}

		AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FreePack_19);
		SetReward(info);
		info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FreePack_20);
		SetReward(info);
		info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FreePack_21);
		SetReward(info);
	}
	
	/// <summary>
	/// Maps a reward to a label slot: chips go to index 0, item 5 to index 1 and item 4 to index 2.
	/// Any other item id keeps the chip key and index 0, so labelItem needs at least three entries.
	/// </summary>
	private void SetReward(AccountRewardInfo info) {
		if(null != info) {
			string strKey = "PanelWeeklyCompetition_Chip";
			int nIndex = 0;
			switch(info.rewardCostType) {
			case CommonDefine.RewardCostType.Chip:
				strKey = "PanelWeeklyCompetition_Chip";
				nIndex = 0;
				break;
			case CommonDefine.RewardCostType.ConsumeItem:
				if(info.rewardItemId == 4) {
					strKey = "PanelWeeklyCompetition_SizeUp";
					nIndex = 2;
				} else if(info.rewardItemId == 5) {
					strKey = "PanelWeeklyCompetition_NoGutter";
					nIndex = 1;
				}
				break;
			}
			
			labelItem[nIndex].text = Localization.Get(strKey, info.rewardCost);
		}
	}
	
	private void OnClickFunction(GameObject go) {

		if (btnShop == go) {
			OutNow ();
			UIPopupPanelManager.Instance.LevelDown();
			ShopUI.Instance.OpenSpecialShop ();
		}
	
		if (btnCollect == go) {
			// Touches stay blocked until NotifyPayReward closes the defence when a free-pack
			// reward notice arrives.
			UIPopupPanelManager.Instance.OpenTouchDefence(10f);

			BKNetwork.Instance.NotifyFirstPurchase ();
			return;
		}
	}
	

	
	private void NotifyPayReward(CommonDefine.RewardType rewardType, CommonDefine.RewardCostType rewardCostType, int itemId, int count) {
		if(false == bNotifyPayReward) {
			if(rewardType == CommonDefine.RewardType.FreePack_19 
				|| rewardType == CommonDefine.RewardType.FreePack_20 
				|| rewardType == CommonDefine.RewardType.FreePack_21) {
				bNotifyPayReward = true;
				
				UIPopupPanelManager.Instance.CloseTouchDefence();
				
				OutNow();
			}
		}
	}
}
