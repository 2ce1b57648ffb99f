using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 페이스북 래퍼. 로그인 서비스가 없으므로 로그인되지 않은 상태로 남는다: Init 은 false 를 돌려주고,
/// Login, 피드, 초대, 메시지, 이름/사진 요청은 모두 실패로 콜백한다. 친구 목록은 비어 있다.
/// </summary>
public class FacebookManager
{
	public delegate void InitCompleteDelegate();
	public delegate void LoginCompleteDelegate(bool success);
	public delegate void FeedCompleteDelegate(bool success);
	public delegate void InviteFriendCompleteDelegate(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs);
	public delegate void SendMsgCompleteDelegate(bool success, string[] inviteIds);
	public delegate void UserNameListDelegate(bool success, List<string> strNames);
	public delegate void UserProfileTextureDelegate(bool success, Texture2D texture);

	private const string playerpref_feeddaytofriend = "FeedDay_";

	static FacebookManager s_instance;
	public static FacebookManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new FacebookManager();
			return s_instance;
		}
	}

	private List<string>					m_appFriendList			= new List<string>();
	private List<FacebookInvitableFriend>	m_invitableFriendList	= new List<FacebookInvitableFriend>();

	public bool IsLoggedIn			{ get { return false; } }
	public bool IsFacebookCheck		{ get { return false; } }
	public bool IsFriendListLoaded	{ get { return true; } }

	public string FacebookID		{ get { return string.Empty; } }
	public string FacebookName		{ get { return string.Empty; } }
	public string FacebookEmail		{ get { return string.Empty; } }

	/// <summary>
	/// 게임을 하는 페이스북 친구 ID.
	/// </summary>
	public List<string> AppFriendList { get { return m_appFriendList; } }

	public List<FacebookInvitableFriend> InvitableFriendList { get { return m_invitableFriendList; } }

	/// <summary>
	/// SDK 초기화를 시작했으면 true (끝나면 콜백). SDK 가 없으므로 false.
	/// </summary>
	public bool Init(InitCompleteDelegate callback)
	{
		return false;
	}

	public void Login(LoginCompleteDelegate callback, bool isSkipFeedCheck = false)
	{
		if (callback != null)
			callback(false);
	}

	public void OkLogin() { }

	public void CancelLogin() { }

	public void ClearUpdateProfileLoadInfo() { }

	public void FacebookPageLike() { }

	public void Feed(string linkUrl, string linkName, string description, string pictureUrl, string toFacebookID, FeedCompleteDelegate callback)
	{
		if (callback != null)
			callback(false);
	}

	public void InviteFriend(string message, InviteFriendCompleteDelegate callback)
	{
		InviteFriend(message, null, callback);
	}

	public void InviteFriend(string message, string[] inviteTokens, InviteFriendCompleteDelegate callback)
	{
		if (callback != null)
			callback(false, new string[0], new List<string>());
	}

	public void SendMsgToFriend(string title, string message, string facebookID, SendMsgCompleteDelegate callback)
	{
		if (callback != null)
			callback(false, new string[0]);
	}

	public void GetListUserName(List<string> facebookIDs, UserNameListDelegate callback)
	{
		if (callback != null)
			callback(false, new List<string>());
	}

	public void GetUserProfileTexture(string facebookID, UserProfileTextureDelegate callback)
	{
		if (callback != null)
			callback(false, null);
	}

	/// <summary>
	/// 같은 친구에게는 하루 한 번만 피드를 보낸다.
	/// </summary>
	public bool CanFeedToFriend(string facebookID)
	{
		return PlayerPrefs.GetInt(playerpref_feeddaytofriend + facebookID, 0) != Utility.DayCount();
	}

	public void Save_FeedDayToFriend(string facebookID)
	{
		PlayerPrefs.SetInt(playerpref_feeddaytofriend + facebookID, Utility.DayCount());
	}
}
