/*
 * Lists Facebook friends who can still be invited, lets the user pick any of them and sends
 * invites. When the shard config allows it, it also shows invite counts and the reward tiers. OnIn
 * wires the buttons, hides the template slots on the first call, and starts a coroutine that
 * builds up to 50 friend slots, one per frame. OnOut stops that coroutine and destroys every slot.
 * Each slot calls back into CheckSelectAll so the Select All toggle matches the checkboxes. Invite
 * gathers the tokens of the selected slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelPopupInviteFriendFacebook : UIPopupPanel
{
#region Serialized Members
	public GameObject				goInviteCountLabel;
	public GameObject				goInviteCountLabelNoReward;
	public UILabel					lblInviteCount;
	public UILabel					lblInviteFacebookCount;
	
	public GameObject               rewardOriginalSlot;
	public UIGrid                   rewardUiGrid;
	
	public GameObject				friendOriginalSlot;
	public UIGrid					friendUiGrid;
	
	public GameObject				btnSelectAll;
	public UIToggle					checkboxSelectAll;
	
	public GameObject				btnInvite;
#endregion

	/// <summary>
	/// Cloned slot objects owned by this panel and destroyed by ClearFriendSlot and
	/// ClearRewardSlot.
	/// </summary>
	private readonly List<GameObject>	m_listFriendSlots = new List<GameObject>();
	private readonly List<GameObject>	m_listRewardSlots = new List<GameObject>();

	/// <summary>
	/// Upper bound on friend rows built per opening.
	/// </summary>
	private const int					MaxInviteFriendSlotCount = 50;
	private int							m_invitedCount = 0;

#region Operation Method
	protected override void OnIn(bool isFirstCall)
	{
		// Event Setting
		UIEventListener.Get(btnSelectAll).onClick = OnClickFunction;
		UIEventListener.Get(btnInvite).onClick = OnClickFunction;
		
		// Init Panel
		if( isFirstCall )
		{
			// The templates stay inactive so that only their clones appear in the grids.
			rewardOriginalSlot.SetActive(false);
			friendOriginalSlot.SetActive(false);
		}

		// 초대할 수 있는지 체크함.
		bool invitelimit = ShardConfigInfo.Instance.CanRecvFacebookInviteReward;
		goInviteCountLabel.SetActive		(invitelimit);
		goInviteCountLabelNoReward.SetActive(!invitelimit);

		// 초대할수 있으면 정보 갱신
		if (invitelimit)
		{
			m_invitedCount = AccountManager.Instance.InviteFriendCount;

			UpdateInviteFriendCount();
			UpdateReward();
		}

		StartCoroutine(UpdateFriendList());

	}

	protected override void OnOut()
	{
		// Stops the slot-building coroutine first, so it cannot add slots after they are cleared.
		StopAllCoroutines();

		ClearRewardSlot();
		ClearFriendSlot();
	}
	
	public void CheckSelectAll()
	{
		// 슬롯 중에 체크 안 된 게 있는지 검사
		bool check = true;
		// The toggle ends up checked only when every slot is selected; an empty list leaves it
		// checked.
		foreach (var slot in m_listFriendSlots)
		{
			if (!slot.GetComponent<PanelPopupInviteFriendFacebookSlot>().IsSelected)
				check = false;
		}

		checkboxSelectAll.value = check;
	}
#endregion

#region Event Method
	void OnClickFunction(GameObject go)
	{
		if (go == this.btnSelectAll)
		{
			// The toggle has already flipped on this click, so its new value is pushed to every
			// slot.
			SelectAll(checkboxSelectAll.value);
		}
		else if (go == this.btnInvite)
		{
			// 선택된 게 없으면 그냥 괜찮습니다.
			List<string> inviteList = new List<string>();
			foreach (var slot in m_listFriendSlots)
			{
				var actualSlot = slot.GetComponent<PanelPopupInviteFriendFacebookSlot>();
				if (actualSlot.IsSelected)
					inviteList.Add(actualSlot.InviteToken);
			}

			// When nothing is selected, nothing is sent and the popup stays open.
			if (inviteList.Count != 0)
				FacebookManager.Instance.InviteFriend(Localization.Get("FacebookInvite_Message1"), inviteList.ToArray(), OnInviteFriendComplete);
		}
	}
	
	/// <summary>
	/// A failure does nothing. On success, if some IDs had already been invited, touches are
	/// blocked for up to 7 seconds while their names are fetched; otherwise the max-invite popup
	/// opens at 21 or more invites.
	/// </summary>
	void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
	{
		if (success)
		{
			Out();
		}

		if (success)
		{
			if (listOverlapFacebookIDs.Count > 0)
			{
				PopupUI.Instance.OpenTouchDefence(7.0f);
				FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, PlayWithFriendsUI.GetOverlapInviteUserName);
			}
			else
			{
				if (AccountManager.Instance.InviteFriendCount >= 21)
					PopupUI.Instance.OpenMaxInvite();
			}

		}
	}
	
	void UpdateInviteFriendCount()
	{
		lblInviteCount.text = Localization.Get("PlayWithFriends_InvitedCount", Localization.Get("Number", m_invitedCount));
		lblInviteFacebookCount.text = Localization.Get("PlayWithFriends_InvitedFacebookCount", FacebookManager.Instance.AppFriendList.Count);
	}
#endregion

#region Private Method
	private System.Collections.IEnumerator UpdateFriendList()
	{
		ClearFriendSlot();
		yield return null;

		// GetRange over the whole list copies it, so the loop below works on a fixed snapshot.
		List<FacebookInvitableFriend> listNoAppFriend = FacebookManager.Instance.InvitableFriendList.GetRange(0, FacebookManager.Instance.InvitableFriendList.Count);

		int startIdx = 0;
		int nCount = listNoAppFriend.Count;

		// Picks a random window of 50 consecutive friends. For example, with 80 friends startIdx
		// is drawn from 0 to 30; startIdx 12 gives nCount 62, and the loop covers indices 12 to
		// 61.
		if (nCount > MaxInviteFriendSlotCount)
		{
			startIdx = UnityEngine.Random.Range(0, listNoAppFriend.Count - MaxInviteFriendSlotCount + 1);
			nCount = MaxInviteFriendSlotCount + startIdx;
		}

		yield return null;

		// No sorting keeps insertion order; repositioning after each slot lets the grid grow one
		// row per frame.
		friendUiGrid.sorting = UIGrid.Sorting.None;
		for (int i = startIdx; i < nCount; ++i)
		{
			MakeFriendSlot(listNoAppFriend[i]);
			friendUiGrid.Reposition();
			yield return null;
		}
		// 초대 친구에 대해서만 Select All 디폴트 체크 상황으로 최초 진입.
		checkboxSelectAll.value = true;
		// Runs only after every slot exists, so all of them start checked.
		SelectAll(checkboxSelectAll.value);
	}

	private void UpdateReward()
	{
		ClearRewardSlot();
		
		// The six invite-count tiers, each in its own slot.
		MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_3),  false);
		MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_5),  false);
		MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_10), false);
		MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_20), false);
		MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_30), false);
		MakeRewardSlot(AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.InviteFriends_40), false);
		
		rewardUiGrid.sorting = UIGrid.Sorting.Alphabetic;		// 이게 있어야 1, 2, 3, 4, 5 숫자 순서대로 정렬 가능합니다.
		rewardUiGrid.Reposition();
	}

    private void ClearFriendSlot()
    {
		foreach (var slot in m_listFriendSlots)
		{
			// DestroyImmediate removes the slots at once, so a rebuild in the same frame does not
			// overlap old ones.
			DestroyImmediate(slot);
		}
		m_listFriendSlots.Clear();
    }

    private void ClearRewardSlot()
    {
		foreach (var slot in m_listRewardSlots)
		{
			DestroyImmediate(slot);
		}
		m_listRewardSlots.Clear();
    }

    private void MakeFriendSlot(FacebookInvitableFriend info)
    {
        // Cloned from the hidden template and parented under the grid with its local transform
        // kept.
        GameObject slot = (GameObject)Instantiate(friendOriginalSlot);
        slot.SetActive(true);
		PanelPopupInviteFriendFacebookSlot actualSlot = slot.GetComponent<PanelPopupInviteFriendFacebookSlot>();
		Utility.SetParentSaveChildLocalTranform(friendUiGrid.transform, slot.transform);
        actualSlot.Play(info, this);
		m_listFriendSlots.Add(slot);
    }

    /// <summary>
    /// Every call here passes false for isAppFriendReward.
    /// </summary>
    private void MakeRewardSlot(AccountRewardInfo info, bool isAppFriendReward)
    {
        GameObject slot = (GameObject)Instantiate(rewardOriginalSlot);
        slot.SetActive(true);
        PanelPlayWithFriendsInviteFriendsRewardSlot actualSlot = slot.GetComponent<PanelPlayWithFriendsInviteFriendsRewardSlot>();
        Utility.SetParentSaveChildLocalTranform(rewardUiGrid.transform, slot.transform);
        actualSlot.Play(info, isAppFriendReward);
        m_listRewardSlots.Add(slot);
    }

    private void SelectAll(bool select)
    {
		foreach (var slot in m_listFriendSlots)
		{
			slot.GetComponent<PanelPopupInviteFriendFacebookSlot>().SetCheckbox(select);
		}
	}
#endregion
}
