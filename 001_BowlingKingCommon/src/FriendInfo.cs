using System;
using BKNetworkFrameworkCS;

/// <summary>
/// 친구 한 명. 게임 서버가 SendFriendsInfo 로 보낸 CFriendInfo 와 전적(CFriendInfo_BattleData)에서 만든다.
/// 접속 상태는 NotifyOnlineFriends/NotifyChangeFriendOnlineState 로 바뀐다.
/// </summary>
public class FriendInfo
{
	public string					uid				= string.Empty;
	public int						pid;
	public string					name			= string.Empty;
	public string					facebookId		= string.Empty;
	public string					countryCode		= string.Empty;
	public CommonDefine.FriendType	friendType		= CommonDefine.FriendType.InGameFriend;
	public bool						isFacebookLogin;
	public bool						isAccept;			// 친구 수락됨 (false 면 받은 친구 요청)
	public bool						isBlocked;
	public bool						isOnline;
	public bool						isOnLineOnOff;		// 친구의 접속 알림 공개 옵션
	public bool						isUpdatedName	= true;
	public DateTime					lastLoginTime;

	public int						i32WinCnt;
	public int						i32LoseCnt;
	public int						i32DrawCnt;

	public FriendInfo(CFriendInfo info, CFriendInfo_BattleData battleData)
	{
		uid				= info.strUID;
		pid				= info.i32PID;
		name			= info.strNickName;
		facebookId		= info.strFacebookUID;
		countryCode		= info.strCountryCode;
		friendType		= (CommonDefine.FriendType)info.btFriendType;
		isFacebookLogin	= !string.IsNullOrEmpty(info.strFacebookUID);
		isAccept		= info.bIsAccept;
		isBlocked		= info.bIsBlocked;
		isOnline		= info.bIsOnline;
		isOnLineOnOff	= info.bIsOnLineOnOff;
		lastLoginTime	= info.dtLastLoginTime;

		if (battleData != null)
		{
			i32WinCnt	= battleData.i32WinCnt;
			i32LoseCnt	= battleData.i32LoseCnt;
			i32DrawCnt	= battleData.i32DrawCnt;
		}
	}
}
