using System.Collections.Generic;
using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary>
/// Friend mark on a weekly challenge stage: how many friends stand there. A tap opens the stage's
/// friend list; only one list is open at a time, and tapping the map closes it.
/// </summary>
public class SingleFriends : MonoBehaviour
{
	public UILabel		m_labelCount;
	public GameObject	m_goFriendList;

	private static SingleFriends s_openFriendList;

	private void Awake()
	{
		UIEventListener.Get(gameObject).onClick = OnClickFunction;
	}

	public void SetFriend(List<CNetWeeklyChallengeFriendState> info)
	{
		m_labelCount.text = info.Count.ToString();
		m_goFriendList.SetActive(false);
	}

	public static void CloseFriendList()
	{
		if (s_openFriendList != null)
		{
			s_openFriendList.m_goFriendList.SetActive(false);
		}
		s_openFriendList = null;
	}

	private void OnClickFunction(GameObject go)
	{
		bool isOpen = (s_openFriendList == this);
		CloseFriendList();
		if (isOpen == false)
		{
			m_goFriendList.SetActive(true);
			s_openFriendList = this;
		}
	}
}
