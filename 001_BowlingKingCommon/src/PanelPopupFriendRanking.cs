/*
 * Builds the friend ranking view for one ranking type. Play stores the type and restarts the
 * UpdateRank coroutine. That coroutine requests the list and rebuilds the reward slots, then shows
 * a loading indicator until the list is complete. It then fills the player's own slot and the rank
 * slots. Rank slots cover the listed entries plus friends missing from the list, and both grids
 * sort children by zero-padded names. Update refreshes the season countdown as it crosses a day or
 * hour boundary, or a minute boundary when under one day.
 */
using System;
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using BKNetworkFrameworkCS;


public class PanelPopupFriendRanking : MonoBehaviour {
	
	
	public GameObject m_ObjLoading = null;
	public GameObject BtnInvite = null;
	public GameObject BtnInfo = null;
	public GameObject BtnLastRank = null;
	
	public UILabel labelSeasonEndRemainTime = null;
	
	public GameObject ObjOrgRankSlot = null;
	public UIGrid uiOrgRankSloGrid = null;
	public GameObject ObjOrgRewardSlot = null;
	public UIGrid uiOrgRewardSloGrid = null;
	public PanelPopupTotalRankingSlot m_RankMySlot = null;
	
	/// <summary>
	/// The last shown remaining time. It starts at zero, so Update refreshes nothing until
	/// UpdateRank first sets it.
	/// </summary>
	private TimeSpan m_lastSeasonEndRemainTime;
	private RankingType m_rankType;
	
	private List<GameObject> m_listRankSlot = new List<GameObject>();
	private List<GameObject> m_listRewardSlot = new List<GameObject>();
	
