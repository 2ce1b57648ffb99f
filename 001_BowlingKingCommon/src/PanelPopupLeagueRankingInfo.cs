/*
 * Popup with two tabs: the league list and the rules. OnIn opens the league tab. SetLevel fills
 * one reward slot per entry of RankManager's league dictionary and highlights the background of
 * the player's current main league. OnDisable clears m_bLeague, so the next OnIn passes
 * SelectTap's guard and refills the list.
 */
using UnityEngine;
using BKNetworkFrameworkCS;
using System.Collections.Generic;

public class PanelPopupLeagueRankingInfo : UIPopupPanel
{
	[SerializeField] public GameObject btnClose;
    [SerializeField] public GameObject btnTapLeague;//! 내가지금 레벨에 맞는 리그 확인
    [SerializeField] public GameObject btnTapRule; //! 규칙
    [SerializeField] public UIToggle checkboxLeague;
    [SerializeField] public UIToggle checkboxRule;
    [SerializeField] public GameObject ObjLeague;
    [SerializeField] public GameObject ObjRule;
    [SerializeField] public GameObject[] objBack = new GameObject[10];
    [SerializeField] public PanelPopupLeagueRankingRewardSlot[] pPanelPopupLeagueRankingRewardSlot = new PanelPopupLeagueRankingRewardSlot[10];

    /// <summary>
    /// Starts false, so the first SelectTap(true) passes the guard. A SelectTap(false) while this
    /// is false returns without changing any tab state.
    /// </summary>
    private bool m_bLeague = false;
    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
        UIEventListener.Get(btnTapLeague).onClick = OnClickFunction;
        UIEventListener.Get(btnTapRule).onClick = OnClickFunction;
    }

    void Start()
    {

    }

    void OnDisable()
    {
        m_bLeague = false;
    }

    protected override void OnIn(bool isFirstCall)
    {
        SelectTap(true);
    }

    //! 버튼 이벤트
    void OnClickFunction(GameObject go)
	{
        if (go == btnTapLeague)
        {
            SelectTap(true);
        }
        else if (go == btnTapRule)
        {
            SelectTap(false);
        }
        else if (go == btnClose)
        {
            OutNow();
        }
    }
    void SelectTap(bool bLeague)
    {
        // Clicking the active tab does nothing, so the league slots are filled only when the
        // league tab is switched to.
        if (m_bLeague == bLeague)
            return;

        checkboxLeague.isChecked = bLeague;
        checkboxRule.isChecked = !bLeague;

        ObjLeague.SetActive(bLeague);
        ObjRule.SetActive(!bLeague);
        if (bLeague)
            SetLevel();

        m_bLeague = bLeague;
    }
    //! 리그 표시
    void SetLevel()
    {
        // If there is no ranking info this stays 0, and only a league whose nID is 0 would be
        // highlighted.
        int iMyLeagueID = 0;
        CRankingInfo pCRankingInfo = RankManager.Instance.MyInfo(RankingType.League, 2);// 리그는 1개니까 이걸로
        if (pCRankingInfo != null)
        {
            iMyLeagueID = pCRankingInfo.i32MainLeagueID;
        }

        Dictionary<int, MyLeagueInfo> pDic = RankManager.Instance.GetMyLeagueInfoz();
        if (pDic != null)
        {
            int i = 0;
            // Slots and backgrounds are filled by index in the dictionary's enumeration order. The
            // dictionary must not hold more entries than both arrays, or the indexing throws.
            foreach (KeyValuePair<int, MyLeagueInfo> kvp in pDic)
            {
                pPanelPopupLeagueRankingRewardSlot[i].Play(kvp.Value);
                // Every filled background is hidden first and shown again only for the player's
                // league.
                objBack[i].SetActive(false);
                if (iMyLeagueID == kvp.Value.nID)
                    objBack[i].SetActive(true);
                i++;
            }
        }
    }
}
