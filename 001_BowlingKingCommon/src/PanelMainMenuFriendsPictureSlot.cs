/*
 * Represents one friend in the main-menu friend picture grid. It shows the friend's Facebook
 * profile picture, or the default picture for friends who are not on Facebook. Clicking it starts
 * a Play With Friends setup against that friend and moves the main menu to stage selection.
 */
using UnityEngine;

public class PanelMainMenuFriendsPictureSlot : MonoBehaviour 
{
	public UITexture texProfile;
	public GameObject btnFriend;
	
	private FriendInfo m_info;
	
	void Awake()
	{
		UIEventListener.Get(btnFriend).onClick = OnClickFunction;
	}
	
	public void Play(FriendInfo info)
	{
		m_info = info;
		LoadProfile();
	}
	
	private void LoadProfile()
	{
		if(m_info.isFacebookLogin)
		{
			// The texture arrives through a callback, so it may come back after this slot has been
			// destroyed.
			FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
	
	private void GetUserProfileTextureCallback(bool success, Texture2D texture)
	{
		// A destroyed Unity component compares equal to null. The check therefore keeps a late
		// callback from writing into a removed slot.
		if(success && texProfile != null)
		{
			texProfile.mainTexture = texture;
		}
	}
	
	private void OnClickFunction(GameObject go)
	{
		if (btnFriend == go)
		{
			// Prepares the friend battle with this friend's identifiers first, then changes the
			// menu state and both the UI mode and game mode to PlayWithFriends.
			PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode, false);
			PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
			GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
		}
	}
}
