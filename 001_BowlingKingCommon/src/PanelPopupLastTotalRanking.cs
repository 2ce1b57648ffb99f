/*
 * Shows the final ranking of the last season for one RankingType: a fixed row for the local player
 * and a scrolling grid of cloned slots for the listed users. SetRankingType must be called before
 * the popup opens, because OnIn passes m_rankType to SetLeague to pick the header icon and then
 * calls UpdateRank. UpdateRank destroys the previous clones and fills the player's own row from
 * RankManager history plus AccountManager data. It shows the league mark only for League rankings,
 * then builds one slot per non-null history entry and sorts the grid by slot name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelPopupLastTotalRanking : UIPopupPanel
 {
	 	
	
	/// <summary>
	/// Scroll bar to drive the grid
	/// </summary>
	public UIScrollBar m_UIScrollBar;
	public UITexture texFlag;
	public GameObject goNoRank;

	public GameObject m_ObjMark;
	public UISprite m_SpriteMark;
	public UILabel m_LabelMark;
	
	// Rank data slot close button
	public GameObject btnClose;
	
	public GameObject ObjLeagueIcon;
	public GameObject ObjFriendIcon;
	public GameObject ObjGlobalIcon;
	public GameObject ObjNationalIcon;

	public GameObject ObjTournamentIcon;
	// Rank data slot prefab
	public GameObject ObjOrgRankSlot;
	
	// Rank data slot grid
	public UIGrid uiOrgRankSloGrid;
	
	/// <summary>
	/// Fixed row for the local player, filled in UpdateRank apart from the cloned grid slots.
	/// </summary>
	public PanelPopupTotalRankingSlot m_RankMySlot;
	
	// Rank data slot list
	List<GameObject> m_listRankSlot = new List<GameObject>();
	
	TimeSpan m_lastSeasonEndRemainTime;
	RankingType m_rankType;
	
	void Awake()
	{
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnClose)
		{
			// Close current panel
			OutNow();
			
		}
	}
	
	void Start()
	{
		
	}
	
	#region UIPopupPanel
	public void SetRankingType(RankingType type)
	{
		m_rankType = type;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		SetLeague(m_rankType);
		
		// The prefab is only a template for Instantiate; it is kept hidden so that only its clones
		// show ranks.
		ObjOrgRankSlot.SetActive(false);
		UpdateRank();
	}
	#endregion
	
	/// <summary>
	/// Set league
	/// </summary>
	void SetLeague(RankingType type)
	{
		// Every opening starts the list scrolled back to the start.
		m_UIScrollBar.scrollValue = 0;
		
		ObjLeagueIcon.SetActive(false);
		ObjFriendIcon.SetActive(false);
		ObjGlobalIcon.SetActive(false);
		ObjNationalIcon.SetActive(false);
		ObjTournamentIcon.SetActive(false);
		// Set maintain league icon
		switch (type)
		{
		case RankingType.Friend:
			ObjFriendIcon.SetActive(true);
			break;
			
		case RankingType.Global:
			ObjGlobalIcon.SetActive(true);
			break;
			
		case RankingType.Country:
			ObjNationalIcon.SetActive(true);
			// Only the Country ranking loads a flag, and it uses the account's own country code; a
			// type with no case here leaves all five icons hidden.
			if(null != texFlag)
				texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
			break;
		case RankingType.League:
			ObjLeagueIcon.SetActive(true);
			break;
		case RankingType.Tournament:
			ObjTournamentIcon.SetActive(true);
			break;
		}
	}
	/// <summary>
	/// Clear rank data slots
	/// </summary>
	void ClearRankSlots()
	{
		foreach (GameObject goSlot in m_listRankSlot)
		{
			// m_listRankSlot holds every clone from MakeSlot. DestroyImmediate removes them at
			// once, so the old slots are no longer children of the grid when the new ones are
			// added and repositioned in the same frame.
			DestroyImmediate(goSlot);
		}
		m_listRankSlot.Clear();
	}
	
	/// <summary>
	/// Make rank data slot
	/// </summary>
	void MakeRankSlot()
	{
		SetRankSlots();
	}
	
	void SetRankSlots()
	{
		List<CRankingUserHistory> rankingList = RankManager.Instance.GetLastRankingList(m_rankType);
		
		if(null != rankingList)
		{
			int nMaxIndex = rankingList.Count;
			
			for (int index = 0; index < nMaxIndex; index++)
			{
				// Null entries are skipped, so the grid can hold fewer slots than the list has
				// entries.
				if(null == rankingList[index])
					continue;
				
				GameObject goSlot = MakeSlot(rankingList[index], index);
				m_listRankSlot.Add(goSlot);
			}
		}
		
		
		// The grid orders its children by name, and MakeSlot names each slot after its rank.
		uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiOrgRankSloGrid.Reposition();
	}
	
	GameObject MakeSlot(CRankingUserHistory info,  int nSlotIndex)
	{
		GameObject cloneObject = Instantiate(ObjOrgRankSlot) as GameObject;
		PanelPopupTotalRankingSlot slot = cloneObject.GetComponent<PanelPopupTotalRankingSlot>();
		// Rank 7 becomes "007", so alphabetic ordering follows rank order for ranks up to 999.
		cloneObject.name = string.Format("{0:000}", info.Ranking);
		Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, cloneObject.transform);
		slot.PlayLastRankInfo(info);
		cloneObject.SetActive(true);
		
		return cloneObject;
	}
	
	
	/// <summary>
	/// Update rank
	/// </summary>
	void UpdateRank()
	{
		ClearRankSlots();
		m_RankMySlot.gameObject.SetActive(true);
		
		CRankingUserHistory myInfo = RankManager.Instance.MyHistoryInfo(m_rankType);
			
		// Set my ranking data
		if (null != myInfo)
		{
			// The own row takes score, rank, level and wins from the history entry, and takes IDs,
			// country and name from the account.
			CRankingUserData myRankData = new CRankingUserData();
			myRankData.UserUID = AccountManager.Instance.UID;
			myRankData.UserPID = AccountManager.Instance.PID;
			myRankData.Score = myInfo.Score;
			myRankData.Ranking = myInfo.Ranking;
			myRankData.Level = myInfo.i16Level;
			myRankData.TotalWin = myInfo.i32TotalWin;
			myRankData.CountryCode = AccountManager.Instance.CountryCode;
			myRankData.Nick = AccountManager.Instance.Name;
			m_RankMySlot.Play(myRankData);
			
			if( m_rankType == RankingType.League)
			{	
				m_ObjMark.SetActive(true);
				// League ID 0 shows the no-rank marker and hides the league label and icon; any
				// other ID is resolved by SetMark.
				if(0 == myInfo.i32LeagueID)
				{
					goNoRank.SetActive(true);
					m_LabelMark.gameObject.SetActive(false);
					m_SpriteMark.gameObject.SetActive(false);
				}
				else
				{
					goNoRank.SetActive(false);
					SetMark(myInfo.i32LeagueID);
				}
			}
			else
			{
				m_ObjMark.SetActive(false);
			}
			
		}
		else
		{
			if(m_rankType == RankingType.League)
			{	
				// With no history, a League popup still shows the mark area, but with its label
				// and icon hidden.
				m_ObjMark.SetActive(true);
				m_LabelMark.gameObject.SetActive(false);
				m_SpriteMark.gameObject.SetActive(false);
			}
			else
			{
				m_ObjMark.SetActive(false);
			}
			
			// The own row stays active even with no history, and is given null instead of data.
			m_RankMySlot.Play(null);
		}
		
		MakeRankSlot();
	}

	
	/// <summary>
	/// Sets the mark.
	/// </summary>
	/// <param name='nID'>
	/// League ID.
	/// </param>
	void SetMark(int nID)
	{
		MyLeagueInfo myLeagueInfo = RankManager.Instance.GetMyLeagueInfo(nID);
		if (myLeagueInfo != null)
		{
			m_LabelMark.gameObject.SetActive(true);
			m_SpriteMark.gameObject.SetActive(true);
			// The localization key and the sprite name are both built by appending the league's
			// strName to a fixed prefix. A league ID that RankManager does not resolve hides both.
			m_LabelMark.text = Localization.Get("PanelPopupLeagueRank_Label" + myLeagueInfo.strName);			
			m_SpriteMark.spriteName = "A_LeagueIcon" + myLeagueInfo.strName;
		}
		else
		{
			m_LabelMark.gameObject.SetActive(false);
			m_SpriteMark.gameObject.SetActive(false);
		}
	}
}
