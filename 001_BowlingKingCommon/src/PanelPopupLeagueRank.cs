/*
 * Hosts the league ranking popup as two tabs, total winning and single. Each tab is shown by
 * activating its object, checking its toggle and calling Play on its sub-panel. The tab that is
 * open when the popup closes is reopened next time, unless SetEnterTap picks another tab first;
 * the first opening uses TotalWinning.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRank : UIPopupPanel
{
	public enum TapType
	{
		None,
		
		TotalWinning,
		Single,	
	}
	
	public GameObject goTotalWinning;	
	public GameObject goSingle;
	
	public GameObject btnTapTotalWinning;
	public GameObject btnTapSingle;

	public UIToggle checkTotalWinning;
	public UIToggle checkSingle;
	
	public PanelPopupLeagueRankTotalWinning 			panelTotalWinning;
	public PanelPopupLeagueRankSingle 					panelSingle;
	
	TapType m_tap = TapType.None;
	TapType m_enterTap = TapType.TotalWinning;
	
	void Awake()
	{
		UIEventListener.Get(btnTapTotalWinning).onClick = OnClickFunction;
		UIEventListener.Get(btnTapSingle).onClick = OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		// Clearing the current tab lets the same-tab guard in SelectTap pass, so reopening replays
		// the sub-panel even when the tab is unchanged.
		m_tap = TapType.None;
		SelectTap(m_enterTap);
	}
	
	protected override void OnOut()
	{
		m_enterTap = m_tap;
	}
	
	public void SetEnterTap(TapType tap)
	{
		m_enterTap = tap;
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnTapTotalWinning)
		{
			SelectTap(TapType.TotalWinning);
		}
		else if(go == btnTapSingle)
		{
			SelectTap(TapType.Single);
		}
	}
	
	void SelectTap(TapType tap)
	{
		if(m_tap == tap)
		{
			return;
		}
		
		m_tap = tap;
		
		goTotalWinning.SetActive(m_tap == TapType.TotalWinning);
		goSingle.SetActive(m_tap == TapType.Single);
		
		checkTotalWinning.isChecked = m_tap == TapType.TotalWinning;
		checkSingle.isChecked = m_tap == TapType.Single;
		
		switch(m_tap)
		{
		case TapType.TotalWinning:
			{
				panelTotalWinning.Play();
			}
			break;
		case TapType.Single:
			{
				panelSingle.Play();
			}
			break;
		}
	}
}
