/*
 * When opened, filters FriendManager's friends down to Facebook friends who have been away at
 * least SleepUserDayCount days and can still be fed today. It then clones a hidden template into a
 * grid for each one and shows the invite reward cost. All rows are destroyed when the popup
 * leaves. A row calls DeleteFriendSlot itself after a successful feed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupSleepFriends : UIPopupPanel
{
	public GameObject sleepFriendsOriginalSlot;
	public UIGrid sleepFriendsUiGrid;
	public UILabel labelRewardDescription;
	public UILabel labelRewardAmount;
	
	List<GameObject> m_listFriendSlot = new List<GameObject>();
	
	private void Awake()
	{
		// The template stays hidden. Each clone is switched on in MakeFriendsSlot.
		sleepFriendsOriginalSlot.SetActive(false);
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		List<FriendInfo> listAllFriend = FriendManager.Instance.FriendInfos;
		
		List<FriendInfo> listFriend = new List<FriendInfo>();
		
		for(int i = 0; i < listAllFriend.Count; i++)
		{
			FriendInfo	info = listAllFriend[i];
			
			if( info.friendType != CommonDefine.FriendType.FacebookFriend )
				continue;
			
			// Uses local time. For example, with SleepUserDayCount 7, a friend last seen 6.5 days
			// ago is skipped, while one seen 7.2 days ago is kept.
			if( (DateTime.Now - info.lastLoginTime).TotalDays < ShardConfigInfo.Instance.SleepUserDayCount )
				continue;
			
			// 오늘 FeedDialog 는 자제.
			if( FacebookManager.Instance.CanFeedToFriend(info.facebookId) == false )
				continue;
			
			listFriend.Add(info);
		}
		
		UpdateFriendList(listFriend);
		
		UpdateRewardInfo();
	}
	
	protected override void OnOut()
	{
		ClearFriendSlot();
	}

	public void DeleteFriendSlot(string slotName)
	{
		GameObject	objFriendSlot = null;

		// Only the first row with a matching name is removed. Names are facebookIds.
		foreach(GameObject obj in m_listFriendSlot)
		{
			if(obj.name == slotName )
			{
				objFriendSlot = obj;
				break;
			}
		}


		if( objFriendSlot != null )
		{
			m_listFriendSlot.Remove( objFriendSlot );
			// The row is destroyed immediately, so the Reposition that follows lays out the grid
			// without it.
			DestroyImmediate(objFriendSlot);
			
			sleepFriendsUiGrid.Reposition();
		}
	}

	void UpdateFriendList(List<FriendInfo> listInfo)
	{
		ClearFriendSlot();
		
		foreach(FriendInfo info in listInfo)
		{
			MakeFriendsSlot(info);
		}

		// Sorting is turned off so the grid keeps the order of the filtered list.
		sleepFriendsUiGrid.sorting = UIGrid.Sorting.None;
		sleepFriendsUiGrid.Reposition();
	}
	
	private void UpdateRewardInfo()
	{
		// The same cost fills both the description and the amount label.
		int rewardCost = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteQuiescenceFriends).rewardCost;
		
		labelRewardDescription.text = Localization.Get("PanelSleepFriends_LabelRewardTxt", rewardCost);
		labelRewardAmount.text = Localization.Get("NumberX", rewardCost);
	}
	
	void ClearFriendSlot()
	{
		foreach(GameObject obj in m_listFriendSlot)
		{
			DestroyImmediate(obj);
		}
		
		m_listFriendSlot.Clear();
	}

	void MakeFriendsSlot(FriendInfo info)
	{
		GameObject slotObject = (GameObject)MonoBehaviour.Instantiate(sleepFriendsOriginalSlot);
		slotObject.SetActive(true);
		PanelPopupSleepFriendSlot friendsSlot = slotObject.GetComponent<PanelPopupSleepFriendSlot>();

		Utility.SetParentSaveChildLocalTranform(sleepFriendsUiGrid.transform, slotObject.transform);

		friendsSlot.Play(info, this);
		m_listFriendSlot.Add(slotObject);
	}
}
