using System;
using System.Collections.Generic;
using System.Linq;
using BowlingKingWebCommon;
using Facebook.Unity;
using MiniJSON;
using UnityEngine;

/// <summary>
/// 페이스북 래퍼. 페이스북 SDK(Facebook.Unity.FB)에 로그인하고, 내 ID/이름/메일과 게임하는 친구, 초대할 수 있는 친구를 받아 둔다.
/// 게임 중에 로그인하면 웹 서버의 LoginFacebook 으로 계정을 연동하고 AccountManager.FacebookLogin 에 넘긴다 (OkLogin/CancelLogin 이 끝).
/// 메시지, 초대, 피드 대화창과 이름/사진 요청은 SDK 에 맡기고 결과를 콜백한다.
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

	private string					m_facebookID		= string.Empty;
	private string					m_facebookName		= string.Empty;
	private string					m_facebookEmail		= string.Empty;
	private bool					m_isFriendListLoaded	= true;
	private LoginCompleteDelegate	m_loginCallback		= null;
	private bool					m_isFacebookCheck	= false;

	public bool IsLoggedIn			{ get { return FB.IsLoggedIn && !string.IsNullOrEmpty(m_facebookID); } }
	/// <summary>
	/// 게임 중에 시작한 로그인을 확인하는 중 (다른 계정에 연동된 페이스북이면 바꿀지 묻는다).
	/// </summary>
	public bool IsFacebookCheck		{ get { return m_isFacebookCheck; } }
	public bool IsFriendListLoaded	{ get { return m_isFriendListLoaded; } }

	public string FacebookID		{ get { return m_facebookID; } }
	public string FacebookName		{ get { return m_facebookName; } }
	public string FacebookEmail		{ get { return m_facebookEmail; } }

	/// <summary>
	/// 게임을 하는 페이스북 친구 ID.
	/// </summary>
	public List<string> AppFriendList { get { return m_appFriendList; } }

	public List<FacebookInvitableFriend> InvitableFriendList { get { return m_invitableFriendList; } }

	/// <summary>
	/// SDK 초기화를 시작했으면 true (끝나면 콜백). 이미 로그인되어 있으면 내 정보와 친구 목록을 받아 둔다.
	/// </summary>
	public bool Init(InitCompleteDelegate callback)
	{
		FB.Init(() =>
		{
			LoadUser();
			if (callback != null)
				callback();
		});
		return true;
	}

	/// <summary>
	/// 페이스북에 로그인하고, 내 계정을 그 페이스북 ID 에 연동한다 (웹 서버 LoginFacebook -> AccountManager.FacebookLogin).
	/// 콜백은 OkLogin(성공) 또는 CancelLogin(실패) 에서 한 번 불린다.
	/// </summary>
	public void Login(LoginCompleteDelegate callback, bool isSkipFeedCheck = false)
	{
		m_loginCallback = callback;
		m_isFacebookCheck = true;
		FB.LogInWithReadPermissions(new List<string> { "public_profile", "email", "user_friends" }, result =>
		{
			if (result.Error == null && !result.Cancelled)
				LoadUser();

			if (IsLoggedIn)
				BKApi.Instance.LoginFacebook(AccountManager.Instance.UID, m_facebookID, m_facebookName, m_facebookEmail, OnLoginFacebook);
			else
				CancelLogin();
		});
	}

	private void OnLoginFacebook(bool isSuccess, int errorCode, string responseData)
	{
		if (!isSuccess)
		{
			CancelLogin();
			return;
		}

		// 연동된 계정의 UID, 레벨, 칩 (다른 계정이면 바꿀지 묻는 데 쓴다).
		Dictionary<string, object> json = Json.Deserialize(responseData) as Dictionary<string, object>;
		AccountManager.Instance.FacebookLogin(true, Convert.ToString(json[BKApi.UIDKey]), m_facebookID, m_facebookName, Convert.ToInt32(json[BKPacketKey.ActorLevel]), Convert.ToInt64(json[BKPacketKey.Chip]));
	}

	public void OkLogin()
	{
		EndLogin(true);
	}

	/// <summary>
	/// 취소하면 페이스북에서도 로그아웃한다 (다음 시작에 다른 계정으로 바뀌지 않도록).
	/// </summary>
	public void CancelLogin()
	{
		FB.LogOut();
		LoadUser();
		EndLogin(false);
	}

	private void EndLogin(bool success)
	{
		LoginCompleteDelegate callback = m_loginCallback;
		m_loginCallback = null;
		m_isFacebookCheck = false;
		if (callback != null)
			callback(success);
	}

	/// <summary>
	/// 내 ID/이름/메일과 친구 목록을 SDK 에서 다시 받는다 (로그인되어 있지 않으면 비운다).
	/// </summary>
	private void LoadUser()
	{
		m_facebookID = m_facebookName = m_facebookEmail = string.Empty;
		m_appFriendList.Clear();
		m_invitableFriendList.Clear();
		if (!FB.IsLoggedIn)
			return;

		m_isFriendListLoaded = false;
		FB.API("me?fields=id,name,email", HttpMethod.GET, result =>
		{
			if (result.Error != null)
				return;
			m_facebookID = Convert.ToString(result.ResultDictionary["id"]);
			m_facebookName = Convert.ToString(result.ResultDictionary["name"]);
			object email;
			if (result.ResultDictionary.TryGetValue("email", out email))
				m_facebookEmail = Convert.ToString(email);
		});
		FB.API("me/friends", HttpMethod.GET, result =>
		{
			foreach (Dictionary<string, object> friend in Data(result))
				m_appFriendList.Add(Convert.ToString(friend["id"]));
		});
		FB.API("me/invitable_friends?fields=name", HttpMethod.GET, result =>
		{
			foreach (Dictionary<string, object> friend in Data(result))
				m_invitableFriendList.Add(new FacebookInvitableFriend { inviteToken = Convert.ToString(friend["id"]), name = Convert.ToString(friend["name"]) });
			m_isFriendListLoaded = true;
		});
	}

	private static IEnumerable<Dictionary<string, object>> Data(IGraphResult result)
	{
		if (result.Error != null)
			return new Dictionary<string, object>[0];
		return ((IEnumerable<object>)result.ResultDictionary["data"]).Cast<Dictionary<string, object>>();
	}

	public void ClearUpdateProfileLoadInfo() { }

	public void FacebookPageLike() { }

	public void Feed(string linkUrl, string linkName, string description, string pictureUrl, string toFacebookID, FeedCompleteDelegate callback)
	{
		// 내 담벼락이면 받는 사람을 비운다.
		string toId = (toFacebookID == m_facebookID) ? string.Empty : toFacebookID;
		FB.FeedShare(toId, linkUrl, linkName, string.Empty, description, pictureUrl, string.Empty, result =>
		{
			if (callback != null)
				callback(result.Error == null && !result.Cancelled);
		});
	}

	public void InviteFriend(string message, InviteFriendCompleteDelegate callback)
	{
		InviteFriend(message, null, callback);
	}

	/// <summary>
	/// 초대 대화창. 초대한 친구 ID 는 AccountManager 에 남기고 (이미 초대한 친구는 listOverlapFacebookIDs), 콜백에는 초대 토큰을 준다.
	/// </summary>
	public void InviteFriend(string message, string[] inviteTokens, InviteFriendCompleteDelegate callback)
	{
		FB.AppRequest(message, inviteTokens, string.Empty, result =>
		{
			bool success = result.Error == null && !result.Cancelled;
			List<string> listOverlapFacebookIDs = new List<string>();
			if (success)
				AccountManager.Instance.AddInvitedFriend(result.To.ToList(), true, ref listOverlapFacebookIDs);
			if (callback != null)
				callback(success, success ? (inviteTokens ?? result.To.ToArray()) : new string[0], listOverlapFacebookIDs);
		});
	}

	public void SendMsgToFriend(string title, string message, string facebookID, SendMsgCompleteDelegate callback)
	{
		FB.AppRequest(message, new string[] { facebookID }, title, result =>
		{
			bool success = result.Error == null && !result.Cancelled;
			if (callback != null)
				callback(success, success ? result.To.ToArray() : new string[0]);
		});
	}

	public void GetListUserName(List<string> facebookIDs, UserNameListDelegate callback)
	{
		FB.API("?ids=" + string.Join(",", facebookIDs.ToArray()) + "&fields=name", HttpMethod.GET, result =>
		{
			List<string> names = new List<string>();
			if (result.Error == null)
			{
				foreach (string facebookID in facebookIDs)
				{
					object user;
					if (result.ResultDictionary.TryGetValue(facebookID, out user))
						names.Add(Convert.ToString(((Dictionary<string, object>)user)["name"]));
				}
			}
			if (callback != null)
				callback(result.Error == null, names);
		});
	}

	public void GetUserProfileTexture(string facebookID, UserProfileTextureDelegate callback)
	{
		FB.API(facebookID + "/picture?type=square", HttpMethod.GET, result =>
		{
			if (callback != null)
				callback(result.Error == null && result.Texture != null, result.Texture);
		});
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
