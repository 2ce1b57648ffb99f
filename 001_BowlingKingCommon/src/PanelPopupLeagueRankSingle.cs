/*
 * Drives the single-game league ranking tab. Its three sub-tabs map to the Global, Country and
 * Friend ranking types, and each tab or page change starts the UpdateRank coroutine. UpdateRank
 * requests a 20-rank window, refreshes the season countdown and reward, and waits until
 * RankManager has the list. It then rebuilds the grid from cloned rank slots and cloned previous
 * and next buttons. Score and reward always come from the Single ranking info, while the rank
 * shown depends on the selected type.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankSingle : MonoBehaviour
{
	enum TapType
	{
		None,
		
		Global,
		Local,
		Friends,
	}
	
	// Max rank count of one request
	const int RankingRequestMaxCount = 100;
	
	// Rank slots in one page
	const int RankingSlotCountPerPage = 20;
	
	
	public GameObject		btnTapGlobal;
	public GameObject		btnTapLocal;
	public GameObject		btnTapFriends;
	
	public UIToggle			checkboxGlobal;
	public UIToggle			checkboxLocal;
	public UIToggle			checkboxFriends;
	
	public UILabel			labelTotalScore;
	public UILabel 			labelRanking;
	
	public UILabel			labelEndRemainTime;
	
	public GameObject		goEndReward;
	public GameObject		goNoEndRewardLabel;
	
	public GameObject		goRewardChip;
	public GameObject		goRewardCash;
	public GameObject		goRewardTicket;
	public GameObject		goRewardItem;
	public UILabel			labelRewardChip;
	
	public UIScrollView		draggablePanel;
	public UIGrid			uiGrid;
	
	// Rank slot original
	public GameObject		originalSlot;
	public GameObject 		btnPrev;
	public GameObject 		btnNext;
	
	public PanelSingleRankFriendProfile panelRankFriendProfile;
	
	// Rank type
	RankingType m_rankType;
	// Selected tap
	TapType m_tap = TapType.None;
	// Page number
	int m_pageNumber;
	// Whether list contains my name or not
	bool m_isListContainsMe;
	// Last season end remain time
	TimeSpan m_lastSeasonEndRemainTime;
	
	/// <summary>
	/// Every clone, rank rows and page buttons alike, goes here so that ClearSlot can destroy them
	/// all.
	/// </summary>
	List<GameObject> m_listSlot = new List<GameObject>();
	/// <summary>
	/// The 0000 and 9999 prefixes place the cloned page buttons first and last when the grid sorts
	/// its children by name.
	/// </summary>
	const string PrevBtnName = "0000LFPrev";
	const string NextBtnName = "9999LFNext";
	
	#region EventHandlers
	void Awake()
	{
		UIEventListener.Get(btnTapGlobal).onClick = OnClickFunction;
		UIEventListener.Get(btnTapLocal).onClick = OnClickFunction;
		UIEventListener.Get(btnTapFriends).onClick = OnClickFunction;
	}
	
	/// <summary>
	/// Until UpdateRank first stores a remaining time, the stored value is TimeSpan.Zero, so the
	/// decreasing check fails and nothing is redrawn. After that, the label is redrawn only when
	/// the hour or minute component changes, for example from 2:05:10 to 2:04:59.
	/// </summary>
	void Update()
	{
		// Set remain time of season end
		TimeSpan remainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.Single) - DateTime.Now;
		// Negative or positive over a minute
		if (remainTime.TotalMilliseconds >= 0 && remainTime < m_lastSeasonEndRemainTime)
		{
			if (remainTime.Hours != m_lastSeasonEndRemainTime.Hours || remainTime.Minutes != m_lastSeasonEndRemainTime.Minutes)
			{
				UpdateSeasonEndRemainTime(remainTime);
			}
		}
	}
	
	/// <summary>
	/// Leaving the tab discards any running update and every clone, so the next Play starts from an
	/// empty grid.
	/// </summary>
	void OnDisable()
	{
		StopAllCoroutines();
		
		ClearSlot();
	}
	
	void OnEnable()
	{
		// originalSlot, btnPrev and btnNext act as templates that stay hidden; only their clones
		// appear in the grid.
		originalSlot.SetActive(false);
		btnPrev.SetActive(false);
		btnNext.SetActive(false);
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == 	btnTapGlobal)
		{
			SelectTap(TapType.Global);
		}
		else if(go == btnTapLocal)
		{
			SelectTap(TapType.Local);
		}
		else if(go == btnTapFriends)
		{
			SelectTap(TapType.Friends);
		}
		else if(go.name  ==  PrevBtnName)
		{
			// Cloned page buttons are separate objects from btnPrev and btnNext, so they are
			// recognised by the names set in MakePrevButtonSlot and MakeNextButtonSlot.
			PagePrev();
		}
		else if(go.name  ==  NextBtnName)
		{
			PageNext();
		}
	}
	
	#endregion
	public void Play()
	{
		// Clearing m_tap lets the same-tab guard in SelectTap pass, so every Play reloads the
		// Global tab from page 1.
		m_tap = TapType.None;
		m_isListContainsMe = false;
		SelectTap(TapType.Global);
	}
	
	void SelectTap(TapType tap)
	{
		if(m_tap == tap)
		{
			return;
		}
		
		// Stops an update still running for the previous tab before the new one begins.
		StopAllCoroutines();
		
		m_tap = tap;
		m_pageNumber = 1;
		m_isListContainsMe = false;
		
		checkboxGlobal.isChecked = m_tap == TapType.Global;
		checkboxLocal.isChecked = m_tap == TapType.Local;
		checkboxFriends.isChecked = m_tap == TapType.Friends;
		
		switch(m_tap)
		{
		case TapType.Global:
			m_rankType = RankingType.Global;
			break;
		case TapType.Local:
			m_rankType = RankingType.Country;
			break;
		case TapType.Friends:
			m_rankType = RankingType.Friend;
			break;
		}
		
		StartCoroutine(UpdateRank());
	}
	// Update rank
	IEnumerator UpdateRank()
	{
		// Server request - My rank, Rank range
		int rankStartIndex = ((m_pageNumber - 1) * RankingSlotCountPerPage) + 1;
		// Page 3 requests ranks (2 × 20) + 1 = 41 through 60.
		RankManager.Instance.RequestRankingList(m_rankType, rankStartIndex, rankStartIndex + RankingSlotCountPerPage - 1);
		
		yield return null;
		
		// Remain time of season end
		UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.Single) - DateTime.Now);
		
		// Reward
		UpdateReward();
		
		// Old slots are destroyed before the wait; the loop then polls once per frame until
		// RankManager reports this ranking type loaded.
		ClearSlot();
		yield return new WaitForSeconds(0.1f);
		while (!RankManager.Instance.IsRankingListUpdateComplete(m_rankType, RankManager.DataLoadType.Start))
		{
			yield return null;
		}
		
		// Previous button
		if (m_pageNumber != 1)
		{
			MakePrevButtonSlot();
		}
			
		// List - rank start index + 1
		List<CRankingUserData> infos = RankManager.Instance.GetRankingList(m_rankType, RankManager.DataLoadType.Start);
		
		// My rank & score
		CRankingInfo myInfo = RankManager.Instance.MyInfo(RankingType.Single, RankManager.DataLoadType.Start);
		
		long myRankingScore = 0;
		if (myInfo != null)
		{
			myRankingScore = myInfo.Score;
		}
		
		labelTotalScore.text =  Localization.Get("Number", myRankingScore);		
		
		// Set my rank score
		int myRankingNumber = 0;
		// For Friend and Country, the rank comes only from the fetched list and stays 0, shown as
		// "-", when the player is absent. Global also uses the server info, and only while its
		// state is Started.
		switch (m_rankType)
		{
		case RankingType.Friend:
		case RankingType.Country:
			{
				foreach (CRankingUserData info in infos)
				{
					if (info.UserPID == AccountManager.Instance.PID)
					{
						myRankingNumber = info.Ranking;
						break;
					}
				}
			}
			break;
			
		case RankingType.Global:
		{
			if(null != myInfo && myInfo.State == RankingState.Started)
			{
					bool isContainMe = false;
					foreach (CRankingUserData info in infos)
					{
						if (info.UserPID == AccountManager.Instance.PID)
						{
							isContainMe = true;

							myRankingNumber = info.Ranking;
							break;
						}
					}

					// List does not contained my one
					if (!isContainMe)
					{
						// If the player is missing from the fetched list although their server rank
						// of 100 or less falls within the list's rank range, it is shown as 101, one
						// past RankingRequestMaxCount; otherwise the rank is shown as is. The value is
						// written back into the shared Single info, so later reads of it see this number.
						if (myInfo.Ranking <= RankingRequestMaxCount && infos.Count > 0
							&& myInfo.Ranking >= infos[0].Ranking && myInfo.Ranking <= infos[infos.Count - 1].Ranking)
						{
							myRankingNumber = RankingRequestMaxCount + 1;
						}
						else
						{
							myRankingNumber = myInfo.Ranking;
						}
					}
			
					RankManager.Instance.MyInfo(RankingType.Single, RankManager.DataLoadType.Start).Ranking = myRankingNumber;
			}
		}
			break;
		}
				
		// Hide rank
		if (myRankingNumber == 0)
		{
			labelRanking.text = "-";
		}
		else
		{	
			labelRanking.text = CommonDefine.NumberToRankString(myRankingNumber);
		}
		
		if (infos.Count != 0)
		{
			// Current page
			List<CRankingUserData> infos_page = new List<CRankingUserData>();
			
			// Takes list indices 20 × (page − 1) through 20 × page − 1 and stops early at the end
			// of the list; page 2 reads indices 20 to 39.
			for (int j = RankingSlotCountPerPage * (m_pageNumber - 1); j < RankingSlotCountPerPage * m_pageNumber && j < infos.Count; j++)
			{
				infos_page.Add(infos[j]);
			}
			
			foreach (CRankingUserData info in infos_page)
			{
				MakeSlot(info, true);
				
				if (info.UserPID == AccountManager.Instance.PID)
				{
					m_isListContainsMe = true;
				}
			}
			
			// Infos_page : current page rank data list
			if (m_pageNumber != 5 && infos_page.Count == RankingSlotCountPerPage)
			{
				// Only a full page below page 5 gets a next button; five pages of 20 reach rank
				// 100, the RankingRequestMaxCount limit.
				MakeNextButtonSlot();
			}
			else
			{
				// On the last page, if the player is not among its rows and has a started Single
				// ranking, a row built from account data and Single info is appended.
				if (!m_isListContainsMe)
				{
					if(null != myInfo && myInfo.State == RankingState.Started)
					{
					
						CRankingUserData data = new CRankingUserData();
						data.UserPID = AccountManager.Instance.PID;
						data.CountryCode = AccountManager.Instance.CountryCode;
						data.Nick = AccountManager.Instance.Name;
						data.Ranking = myInfo.Ranking;
						data.Score = myInfo.Score;
						data.FacebookUID = AccountManager.Instance.FacebookID;
						
						bool isInList = false;
						// isInList is true only when the page has no entries; next to other rows,
						// the appended row is marked as outside the list.
						if(null == infos_page || infos_page.Count == 0)
							isInList = true;
						
						MakeSlot(data, isInList);
					}
				}
			}
		}
		
		// Name sorting puts the page buttons at the ends before the grid repositions and the view
		// scrolls back to the start.
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
		
		draggablePanel.ResetPosition();
	}
	
	void PagePrev()
	{
		m_pageNumber--;
		StartCoroutine(UpdateRank());
	}
	
	void PageNext()
	{
		m_pageNumber++;
		StartCoroutine(UpdateRank());
	}
	
	#region Remain Time
	
	/// <summary>
	/// Updates the season end remain time.
	/// </summary>
	/// <param name='remainTime'>
	/// Remain time.
	/// </param>
	void UpdateSeasonEndRemainTime(TimeSpan remainTime)
	{	
		// Stores the shown value so that Update can detect the next hour or minute change.
		m_lastSeasonEndRemainTime = remainTime;
		// Under one hour, the label shows minutes; otherwise it shows the Hours component, so 2 h
		// 40 min shows 2.
		if (remainTime.TotalHours < 1)
		{
			labelEndRemainTime.text = Localization.Get("PopupLeagueRank_Single_DailyEndsRemainTime_Min", remainTime.Minutes);
		}
		else
		{
			labelEndRemainTime.text = Localization.Get("PopupLeagueRank_Single_DailyEndsRemainTime_Hour", remainTime.Hours);
		}
	}
	#endregion
	
	#region Reward
	/// <summary>
	/// Update reward info
	/// </summary>
	void UpdateReward()
	{
		// Reward panels show only on the Global tab, but the reward is always looked up from the
		// Single ranking info.
		bool isGlobal = m_rankType == RankingType.Global;
		bool isReward = false;
		
		// Reward by ranking
		CRankingInfo info = RankManager.Instance.MyInfo(RankingType.Single, RankManager.DataLoadType.Start);
		RankingRewardInfo rewardInfo = null;
		
		// Get reward info
		if (info != null)
		{
			// Rank reward info
			if (info.Ranking != 0)
			{
				List<RankingRewardInfo> rewardInfos = RankManager.Instance.GetRankReward(RankingType.Single);
				if (rewardInfos != null)
				{
					// Walks the tiers from last to first and keeps the last tier whose
					// conditionValueMax is not below the rank. With maxima 1, 3, 10, 100 and rank
					// 5, the tiers with 100 and 10 match, 3 stops the loop, and the tier with
					// maximum 10 is used.
					for (int i = rewardInfos.Count - 1; i >= 0; i--)
					{
						if (info.Ranking > rewardInfos[i].conditionValueMax)
						{
							break;
						}
						
						rewardInfo = rewardInfos[i];
					}
				}
			}
			
			// A rank of 0, or no matching tier, means no reward.
			isReward = rewardInfo != null;
		}

		goEndReward.SetActive(isGlobal && isReward);
		goNoEndRewardLabel.SetActive(isGlobal && !isReward);
		
		// Select reward object
		if (isReward)
		{
			goRewardChip.SetActive(rewardInfo.rewardType == RewardType.Chip);
			goRewardCash.SetActive(rewardInfo.rewardType == RewardType.Cash);
			goRewardTicket.SetActive(rewardInfo.rewardType == RewardType.Ticket);
			goRewardItem.SetActive(rewardInfo.rewardType == RewardType.Item);
			
			labelRewardChip.text = Localization.Get("Number", rewardInfo.rewardValue);
		}
	}
	#endregion
	

	#region Slot
	// Clear slot
	void ClearSlot()
	{
		foreach (GameObject slot in m_listSlot)
		{
			// DestroyImmediate removes the clones at once, so they are not still children of the
			// grid when new rows are added and repositioned in the same frame.
			DestroyImmediate(slot);
		}		
		
		m_listSlot.Clear();
	}
	
	// Make previous button slot
	void MakePrevButtonSlot()
	{
		GameObject cloneObject = Instantiate(btnPrev) as GameObject;
		cloneObject.name = PrevBtnName;
		// The clone needs its own click handler; OnClickFunction then identifies it by the name
		// set above.
		UIEventListener.Get(cloneObject).onClick = OnClickFunction;
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, cloneObject.transform);
		cloneObject.SetActive(true);
		
		m_listSlot.Add(cloneObject);
	}
	// Make next button slot
	void MakeNextButtonSlot()
	{

		
		GameObject cloneObject = Instantiate(btnNext) as GameObject;
		cloneObject.name = NextBtnName;
		UIEventListener.Get(cloneObject).onClick = OnClickFunction;
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, cloneObject.transform);
		cloneObject.SetActive(true);
		
		m_listSlot.Add(cloneObject);
	}
	// Make rank data slot
	void MakeSlot(CRankingUserData info, bool isInList)
	{
		GameObject cloneObject = Instantiate(originalSlot) as GameObject;
		
		PanelPopupLeagueRankSingleRankSlot slot = cloneObject.GetComponent<PanelPopupLeagueRankSingleRankSlot>();
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, cloneObject.transform);
		slot.Play(info, isInList, panelRankFriendProfile);
		cloneObject.SetActive(true);
		
		m_listSlot.Add(cloneObject);
	}
	#endregion
}
