/*
 * Tabbed popup that switches between the global, country, friend, league and tournament rankings.
 * SetTapType stores the tab to open as an int. OnIn clears the current tab, refreshes the player's
 * league mark and country flag, and then selects that stored tab. SelectTap checks the matching
 * toggle, activates the matching content object and calls Play on the matching ranking panel with
 * its RankingType. Clicking the tab that is already selected does not play it again.
 */
using BKNetworkFrameworkCS;
using UnityEngine;

public class PanelPopupLeagueRankTotalWinning : UIPopupPanel
{
	/// <summary>
	/// SetTapType casts an int to this enum, so the declaration order sets the values: None 0,
	/// League 1, Global 2, Local 3, Friends 4, Tournament 5.
	/// </summary>
	public enum TapType
	{
		None,
		League,
		Global,
		Local,
		Friends,
		Tournament,
	}
	[SerializeField] public UITexture m_texFlag;
    [SerializeField] public UISprite m_SpriteMark;

    [SerializeField] public GameObject goGlobalRank;
	[SerializeField] public GameObject goLocalRank;
	[SerializeField] public GameObject goFriendRank;
    [SerializeField] public GameObject goLeagueRank;
    [SerializeField] public GameObject goTournamentRank;

	[SerializeField] public GameObject btnTapGlobal;
	[SerializeField] public GameObject btnTapLocal;
	[SerializeField] public GameObject btnTapFriends;
    [SerializeField] public GameObject btnTapLeague;
    [SerializeField] public GameObject btnTapTournament;

	[SerializeField] public UIToggle checkboxGlobal;
	[SerializeField] public UIToggle checkboxLocal;
	[SerializeField] public UIToggle checkboxFriends;
    [SerializeField] public UIToggle checkboxLeague;
    [SerializeField] public UIToggle checkboxTournament;
    
	[SerializeField] public PanelPopupTotalRanking totalWinningGlobal;
	[SerializeField] public PanelPopupFriendRanking totalWinningFriend;
	[SerializeField] public PanelPopupTotalRanking totalWinningLocal;
    [SerializeField] public PanelPopupTotalRanking totalWinningLeague;
    [SerializeField] public PanelPopupTotalRanking totalWinningTournament;
    
    /// <summary>
    /// This stays None until SetTapType is called. In that case OnIn's SelectTap(None) returns
    /// early, because m_tap was just reset to None, and the tabs keep their previous state.
    /// </summary>
    TapType m_FirstTap = TapType.None;
	TapType m_tap = TapType.None;

    bool m_isUnranked = false;

	#region Callback Function
	void Awake()
	{
		UIEventListener.Get(btnTapGlobal).onClick = OnClickFunction;
		UIEventListener.Get(btnTapLocal).onClick = OnClickFunction;
		UIEventListener.Get(btnTapFriends).onClick = OnClickFunction;
        UIEventListener.Get(btnTapLeague).onClick = OnClickFunction;
        UIEventListener.Get(btnTapTournament).onClick = OnClickFunction;
    }

    void OnEnable()
	{

	}

	void OnDisable()
	{
		StopAllCoroutines();
	}

	#endregion

	#region Event Handler
	void OnClickFunction(GameObject go)
	{
		if (go == btnTapGlobal)
		{
			SelectTap(TapType.Global);
		}
		else if (go == btnTapLocal)
		{
			SelectTap(TapType.Local);
		}
		else if (go == btnTapFriends)
		{
			SelectTap(TapType.Friends);
		}
		else if (go == btnTapLeague)
		{
			SelectTap(TapType.League);
		}
		else if (go == btnTapTournament)
		{
			SelectTap(TapType.Tournament);
		}
	}
	#endregion

	public void Play()
	{
        
	}

	public void SetTapType(int _tap){ m_FirstTap = (TapType)_tap;}

	protected override void OnIn(bool isFirstCall)
	{
		// Resetting to None stops SelectTap from returning early when the popup reopens on the tab
		// it last showed, so that tab's ranking is played again.
		m_tap = TapType.None;
        SetMark();
        SelectTap(m_FirstTap);
    }
    
    private void SetMark()
    {
        // The mark is hidden when ranking info exists. It is shown again only if the main league
        // ID is nonzero and resolves to a MyLeagueInfo, using a sprite named "A_LeagueIcon"
        // followed by strName. If the info is null, the mark's visibility is left unchanged.
        CRankingInfo Info = RankManager.Instance.MyInfo(RankingType.League, 2);// 리그는 1개니까 이걸로
        if (Info != null)
        {
            m_SpriteMark.gameObject.SetActive(false);
            if (Info.i32MainLeagueID != 0)
            {
                MyLeagueInfo Info1 = RankManager.Instance.GetMyLeagueInfo(Info.i32MainLeagueID);
                if (Info1 != null)
                {
                    m_SpriteMark.gameObject.SetActive(true);
                    m_SpriteMark.spriteName = "A_LeagueIcon" + Info1.strName;
                }
            }
        }
        // The flag always uses the player's own country code, whichever tab is open.
        m_texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
    }
    private void SelectTap(TapType tap)
	{
		// Coroutines are stopped before the same-tab check, so clicking the current tab still
		// stops them even though nothing is replayed.
		StopAllCoroutines();

		if (m_tap == tap)
		{
			return;
		}
		m_tap = tap;

		checkboxGlobal.isChecked = (m_tap == TapType.Global);
		checkboxLocal.isChecked = (m_tap == TapType.Local);
		checkboxFriends.isChecked = (m_tap == TapType.Friends);
        checkboxLeague.isChecked = (m_tap == TapType.League);
        checkboxTournament.isChecked = (m_tap == TapType.Tournament);

		goGlobalRank.SetActive(m_tap == TapType.Global);
		goLocalRank.SetActive(m_tap == TapType.Local);
		goFriendRank.SetActive(m_tap == TapType.Friends);
        goLeagueRank.SetActive(m_tap == TapType.League);
        goTournamentRank.SetActive(m_tap == TapType.Tournament);

        // None matches no case, so no panel is played. Friends uses the PanelPopupFriendRanking
        // panel; the other tabs each have their own PanelPopupTotalRanking.
        switch (m_tap)
		{
			case TapType.Global:
                totalWinningGlobal.Play(RankingType.Global);
				break;
			case TapType.Local:
				totalWinningLocal.Play(RankingType.Country);
				break;
			case TapType.Friends:
				totalWinningFriend.Play(RankingType.Friend);
				break;
			case TapType.League:
				totalWinningLeague.Play(RankingType.League);
				break;
            case TapType.Tournament:
                totalWinningTournament.Play(RankingType.Tournament);
                break;
        }
    }
}
