/*
 * One friend row with a picture, a name and a checkbox. Play must run first: it stores the friend
 * info and the owning panel, then sets the picture from the default texture or starts an async
 * download. OnDestroy stops that row's download through a key made from the same picture URL.
 * Clicking the checkbox asks the panel to recompute its Select All state.
 */
using UnityEngine;

public class PanelPopupInviteFriendFacebookSlot : MonoBehaviour
{
	public UITexture				texPicture;
	public UILabel					lblUsername;
	public GameObject				btnSelect;
	public UIToggle					checkboxSelect;
	
	private PanelPopupInviteFriendFacebook	m_panelInviteFriendFacebook;
	private FacebookInvitableFriend			m_info;

	void OnDestroy()
	{
		WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_info.pictureUrl));
	}

	public void Play(FacebookInvitableFriend info, PanelPopupInviteFriendFacebook panelInviteFriendFacebook)
	{
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;

		m_panelInviteFriendFacebook = panelInviteFriendFacebook;
		m_info = info;
		if (info.isDefaultPicture)
		{
			texPicture.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
		}
		else
		{
			// The texture is applied later in OnUserProfileTextureDelegate.
			WWWManager.Instance.LoadWWWAsync(info.pictureUrl, OnUserProfileTextureDelegate);
		}
		lblUsername.text = info.name;
	}
	
	public void SetCheckbox(bool check)
	{
		checkboxSelect.isChecked = check;
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == this.btnSelect)
		{
			m_panelInviteFriendFacebook.CheckSelectAll();
		}
	}

	void OnUserProfileTextureDelegate(WWWManager.WWWObject wwwObject)
	{
		// A failed download keeps whatever texture was there before.
		if (WWWManager.IsSuccessWWWObject(wwwObject))
		{
			texPicture.mainTexture = wwwObject.Texture;
		}
	}
	
	/// <summary>
	/// Read directly from the toggle, so it reflects both user clicks and SetCheckbox.
	/// </summary>
	public bool IsSelected
	{
		get {
			return checkboxSelect.isChecked;
		}
	}
	public string InviteToken
	{
		get {
			return m_info.inviteToken;
		}
	}
}
