/*
 * Fills one row of the sleeping-friends list. Play sets the flag, requests the profile picture
 * asynchronously, and waits for the name to be updated before showing it. It also names the
 * GameObject after the facebookId so the parent can find the row. Send posts a feed to that
 * friend, and on success the row asks the parent to remove it.
 */
using System.Collections;
using UnityEngine;

public class PanelPopupSleepFriendSlot : MonoBehaviourObject
{
	public UITexture texFlag;
	public UITexture texPicture;

	public UILabel lblUsername;
	public GameObject btnMsgSend;


	// Private
	FriendInfo m_info;


	PanelPopupSleepFriends m_panelPopupSleepFriends;
	
	private void Awake()
	{
		UIEventListener.Get(btnMsgSend).onClick = OnClickFunction;
	}
	
	private void OnDisable()
	{
		// Stops the name-wait coroutine when the slot is disabled or destroyed by the parent.
		base.StopAllCoroutines();
	}

	IEnumerator UpdateNameLabel()
	{
		// Polls once per frame until the friend's name has been updated.
		while(m_info.isUpdatedName == false)
			yield return null;
		
		lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, m_info.name, m_info.uid);
	}

	public void Play(FriendInfo info, PanelPopupSleepFriends panelPopupSleepFriends)
	{
		m_info = info;
		m_panelPopupSleepFriends = panelPopupSleepFriends;
		
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.countryCode);
		
		FacebookManager.Instance.GetUserProfileTexture(info.facebookId, OnUserProfileTextureDelegate);

		StartCoroutine(UpdateNameLabel());
		gameObject.name = info.facebookId;
	}
	
	private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		// The texture arrives through a callback. The slot's picture is only set on success and
		// while texPicture is still present.
		if(success && texPicture != null)
		{
			texPicture.mainTexture = texture;
		}	
	}
	
	private void OnClickFunction(GameObject go)
	{
		if( go == btnMsgSend )
		{
			FacebookManager.Instance.Feed(Localization.Get("SNSFeed_LinkURL"), Localization.Get("SNSFeed_LinkName_WakeupFriend"), Localization.Get("SNSFeed_Description_WakeupFriend"), Localization.Get("SNSFeed_PictureUrl"), m_info.facebookId, OnFacebookFeedComplete);		
		}
	}
	
	private void OnFacebookFeedComplete(bool success)
	{
		if( success )
		{
			// The parent looks the row up by its GameObject name, which Play set to the
			// facebookId.
			m_panelPopupSleepFriends.DeleteFriendSlot(gameObject.name);

			FacebookManager.Instance.Save_FeedDayToFriend(m_info.facebookId);

			BKNetwork.Instance.NotifyFacebookInviteQuiescenceFriends(m_info.facebookId);
		}
	}

}
