using System.Collections.Generic;
using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary>
/// This week's challenge: the stages the server sent, the local player's state on each (best score,
/// cleared), friends' progress, the time to the next weekly update, and whether the server is
/// updating the challenge now (the map waits for it).
/// </summary>
public class WeeklyChallengeInfo
{
	public delegate void NotifyUpdateServer(bool bIsUpdate);

	static WeeklyChallengeInfo s_instance = null;

	List<CNetWeeklyChallenge> m_listWeeklyChallengeInfo = new List<CNetWeeklyChallenge>();
	Dictionary<int, CNetWeeklyChallengeState> m_dicState = new Dictionary<int, CNetWeeklyChallengeState>();
	Dictionary<int, List<CNetWeeklyChallengeFriendState>> m_dicFriendState = new Dictionary<int, List<CNetWeeklyChallengeFriendState>>();
	long m_nextUpdateRemainTime;
	float m_receiveTime;
	bool m_bIsUpdateServer;
	NotifyUpdateServer m_notifyUpdateServer;

	public static WeeklyChallengeInfo Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new WeeklyChallengeInfo();
			}
			return s_instance;
		}
	}

	public List<CNetWeeklyChallenge> listWeeklyChallengeInfo { get { return m_listWeeklyChallengeInfo; } }

	/// <summary>
	/// States by challenge ID; its count is the number of stages reached.
	/// </summary>
	public Dictionary<int, CNetWeeklyChallengeState> DicWeeklyChallengeState { get { return m_dicState; } }

	public bool bIsUpdateServer { get { return m_bIsUpdateServer; } }

	/// <summary>
	/// Seconds to the next weekly update, counting down from when the server sent it.
	/// </summary>
	public long NextUpdateRemainTime
	{
		get { return System.Math.Max(0L, m_nextUpdateRemainTime - (long)(TimeHelper.realtimeSinceStartup - m_receiveTime)); }
	}

	/// <summary>
	/// The stage being played: the first one not yet cleared, or the last one when all are.
	/// </summary>
	public int CurChallengeID
	{
		get
		{
			foreach (CNetWeeklyChallenge challenge in m_listWeeklyChallengeInfo)
			{
				CNetWeeklyChallengeState state = GetState(challenge.i32ChallengeID);
				if (state == null || state.bIsClear == false)
				{
					return challenge.i32ChallengeID;
				}
			}
			return m_listWeeklyChallengeInfo.Count > 0 ? m_listWeeklyChallengeInfo[m_listWeeklyChallengeInfo.Count - 1].i32ChallengeID : 0;
		}
	}

	/// <summary>
	/// A new week's stages arrive once the server has finished updating.
	/// </summary>
	public void SetInfo(List<CNetWeeklyChallenge> listWeeklyChallengeInfo, long nextUpdateRemainTime)
	{
		m_listWeeklyChallengeInfo = listWeeklyChallengeInfo ?? new List<CNetWeeklyChallenge>();
		m_nextUpdateRemainTime = nextUpdateRemainTime;
		m_receiveTime = TimeHelper.realtimeSinceStartup;
		SetUpdateServer(false);
	}

	public void SetState(List<CNetWeeklyChallengeState> listWeeklyChallengeState)
	{
		m_dicState.Clear();
		if (listWeeklyChallengeState == null) return;

		foreach (CNetWeeklyChallengeState state in listWeeklyChallengeState)
		{
			m_dicState[state.i32ChallengeID] = state;
		}
	}

	public void SetFriendState(List<CNetWeeklyChallengeFriendState> listFriendState)
	{
		m_dicFriendState.Clear();
		if (listFriendState == null) return;

		foreach (CNetWeeklyChallengeFriendState state in listFriendState)
		{
			if (m_dicFriendState.ContainsKey(state.i32ChallengeID) == false)
			{
				m_dicFriendState.Add(state.i32ChallengeID, new List<CNetWeeklyChallengeFriendState>());
			}
			m_dicFriendState[state.i32ChallengeID].Add(state);
		}
	}

	public void SetUpdateServer(bool bIsUpdate)
	{
		m_bIsUpdateServer = bIsUpdate;
		if (m_notifyUpdateServer != null)
		{
			m_notifyUpdateServer(bIsUpdate);
		}
	}

	public void AddNotifyUpdateServerDelegate(NotifyUpdateServer notifyUpdateServer)
	{
		m_notifyUpdateServer += notifyUpdateServer;
	}

	public void DeleteNotifyUpdateServerDelegate(NotifyUpdateServer notifyUpdateServer)
	{
		m_notifyUpdateServer -= notifyUpdateServer;
	}

	public CNetWeeklyChallengeState GetState(int challengeID)
	{
		CNetWeeklyChallengeState state = null;
		m_dicState.TryGetValue(challengeID, out state);
		return state;
	}

	public List<CNetWeeklyChallengeFriendState> GetFriendState(int challengeID)
	{
		List<CNetWeeklyChallengeFriendState> list = null;
		m_dicFriendState.TryGetValue(challengeID, out list);
		return list;
	}

	/// <summary>
	/// The week's last stage is cleared.
	/// </summary>
	public bool CheckClearLastStage()
	{
		int count = Mathf.Min(ShardConfigInfo.Instance.ChallengeTotalCount, m_listWeeklyChallengeInfo.Count);
		if (count <= 0)
		{
			return false;
		}
		CNetWeeklyChallengeState state = GetState(m_listWeeklyChallengeInfo[count - 1].i32ChallengeID);
		return state != null && state.bIsClear;
	}
}