	public UIPopupPanel panelInviteFriendsList
	{
		get { return PrefabManager.Instance.panelInviteFriendsList; }
	}
	
	
	private void Awake () {
		if (null != BtnInfo) {
			UIEventListener.Get(BtnInfo).onClick = OnClickFunction;
		}
		if (null != BtnLastRank) {
			UIEventListener.Get(BtnLastRank).onClick = OnClickFunction;
		}
		if (null != BtnInvite) {
			UIEventListener.Get(BtnInvite).onClick = OnClickFunction;
		}

	}
	private void OnClickFunction(GameObject go) {
		if(go == BtnInfo) {
			PopupUI.Instance.OpenRankingInfo (m_rankType);
		} else if(go == BtnLastRank) {	
			PopupUI.Instance.OpenLastTotalRanking(m_rankType);
		}
		else if(go == BtnInvite) {	
			if (AccountManager.Instance.IsFacebookLogin == true) {
				InviteFriendManager.Instance.OpenInviteFriend(null);
			} else {
				FacebookManager.Instance.Login(OnFacebookLoginComplete, true);
			}
		}
		
	}
	private void OnFacebookLoginComplete(bool success) {
		
		if (success) {
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(m_rankType) - DateTime.Now;
		
		
		// Only a shrinking, non-negative remainder is considered. The label is rewritten only when
		// the day or hour changes, or the minute while under one day. Example: going from 1d 3h
		// 10m to 1d 3h 9m changes nothing, but 0d 3h 10m to 0d 3h 9m does.
		if (remainTime.TotalMilliseconds >= 0 && remainTime < m_lastSeasonEndRemainTime) {
			if (remainTime.Days != m_lastSeasonEndRemainTime.Days || remainTime.Hours != m_lastSeasonEndRemainTime.Hours
				|| (remainTime.TotalDays < 1 && remainTime.Minutes != m_lastSeasonEndRemainTime.Minutes)) {
				UpdateSeasonEndRemainTime(remainTime);
			}
		}
	}
	
	public void Play(RankingType type) {
		m_rankType = type;
		ObjOrgRankSlot.SetActive(false);
		ObjOrgRewardSlot.SetActive(false);
		
		// Stopping first keeps a single rebuild running when Play is called again, for example
		// with another type.
		StopAllCoroutines ();
		StartCoroutine (UpdateRank ());
	}
	
	private void ClearRankSlots() {
		foreach (GameObject go in m_listRankSlot) {
			GameObject.DestroyImmediate(go);
		}
		m_listRankSlot.Clear();
	}
	
	private void CleaRewardSlots() {
		foreach (GameObject go in m_listRewardSlot) {
			GameObject.DestroyImmediate(go);
		}
		m_listRewardSlot.Clear();
	}
	
	private void SetRankSlots() {
		List<CRankingUserData> listRankInfo = RankManager.Instance.GetRankingList(m_rankType, 2);
		
		// Keyed by PID. The list must not repeat a PID, because Dictionary.Add throws on a
		// duplicate key.
		Dictionary<int, CRankingUserData> dicRank = new Dictionary<int, CRankingUserData>();
		dicRank.Clear ();
		// Base for the names of unranked friend slots. It starts at 100 plus the number of listed
		// entries and grows by one for each friend, ranked or not. With 50 entries, the first
		// friend's slot would be named 150.
		int nDefineUnknownRank = 100;
		
		if(null != listRankInfo) {
			int nCount = listRankInfo.Count;
			for (int i = 0; i < nCount; i++) {
				if(null != listRankInfo[i]) {
					GameObject go = MakeRankSlot(listRankInfo[i], i);
					m_listRankSlot.Add(go);

					// dic 생성, 기본 정책이 100등까지만 나오는 정책에 따른 처리
					dicRank.Add (listRankInfo[i].UserPID, listRankInfo[i]);

					// The player's own entry in the list overwrites the slot filled earlier from
					// MyInfo.
					if(listRankInfo[i].UserPID == AccountManager.Instance.PID)
					{
						SetMyRank(listRankInfo[i].TotalWin, listRankInfo[i].Score, listRankInfo[i].Ranking);
					}
				}
			}
			nDefineUnknownRank += nCount;
		}


		List<FriendInfo> listFriend = FriendManager.Instance.FriendInfos;
		if (null != listFriend) {
			int nCount = listFriend.Count;
			for (int i = 0; i < nCount; i++) {
				// 100등까지 있는 정책때문에 포함 못시킨 경우..
				if(dicRank.ContainsKey (listFriend[i].pid) == false) {
					GameObject go = MakeNoRankSlot(listFriend[i], nDefineUnknownRank);
					m_listRankSlot.Add(go);
				}
				nDefineUnknownRank++;

			}
		}
		
		// Alphabetic order on three-digit names matches numeric order while the names stay within
		// 000 to 999.
		uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiOrgRankSloGrid.Reposition();
	}
	
	private void SetRewardSlots() {
		List<RankingRewardInfo> listRewardInfo = RankManager.Instance.GetRankReward(m_rankType, 0);
		if(null != listRewardInfo) {
			int nCount = listRewardInfo.Count;
			for (int i = 0; i < nCount; i++) {
				GameObject go = MakeRewardSlot(listRewardInfo[i], i);
				m_listRewardSlot.Add(go);
			}
		}
		
		uiOrgRewardSloGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiOrgRewardSloGrid.Reposition();
	}
	
	private GameObject MakeRankSlot(CRankingUserData info, int nSlotIndex) {
		GameObject go = GameObject.Instantiate (ObjOrgRankSlot) as GameObject;
		PanelPopupTotalRankingSlot scrSlot = go.GetComponent<PanelPopupTotalRankingSlot> ();
		
		// sorting을 이름으로 할수밖에 없기에 이렇게 처리한다. 중복만 피하면 된다.
		go.name = string.Format ("{0:000}", info.Ranking);
		
		Utility.SetParentSaveChildLocalTranform (uiOrgRankSloGrid.transform, go.transform);
		
		scrSlot.Play(info);
		go.SetActive(true);
		return go;
	}
	
	private GameObject MakeNoRankSlot(FriendInfo info, int nSlotIndex) {
		GameObject go = GameObject.Instantiate (ObjOrgRankSlot) as GameObject;
		PanelPopupTotalRankingSlot scrSlot = go.GetComponent<PanelPopupTotalRankingSlot> ();
		
		// sorting을 이름으로 할수밖에 없기에 이렇게 처리한다. 중복만 피하면 된다.
		go.name = string.Format ("{0:000}", nSlotIndex);
		
		Utility.SetParentSaveChildLocalTranform (uiOrgRankSloGrid.transform, go.transform);
		
		scrSlot.PlayFriendInfo(info);
		go.SetActive(true);
		return go;
	}
	
	
	private GameObject MakeRewardSlot(RankingRewardInfo info, int nSlotIndex) {
		
		GameObject go = GameObject.Instantiate (ObjOrgRewardSlot) as GameObject;
		// Activated before Play and parented after it, unlike rank slots, which are parented first
		// and activated last.
		go.SetActive(true);
		PanelPopupChallengeRankingRewardSlot scrSlot = go.GetComponent<PanelPopupChallengeRankingRewardSlot> ();
		go.name = string.Format ("{0:000}", nSlotIndex);
		scrSlot.Play (info);
		Utility.SetParentSaveChildLocalTranform (uiOrgRewardSloGrid.transform, go.transform);
		return go;
	}
	
	private void UpdateSeasonEndRemainTime(TimeSpan remainTime) {
		m_lastSeasonEndRemainTime = remainTime;
		// Under one day the label shows hours and minutes; otherwise it shows days and hours.
		if (remainTime.TotalDays < 1) {
			labelSeasonEndRemainTime.text = Localization.Get ("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
		} else {
			labelSeasonEndRemainTime.text = Localization.Get ("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
		}
	}
	
	
	/// <summary>
	/// Builds a ranking record from the local account data plus the given wins, score and rank. It
	/// shows that record in the player's own slot and reports the rank with the type name through
	/// EventRanking.
	/// </summary>
	private void SetMyRank(int nTotalWin, long nScore, int nRanking)
	{
		CRankingUserData Info = new CRankingUserData();
		Info.UserUID = AccountManager.Instance.UID;
		Info.UserPID = AccountManager.Instance.PID;
		Info.FacebookUID = AccountManager.Instance.FacebookID;
		Info.Level = (short)AccountManager.Instance.Level;
		Info.TotalWin = nTotalWin;
		Info.Score = nScore;
		Info.Ranking = nRanking;
		Info.CountryCode = AccountManager.Instance.CountryCode;
		Info.Nick = AccountManager.Instance.Name;
		m_RankMySlot.Play(Info);

		GameGoliath.Instance.EventRanking (nRanking, m_rankType.ToString ());
	}
	IEnumerator UpdateRank () {
		// Starts the ranking request, then waits one frame before touching the UI.
		RankManager.Instance.RequestRankingList(m_rankType, 1, 50);
		yield return null;
		UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(m_rankType) - DateTime.Now);
		ClearRankSlots();
		CleaRewardSlots();
		SetRewardSlots();
		// The loading indicator stays on while completion is polled every frame. There is no
		// timeout, so the coroutine waits until the list reports complete or it is stopped.
		m_ObjLoading.SetActive (true);
		while (!RankManager.Instance.IsRankingListUpdateComplete(m_rankType, 2)) {
			yield return null;
		}
		
		m_ObjLoading.SetActive (false);
		
		// The player's own record, when present, fills the player's slot before the rank list is
		// built.
		CRankingInfo MyInfo = RankManager.Instance.MyInfo(m_rankType, 2);
		if(null != MyInfo) {
			SetMyRank(MyInfo.TotalWin, MyInfo.Score, MyInfo.Ranking);
		}
		SetRankSlots();
	}

}
