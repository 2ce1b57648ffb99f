/*
 * Shows achievements in pages of SlotCountPerPage. OnIn stores the play time in hours, fills the
 * total progress bar, computes the page count, wires the page buttons, hides the template on the
 * first call and builds page 1. Each page build first destroys the previous slots and stops their
 * icon downloads. It then clones the template once per achievement on the page, records each
 * icon's download key, and sorts the grid by name. OnOut stops the downloads and removes the
 * slots.
 */
using UnityEngine;
using System.Collections.Generic;
using GALNEVEX;

public class PanelPopupAchievementList : UIPopupPanel
{
	/// <summary>
	/// The page count is a ceiling division: 53 achievements give 2 + 1 = 3 pages, and 52 give
	/// exactly 2.
	/// </summary>
	private const int SlotCountPerPage = 26;
	
	public UIScrollView draggablePanel;
	public UISprite spriteTotalAchievementProgress;
	public UILabel labelTotalAchievementInfo;
	public UILabel labelPage;
	public GameObject btnPrev;
	public GameObject btnNext;
	public GameObject originalSlot;
	public UIGrid uiGrid;
	
	private List<string> m_listAchievementIconKey = new List<string>();
	private List<GameObject> m_listSlots = new List<GameObject>();
	private int m_currentPage = 1;
	private int m_maxPageCount = 1;
	
	protected override void OnIn(bool isFirstCall)
	{
		// Integer division truncates, so a PlayTime of 7199 gives 1.
		int playTimeInHour = (int)(AccountStatisticsManager.Instance.PlayTime / 3600);
		AchievementManager.Instance.SetPlayTime(playTimeInHour);
		
		UpdateTotalProgress();
		
		m_currentPage = 1;
		m_maxPageCount = ((int)AchievementInfoManager.Instance.AchievementCount / (int)SlotCountPerPage) + ((AchievementInfoManager.Instance.AchievementCount % SlotCountPerPage == 0) ? 0 : 1);
		
		UpdatePageLabel();
		UpdateButtons();
		
		// The handlers are reassigned on every OnIn, and assignment replaces rather than adds, so
		// clicks are not doubled.
		UIEventListener.Get(btnPrev).onClick = OnClickFunction;
		UIEventListener.Get(btnNext).onClick = OnClickFunction;
		
		if(isFirstCall)
		{
			this.originalSlot.SetActive(false);
		}
		
		MakeAchievementPage(m_currentPage);
	}
	
	protected override void OnOut ()
	{
		StopAllAchievementIconWWW();
		
		ClearSlot();
	}
	
	private void OnClickFunction(GameObject go)
	{
		if(go == this.btnPrev)
		{			
			if(m_currentPage > 1)
			{
				m_currentPage--;
				UpdatePageLabel();
				UpdateButtons();
				MakeAchievementPage(m_currentPage);
			}
		}
		else if(go == this.btnNext)
		{			
			if(m_currentPage < m_maxPageCount)
			{
				m_currentPage++;
				UpdatePageLabel();
				UpdateButtons();
				MakeAchievementPage(m_currentPage);
			}
		}
	}
	
	private void UpdateTotalProgress()
	{
		// The division is done in float: 13 cleared out of 52 gives a fill of 0.25 and 25 in the
		// label.
		float percent = (float)AchievementManager.Instance.ClearCount / (float)AchievementInfoManager.Instance.AchievementCount;
		
		spriteTotalAchievementProgress.fillAmount = percent;
		labelTotalAchievementInfo.text = Localization.Get("PopupAchievement_TotalProgress", 
															AchievementManager.Instance.ClearCount, 
															AchievementInfoManager.Instance.AchievementCount,
															percent * 100);
	}
	
	private void UpdatePageLabel()
	{
		labelPage.text = string.Format("{0} / {1}", m_currentPage, m_maxPageCount);
	}
	
	private void UpdateButtons()
	{
		btnPrev.SetActive((m_currentPage > 1));
		btnNext.SetActive((m_currentPage < (int)m_maxPageCount));
	}
	
	private void MakeAchievementPage(int page)
	{
		ClearSlot();
		
		AchievementInfo[] infoes = AchievementInfoManager.Instance.GetAchievement();
		// Achievement 갯수는 0이 되어서는 안된다,
		if( 0 == infoes.Length )
		{
			Out();
		}
		
		// Page 2 covers indices 26 to 51, and the loop also stops at the end of the array.
		int startIndex = (m_currentPage - 1) * (int)SlotCountPerPage;
		int lastIndex = (startIndex + (int)SlotCountPerPage);
		
		for(int index = startIndex ; index < lastIndex && index < infoes.Length; ++index)
		{
			MakeAchievementSlot(infoes[index]);
		}
		
		// The grid orders its children by name, and ResetPosition scrolls back to the top of the
		// new page.
		uiGrid.sorting = UIGrid.Sorting.Alphabetic;
		uiGrid.Reposition();
		
		draggablePanel.ResetPosition();
	}
	
	private void ClearSlot()
	{
		StopAllAchievementIconWWW();
			
		foreach(GameObject go in m_listSlots)
		{
			// DestroyImmediate removes the slots at once, so the Reposition in the same frame does
			// not count them. Destroy would wait until the end of the frame.
			DestroyImmediate(go);
		}

		m_listSlots.Clear();
	}

	
	/// <summary>
	/// Asks WWWManager to stop each icon download recorded for the current slots, then forgets the
	/// keys.
	/// </summary>
	private void StopAllAchievementIconWWW()
	{
		foreach(string key in m_listAchievementIconKey)
		{
			WWWManager.Instance.StopWWW(key);
		}
		
		m_listAchievementIconKey.Clear();
	}
	
	private void MakeAchievementSlot(AchievementInfo info)
	{
		GameObject slot = Instantiate(this.originalSlot) as GameObject;
		slot.SetActive(true);
		
		PanelPopupAchievementSlot script = slot.GetComponent<PanelPopupAchievementSlot>();
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, slot.transform);
		
		// The key comes from the icon URL so that ClearSlot and OnOut can stop this slot's
		// download.
		m_listAchievementIconKey.Add(WWWManager.MakePrivateKey(info.iconUrl));
		
		script.Play(info);
		
		m_listSlots.Add(slot);
	}
}
