/*
 * Shows the global multi-ranking list in pages of 20 rows inside a grid, above it tier 1's icon,
 * name and season reward, and a countdown to the season end. Play resets to page one and starts
 * the UpdateRank coroutine. UpdateRank clears the old rows and waits until RankManager reports the
 * global list complete. It then clones a previous-page button, the page's rank rows and a
 * next-page button into the grid. The button clones send clicks to OnClickFunction, which moves
 * the page and reruns UpdateRank. Update keeps the countdown fresh using the value
 * UpdateSeasonEndRemainTime last stored.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankTotalWinningGlobal : MonoBehaviour
{
	private const int RankingSlotCountPerPage = 20;
	/// <summary>
	/// Rank rows are named by their rank padded to four digits, so these names make a name-sorted
	/// grid place the previous button before every row and the next button after them.
	/// </summary>
	private const string PrevBtnName = "0000GPrev";
	private const string NextBtnName = "9999GNext";

	public UISprite spriteTierIcon;
	public UILabel labelTierName;
	public UILabel labelSeasonEndRemainTime;
	public GameObject spriteSeasonRewardCash;
	public GameObject spriteSeasonRewardChip;
	public GameObject spriteSeasonRewardTicket;
	public UITexture texSeasonRewardBall;
	public UILabel labelSeasonRewardChip;
	public UIDraggablePanel draggablePanel;
	public UIGrid uiGrid;
	public GameObject originalSlot;
	public GameObject btnPrev;
	public GameObject btnNext;
	public PanelPopupRankFriendProfile panelRankFriendProfile;

	/// <summary>
	/// Holds every clone made for the current page (rows and page buttons) so ClearSlot can destroy
	/// them before the next page is built.
	/// </summary>
	private List<GameObject> m_listSlot = new List<GameObject>();

	private int	m_pageNumber;
	private int m_pageCount;

	/// <summary>
	/// Starts as zero, so Update's strictly-less test fails until UpdateSeasonEndRemainTime has
	/// stored a real value during UpdateRank.
	/// </summary>
	private System.TimeSpan m_lastSeasonEndRemainTime;

	#region unity messages
	void OnEnable()
	{
		// The templates stay hidden; only their clones are shown.
		originalSlot.SetActive(false);
		btnPrev.SetActive(false);
		btnNext.SetActive(false);
	}
	void OnDisable()
	{
		StopAllCoroutines();
	}
	void Update()
	{
		System.TimeSpan tempRemainTime = RankManager.Instance.CurrentSeasonEndTime(RankingType.Multi) - System.DateTime.Now;
		// Once the season end has passed the label stays frozen, and a remaining time that grows,
		// as with a new season, is ignored until the next UpdateRank.
		if(tempRemainTime.TotalMilliseconds >= 0 && tempRemainTime < m_lastSeasonEndRemainTime)
		{
			// The label is rebuilt only when the day or hour changes, or the minute under the last hour, not every frame.
			if(tempRemainTime.Days != m_lastSeasonEndRemainTime.Days || tempRemainTime.Hours != m_lastSeasonEndRemainTime.Hours
				|| (tempRemainTime.TotalHours < 1 && tempRemainTime.Minutes != m_lastSeasonEndRemainTime.Minutes))
			{
				UpdateSeasonEndRemainTime(tempRemainTime);
			}
		}
	}
	#endregion

	#region response function
	void OnClickFunction(GameObject go)
	{
		// The bounds checks keep m_pageNumber within 1..m_pageCount.
		if(go.name == PrevBtnName)
		{
			if(m_pageNumber - 1 < 1)
				return;
			PagePrev();
		}
		else if(go.name == NextBtnName)
		{
			if(m_pageNumber + 1 > m_pageCount)
				return;
			PageNext();
		}
	}
	#endregion

	public void Play()
	{
		m_pageNumber = 1;
		StartCoroutine(UpdateRank());
	}

	private IEnumerator UpdateRank()
	{
		// Defers the whole fill by one frame.
		yield return null;

		UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(RankingType.Multi) - System.DateTime.Now);

		// current season rank info
		const short tier = 1;

		// The header always shows tier 1, not the player's own tier.
		RankingTierInfo tierInfo = RankManager.Instance.GetRankingTierInfo(tier);
		spriteTierIcon.spriteName = RankManager.Instance.GetTierSpriteName(tier);
		labelTierName.text = tierInfo.name;

		spriteSeasonRewardCash.SetActive(tierInfo.rewardType == RewardType.Cash);
		spriteSeasonRewardChip.SetActive(tierInfo.rewardType == RewardType.Chip);
		spriteSeasonRewardTicket.SetActive(tierInfo.rewardType == RewardType.Ticket);
		texSeasonRewardBall.gameObject.SetActive(tierInfo.rewardType == RewardType.Ball);
		// The amount label gets rewardValue whatever the reward type.
		labelSeasonRewardChip.text = Localization.instance.Get("Number", tierInfo.rewardValue);

		// Rows are removed before the wait, so the grid stays empty while the list loads.
		ClearSlot ();
		yield return new WaitForSeconds(0.1f);

		// 데이터가 다 들어올 때까지 기다림.
		while(RankManager.Instance.IsRankingListUpdateComplete(RankingType.Multi, (byte)RankingListType.Global) == false)
		{
			yield return null;
		}

		if (m_pageNumber != 1)
			MakePrevButtonSlot();

		// 슬롯 만들기.
		List<CRankingUserData> infos = RankManager.Instance.GetRankingList(RankingType.Multi, (byte)RankingListType.Global);

		if(infos.Count == 0)
		{
			m_pageCount = 1;
		}
		else
		{
			// Rounds up: 45 entries give 45/20 = 2 plus 1 for the remainder of 5, so 3 pages,
			// while 40 entries give exactly 2. An empty list still counts as one page, so no next
			// button appears.
			m_pageCount = infos.Count / RankingSlotCountPerPage + (infos.Count % RankingSlotCountPerPage == 0 ? 0 : 1);
		}

		List<CRankingUserData> pageInfos = new List<CRankingUserData> ();
		int i_Index;
		// Page 2 takes indexes 20..39. On the last page of 45 entries only 40..44 exist, and the
		// Count test stops the loop there.
		for(i_Index = RankingSlotCountPerPage * (m_pageNumber - 1); i_Index < RankingSlotCountPerPage * m_pageNumber && i_Index < infos.Count; ++i_Index)
			pageInfos.Add(infos[i_Index]);

		foreach(CRankingUserData info in pageInfos)
		{
			// 슬롯 만들기.
			MakeSlot(info);
		}

		// The last page gets no next button.
		if(m_pageNumber != m_pageCount)
			MakeNextButtonSlot();

		// Sorting by name orders the clones by rank between the two buttons before layout, then
		// the scroll view returns to its start.
		uiGrid.sorted = true;
		uiGrid.Reposition();
		draggablePanel.ResetPosition();
	}

	private void PagePrev()
	{
		m_pageNumber--;
		StartCoroutine(UpdateRank());
	}

	private void PageNext()
	{
		m_pageNumber++;
		StartCoroutine(UpdateRank());
	}

	/// <summary>
	/// Under one hour only minutes are shown, under one day only hours, otherwise days and hours.
	/// For example, 1 day 3 h 20 min shows 1 and 3.
	/// </summary>
	private void UpdateSeasonEndRemainTime(System.TimeSpan remainTime)
	{
		m_lastSeasonEndRemainTime = remainTime;

		if(remainTime.TotalHours < 1)
			labelSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime_Min", remainTime.Minutes);
		else if(remainTime.TotalDays < 1)
			labelSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime_Hour", remainTime.Hours);
		else
			labelSeasonEndRemainTime.text = Localization.instance.Get("PopupLeagueRank_LadderInfo_SeasonEndsRemainTime", remainTime.Days, remainTime.Hours);
	}

	#region slot functions
	private void ClearSlot()
	{
		foreach(GameObject go in m_listSlot)
		{
			// Destroyed immediately rather than at the end of the frame.
			DestroyImmediate(go);
		}
		m_listSlot.Clear();
	}

	private void MakePrevButtonSlot()
	{
		GameObject goSlot = (GameObject)Instantiate(btnPrev);
		// The fixed name is both the sort key and what OnClickFunction matches on.
		goSlot.name = PrevBtnName;
		UIEventListener.Get(goSlot).onClick = OnClickFunction;
		// Parented under the grid while keeping the clone's local transform.
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
		goSlot.SetActive(true);
		m_listSlot.Add(goSlot);
	}

	private void MakeNextButtonSlot()
	{
		GameObject goSlot = (GameObject)Instantiate(btnNext);
		goSlot.name = NextBtnName;
		UIEventListener.Get(goSlot).onClick = OnClickFunction;
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
		goSlot.SetActive(true);
		m_listSlot.Add(goSlot);
	}
	#endregion
	#region make slot
	private void MakeSlot(CRankingUserData info)
	{
		GameObject goSlot = (GameObject)Instantiate(originalSlot);
		// The template must carry a rank-slot component; its Play also renames the clone to the
		// padded rank used for sorting.
		PanelPopupLeagueRankTotalWinningGlobalRankSlot slot = goSlot.GetComponent<PanelPopupLeagueRankTotalWinningGlobalRankSlot>();
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, goSlot.transform);
		slot.Play(info, panelRankFriendProfile);
		goSlot.SetActive(true);
		m_listSlot.Add(goSlot);
	}
	#endregion
}
