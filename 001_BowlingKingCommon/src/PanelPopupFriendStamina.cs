/*
 * Shows the stamina gift popup. When the player is logged in with Facebook, it waits for the
 * friend list to finish updating. It then builds one slot per accepted Facebook friend who can be
 * sent stamina or asked for it, and shows the daily send and request counts as sprite fills and
 * labels. When the player is not logged in, it offers a Facebook login button and, if the shard
 * config allows, the chip reward for logging in. Network ack delegates set in OnEnable raise the
 * counts by one, and OnDisable clears them. After a successful login, OnUpdate waits for the
 * friend update, then closes the panel and requests gift box info.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupFriendStamina : UIPopupPanel
{
	public GameObject goLoading;
	public GameObject btnInvite;
	public GameObject goLoginGift;
	public GameObject goLoginNoReward;
	public UILabel labelRewardChip;
	public GameObject btnFacebookLogin;
	
	public UISprite m_SpriteSendCount;
	public UILabel m_LabelSendCount;
	public UISprite m_SpriteReqCount;
	public UILabel m_LabelReqCount;
	
	public UIGrid			uiGrid;
	public GameObject		originalSlot;
	
	public GameObject		btnClose;
	
	List<GameObject> m_listSlot = new List<GameObject>();
	
	/// <summary>
	/// Last count shown; the ack delegates increment from these, so SetSendCount and SetReqCount
	/// must always store the value they display.
	/// </summary>
	int m_nSendCount;
	int m_nReqCount;
	
	public PanelPopupInviteFriendsList panelInviteFriendsList { get { return PrefabManager.Instance.panelInviteFriendsList; } }	
	
	/// <summary>
	/// Set only after a successful Facebook login; OnUpdate polls the friend update while it is
	/// true, and OnIn resets it each time the panel opens.
	/// </summary>
	bool m_bUpdateLoginin;
	
	void Awake()
	{
		UIEventListener.Get(btnClose)			.onClick = OnClickFunction;
		UIEventListener.Get(btnFacebookLogin) 	.onClick = OnClickFunction;
		UIEventListener.Get(btnInvite)			.onClick = OnClickFunction;
	}
	
	void OnEnable()
	{
		// Registered on each enable and cleared in Disable, so acks that arrive while the panel is
		// hidden do not touch these widgets.
		BKNetwork.Instance.SetUpdatetSendItemCountAckDelegate(UpdatetSendItemCountAckDelegate);
		BKNetwork.Instance.SetUpdateReqItemCountAckDelegate(UpdateReqItemCountAckDelegate);
	}
	
	void OnDisable()
	{
		Disable();
	}
	
	void Disable()
	{
		BKNetwork.Instance.SetUpdatetSendItemCountAckDelegate(null);
		BKNetwork.Instance.SetUpdateReqItemCountAckDelegate(null);
	}
	
	void UpdatetSendItemCountAckDelegate()
	{
		// Pre-increment stores and shows the new value, e.g. a count of 3 becomes 4.
		SetSendCount(++m_nSendCount);
	}
	
	void UpdateReqItemCountAckDelegate()
	{
		SetReqCount(++m_nReqCount);
	}
	
	/// <summary>
	/// Started by OnIn while friends are still updating; it checks once per frame, then builds the
	/// same list as the completed branch of OnIn.
	/// </summary>
	IEnumerator UpdateReadyFriendList()
	{
		goLoading.SetActive(true);
		
		while (!FriendManager.Instance.IsUpdateFriendComplete)
		{
			yield return null;
		}
		
		goLoading.SetActive(false);
		
		UpdateFriendList();
		btnFacebookLogin	.SetActive(false);
		btnInvite			.SetActive(true);
		
		uiGrid.Reposition();		
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		if (isFirstCall)
		{
			// The template slot stays hidden; MakeSlot clones it and activates each copy.
			originalSlot.SetActive(false);
		}
		
		m_bUpdateLoginin = false;
		
		goLoading.SetActive(false);
		if (AccountManager.Instance.IsFacebookLogin == true)
		{
			if (FriendManager.Instance.IsUpdateFriendComplete == true)
			{
				UpdateFriendList();
				btnFacebookLogin	.SetActive(false);
				btnInvite			.SetActive(true);
				
				uiGrid.Reposition();
			}
			else
			{
				if (FriendManager.Instance.IsUpdatingFriendInfo == false)
				{
					FriendManager.Instance.UpdateFriendInfo();
				}
				
				// Started by name string, so this must match the coroutine method name.
				StartCoroutine("UpdateReadyFriendList");
			}
		}
		else
		{
			// Without a Facebook login, no friend slots are built and both counters read zero.
			SetSendCount(0);
			SetReqCount(0);
			btnFacebookLogin	.SetActive(true);
			btnInvite			.SetActive(false);
			
			bool bGift = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
			goLoginGift		.SetActive(bGift);
			goLoginNoReward	.SetActive(!bGift);
			
			if (bGift == true)
			{
				AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
				// A missing reward entry shows 0 chips.
				int value = (rewardInfo != null)? rewardInfo.rewardCost : 0;
				
				labelRewardChip.text = Localization.Get("FacebookLoginAd_Chip", value);
			}
		}
	}
	
	void ClearSlot()
	{
		foreach (GameObject item in m_listSlot)
		{
			// DestroyImmediate removes the old slots in the same frame, so the grid reposition
			// that follows sees only the new ones.
			DestroyImmediate(item);
		}
	}
	
	void UpdateFriendList()
	{
		ClearSlot();
		
		SetSendCount(GiftBoxManager.Instance.DicStaminaSendHistory.Count);
		SetReqCount(GiftBoxManager.Instance.DicStaminaPesterHistory.Count);
		
		// Drops the references only after ClearSlot has destroyed the objects.
		m_listSlot.Clear();
		
		List<FriendInfo> listFriend = new List<FriendInfo>(FriendManager.Instance.FriendInfos);
		
		int nSlotCount = listFriend.Count;
		
		for (int i = 0; i < nSlotCount; i++)
		{
			FriendInfo info = listFriend[i];
			
			// 승낙된친구만 나타냄.
			if (info.isAccept == false)					continue;
			// 페이스북 로그인이 아닌 친구.
			if (info.isFacebookLogin == false)			continue;
			// 보낼수도, 응할수도 없으면 패스
			if (!GiftBoxManager.Instance.CanSendStamina(info.uid) && !GiftBoxManager.Instance.CanReqStamina(info.uid))	continue;
			
			// The index is the position in the full friend list, not among kept slots, so names
			// can skip numbers, e.g. 000 then 002.
			GameObject goSlot = MakeSlot(info, i);
			
			m_listSlot.Add(goSlot);
		}
	}
	
    GameObject MakeSlot(FriendInfo info, int nSlotIndex)
	{	
		GameObject goSlot = Instantiate(originalSlot) as GameObject;
		goSlot.SetActive(true);
		
		PanelPlayerStaminaSlot slot = goSlot.GetComponent<PanelPlayerStaminaSlot>();
		
		// Three-digit zero-padded name, e.g. index 7 gives "007".
		goSlot.name = string.Format("{0:000}", nSlotIndex);
		
		slot.Play(info, BKNetworkFrameworkCS.RewardType.Stamina);
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
		
		return goSlot;
	}
	
	void SetSendCount(int nCount)
	{
		m_nSendCount = nCount;
		
		// Fill is the count over the daily maximum, e.g. 3 of 10 gives 0.3.
		m_SpriteSendCount.fillAmount = (nCount / (float)ShardConfigInfo.Instance.DailyMaxSend);
		m_LabelSendCount.text = Localization.Get("PanelPopupGiftList_GiftCount", nCount, ShardConfigInfo.Instance.DailyMaxSend);
	}
	
	void SetReqCount(int nCount)
	{
		m_nReqCount = nCount;
		
		m_SpriteReqCount.fillAmount = (nCount / (float)ShardConfigInfo.Instance.DailyMaxSend);
		m_LabelReqCount.text = Localization.Get("PanelPopupGiftList_ReqCount", nCount, ShardConfigInfo.Instance.DailyMaxSend);
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnFacebookLogin)
		{
			FacebookManager.Instance.Login(OnFacebookLoginComplete, true);
			// The touch blocker stays open until the login fails or OnUpdate sees the friend
			// update complete.
			UIPopupPanelManager.Instance.OpenTouchDefence(0f);
		}
		else if (go == btnInvite)
		{
			InviteFriendManager.Instance.OpenInviteFriend(null);
		}
		else if (go == btnClose)
		{
			OutNow();
		}
	}
	
	void OnFacebookLoginComplete(bool success)
	{
		if (success == true)
		{
			m_bUpdateLoginin = true;
			// Resetting the flag makes OnUpdate wait for a fresh friend update after the login.
			FriendManager.Instance.IsUpdateFriendComplete = false;
		}
		else
		{
			UIPopupPanelManager.Instance.CloseTouchDefence();
		}
	}
	
	protected override void OnUpdate()
	{
		if (m_bUpdateLoginin == true)
		{
			if (FriendManager.Instance.IsUpdateFriendComplete == true)
			{
				m_bUpdateLoginin = false;
				
				UIPopupPanelManager.Instance.CloseTouchDefence();
				
				OutNow();
				
				// Requested after the panel is closed.
				BKNetwork.Instance.GiftBoxInfoReq(false, true);
			}
		}
	}
}
