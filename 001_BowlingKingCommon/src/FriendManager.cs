using System.Collections.Generic;
using BKNetworkFrameworkCS;

/// <summary>
/// 친구 목록. UpdateFriendInfo 가 게임 서버에 RequestFriendsInfo 를 보내고, 서버의 SendFriendsInfo 가
/// SetFriendsInfo 로 목록을 채우면 IsUpdateFriendComplete 가 된다. 접속 중인 친구와 그 스테이지는
/// NotifyOnlineFriends(SetOnlineFriends), 한 친구의 접속 변화는 NotifyChangeFriendOnlineState(ChangeFriendOnlineState),
/// 차단은 Block/UnBlockFriendAck(SetBlocked)로 들어온다.
/// </summary>
public class FriendManager
{
	static FriendManager s_instance;
	public static FriendManager Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new FriendManager();
			return s_instance;
		}
	}

	private List<FriendInfo>		m_friendInfos			= new List<FriendInfo>();
	private Dictionary<string, int>	m_dicOnlineFriendStage	= new Dictionary<string, int>();	// uid, stageID
	private List<int>				m_listInvitedPID		= new List<int>();

	private bool	m_isUpdateFriendComplete	= false;
	private bool	m_isUpdatingFriendInfo		= false;
	private int		m_fbFriendCount				= 0;

	public PanelPlayWithFriends panelPlayWithFriends = null;

	public List<FriendInfo> FriendInfos { get { return m_friendInfos; } }

	public bool IsUpdateFriendComplete
	{
		get { return m_isUpdateFriendComplete; }
		set { m_isUpdateFriendComplete = value; }
	}

	public bool IsUpdatingFriendInfo { get { return m_isUpdatingFriendInfo; } }

	public int FBFriendCount { get { return m_fbFriendCount; } }

	//------------------------------------------------------

	public void UpdateFriendInfo()
	{
		m_isUpdatingFriendInfo = true;
		m_isUpdateFriendComplete = false;

		BKNetwork.Instance.RequestFriendsInfo(new List<string>(FacebookManager.Instance.AppFriendList));
	}

	/// <summary>
	/// SendFriendsInfo: 목록 전체를 바꾼다. 전적은 친구 UID 로 찾는다.
	/// </summary>
	public void SetFriendsInfo(List<CFriendInfo> listFriendsInfo, Dictionary<string, CFriendInfo_BattleData> dicFriendsBattleData)
	{
		m_friendInfos.Clear();
		m_fbFriendCount = 0;

		if (listFriendsInfo != null)
		{
			foreach (CFriendInfo info in listFriendsInfo)
			{
				CFriendInfo_BattleData battleData = null;
				if (dicFriendsBattleData != null)
					dicFriendsBattleData.TryGetValue(info.strUID, out battleData);

				FriendInfo friendInfo = new FriendInfo(info, battleData);
				m_friendInfos.Add(friendInfo);

				if (friendInfo.friendType == CommonDefine.FriendType.FacebookFriend)
					++m_fbFriendCount;
			}
		}

		m_isUpdatingFriendInfo = false;
		m_isUpdateFriendComplete = true;
	}

	/// <summary>
	/// NotifyOnlineFriends: 접속 중인 친구 UID 와 그 친구가 있는 스테이지.
	/// </summary>
	public void SetOnlineFriends(Dictionary<string, int> dicOnlineFriends)
	{
		m_dicOnlineFriendStage = (dicOnlineFriends != null) ? new Dictionary<string, int>(dicOnlineFriends) : new Dictionary<string, int>();

		foreach (FriendInfo info in m_friendInfos)
		{
			info.isOnline = m_dicOnlineFriendStage.ContainsKey(info.uid);
		}
	}

	/// <summary>
	/// NotifyChangeFriendOnlineState: 바뀐 친구를 돌려준다 (목록에 없으면 null).
	/// </summary>
	public FriendInfo ChangeFriendOnlineState(string uid, bool isOnline, bool isOnLineOnOff)
	{
		FriendInfo info = GetFriendInfo(uid);
		if (info != null)
		{
			info.isOnline = isOnline;
			info.isOnLineOnOff = isOnLineOnOff;
		}

		if (!isOnline)
			m_dicOnlineFriendStage.Remove(uid);

		return info;
	}

	public void SetBlocked(string uid, bool isBlocked)
	{
		FriendInfo info = GetFriendInfo(uid);
		if (info != null)
			info.isBlocked = isBlocked;
	}

	//------------------------------------------------------

	public FriendInfo GetFriendInfo(string uid)
	{
		return m_friendInfos.Find(info => info.uid == uid);
	}

	public FriendInfo GetFriendInfo(int pid)
	{
		return m_friendInfos.Find(info => info.pid == pid);
	}

	public bool IsFriend(int pid)
	{
		FriendInfo info = GetFriendInfo(pid);
		return info != null && info.isAccept;
	}

	public bool IsInvited(int pid)
	{
		return m_listInvitedPID.Contains(pid);
	}

	/// <summary>
	/// 보낸 게임 친구 요청을 기억한다 (요청은 부른 곳이 이미 보냈다). 같은 상대에게 다시 보내지 않도록.
	/// </summary>
	public void InvitedFriend(int pid)
	{
		if (IsInvited(pid))
			return;

		m_listInvitedPID.Add(pid);
	}

	public int GetOnlineFriendCount()
	{
		return m_friendInfos.FindAll(info => info.isOnline && info.isAccept && !info.isBlocked).Count;
	}

	/// <summary>
	/// 해당 스테이지에 있는 접속 중인 친구 UID.
	/// </summary>
	public List<string> GetStageUser(int stageID)
	{
		List<string> list = new List<string>();
		foreach (KeyValuePair<string, int> pair in m_dicOnlineFriendStage)
		{
			if (pair.Value == stageID)
				list.Add(pair.Key);
		}
		return list;
	}

	/// <summary>
	/// 부재 중 도전해 온 친구가 있으면 알림을 열고 true.
	/// </summary>
	public bool OfflineFriendAlarm()
	{
		PlayWithFriendManager.OfflineChallengerInfo challenger = PlayWithFriendManager.Instance.GetOfflineChallenger();
		if (challenger == null)
			return false;

		FriendInfo info = GetFriendInfo(challenger.uid);
		if (info == null)
			return false;

		PlayWithFriendsUI.Instance.OpenFriendOnline(info, challenger.i64Chip, challenger.iLevel, PanelFriendOnline.AlarmType.Offline_Challenger);
		return true;
	}
}
