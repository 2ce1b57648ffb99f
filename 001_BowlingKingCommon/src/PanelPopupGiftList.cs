/*
 * Gift list popup with two tabs, free chips and the gift box. OnIn resets the tab and opens the
 * gift box tab once the friend update is complete, starting the update and waiting in a coroutine
 * if needed. SelectTap syncs the toggles, content objects and title, and fills the gift box
 * through PanelInfoBox; RemoveSlot passes slot removals on to that same box. The invite button
 * opens the invite flow when logged in with Facebook and starts a login otherwise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelPopupGiftList : UIPopupPanel
{
	enum TapType
	{
		None	= 0,
		FreeChip,
		GiftBox,
	}
	
	public GameObject		goLoading;
	
	public UILabel	m_LabelFreeChipDesc;
	
	
	public UILabel			m_LabelTitle;
	public GameObject		goFreeChip;
	public GameObject		goGiftBox;
	
	public UIToggle 		checkboxFreeChip;
	public UIToggle 		checkboxGiftBox;
	
	public GameObject		m_btnFreeChip;
	public GameObject		m_btnGiftBox;
	public GameObject		m_btnClose;
	public GameObject		m_btnInvite;
	
	public PanelInfoBox		m_PanelInfoBox;
	
	/// <summary>
	/// OnIn sets None, which no button selects, so the next SelectTap call is not skipped by the
	/// same-tab check.
	/// </summary>
	TapType m_tap;
		
	Dictionary<int, GameObject>  m_listSlots = new Dictionary<int, GameObject>();
	
	public PanelPopupInviteFriendsList panelInviteFriendsList { get { return PrefabManager.Instance.panelInviteFriendsList; } }	
	
	void Awake()
	{
		UIEventListener.Get(m_btnClose)				.onClick = OnClickFunction;
		UIEventListener.Get(m_btnFreeChip)			.onClick = OnClickFunction;
		UIEventListener.Get(m_btnGiftBox)			.onClick = OnClickFunction;
		UIEventListener.Get(m_btnInvite)			.onClick = OnClickFunction;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		m_tap = TapType.None;
		goLoading.SetActive(false);
		
		if (FriendManager.Instance.IsUpdateFriendComplete == true)
		{
			SelectTap(TapType.GiftBox);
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
	
	void OnClickFunction( GameObject go)
	{
		if (go == m_btnClose)
		{
			OutNow();
		}
		else if (go == m_btnFreeChip)
		{
			SelectTap(TapType.FreeChip);
		}
		else if (go == m_btnGiftBox)
		{
			SelectTap(TapType.GiftBox);
		}
		else if (go == m_btnInvite)
		{
			if (AccountManager.Instance.IsFacebookLogin == true)
			{
				InviteFriendManager.Instance.OpenInviteFriend(null);
			}
			else
			{
				FacebookManager.Instance.Login(OnFacebookLoginComplete, true);
			}
		}
	}
	
	void OnFacebookLoginComplete(bool success)
	{
	}
	
	void SelectTap(TapType tap)
	{
		// Selecting the current tab again does nothing, so PanelInfoBox.Play is not rerun.
		if (m_tap == tap)					return;
		
		m_tap = tap;
		checkboxFreeChip.isChecked 	= (m_tap == TapType.FreeChip)?	true : false;
		checkboxGiftBox.isChecked	= (m_tap == TapType.GiftBox)?	true : false;
		goFreeChip.SetActive(m_tap == TapType.FreeChip);
		goGiftBox.SetActive(m_tap == TapType.GiftBox);
		
		switch(m_tap)
		{
		case TapType.FreeChip:
			
			// The description takes the gift chip expiry hours from shard config.
			m_LabelFreeChipDesc.text = Localization.Get("PanelPopupGiftList_FreeDesc", ShardConfigInfo.Instance.GiftChipExpireHours);
			m_LabelTitle.text = Localization.Get("PanelPopupGiftList_Free");
			break;

		case TapType.GiftBox:
			
			m_LabelTitle.text = Localization.Get("PanelPopupGiftList_InBox");
			m_PanelInfoBox.Play();
			break;
		}
	}
	
	public void RemoveSlot(int nSlotIndex)
	{
		m_PanelInfoBox.RemoveSlot(nSlotIndex);
	}
	
	IEnumerator UpdateReadyFriendList()
	{
		goLoading.SetActive(true);
		
		while (!FriendManager.Instance.IsUpdateFriendComplete)
		{
			yield return null;
		}
		
		// The tab is selected before the loading indicator is hidden.
		SelectTap(TapType.GiftBox);
		goLoading.SetActive(false);
	}
}
