/*
 * Two popups that show last week's Jackpot King result from JackpotKingUI.Instance.cHistory: the
 * total prize and a grid of top rankers. The Old variant builds up to 50 slots from each ranker's
 * base info, shows an end slot counting the rest, and reads play count and best score from the
 * first ranker. The current variant builds a slot for every non-null ranker entry and passes the
 * whole entry on. In both, each OnIn hides the template, resets the scroll bar, destroys the
 * previous slots and rebuilds. Slot names are zero-padded numbers so the grid's alphabetic sort
 * follows numeric order.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupJackpotKingLastWeekResultOld : UIPopupPanel
{
    public UILabel m_labelLastRound = null;
    public UILabel m_labelLastPoint = null;
    public UILabel m_labelLastChip = null;

    public UILabel m_labelEndRank = null;

    public UIScrollBar m_UIScrollBar = null;

    public GameObject btnClose = null;
    
    /// <summary>
    /// Inactive template cloned per ranker; ObjEndRankSlot is a separate object, shown only when
    /// rankers are cut off.
    /// </summary>
    public GameObject ObjOrgRankSlot = null;
    public GameObject ObjEndRankSlot = null;
    public UIGrid uiOrgRankSloGrid = null;

    /// <summary>
    /// Clones from the last opening; ClearSlots destroys them before each rebuild.
    /// </summary>
    private List<GameObject> m_listSlot = new List<GameObject>();
    
    // Use this for initialization
    void Awake () 
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnClose)
        {
            OutNow();
        }
    }

	// Use this for initialization
	void Start () {
	
	}

    protected override void OnIn(bool isFirstCall)
    {
        // The template is hidden on every opening, not just the first, so it never shows as a
        // ranker row.
        ObjOrgRankSlot.SetActive(false);
        m_UIScrollBar.scrollValue = 0.0f;

        ClearSlots();
        SetSlots();
        
        m_labelLastChip.text = Localization.Get("Number", JackpotKingUI.Instance.cHistory.i64TotalPrize);

        // Round and point labels come from the first entry of listTopRankers; an empty list shows
        // 0 for both.
        if (JackpotKingUI.Instance.cHistory.listTopRankers.Count > 0)
        {
            m_labelLastRound.text = JackpotKingUI.Instance.cHistory.listTopRankers[0].i16PlayCnt.ToString();
            m_labelLastPoint.text = JackpotKingUI.Instance.cHistory.listTopRankers[0].i16BestScore.ToString();
        }
        else
        {
            m_labelLastRound.text = "0";
            m_labelLastPoint.text = "0";
        }
    }
    
    void SetLeague(BKNetworkFrameworkCS.RankingType type)
    {
    }

    void ClearSlots()
    {
        foreach (var obj in m_listSlot)
        {
            DestroyImmediate(obj);
        }
                
        m_listSlot.Clear();
    }

    void SetSlots()
    {
        int BestrankCount = JackpotKingUI.Instance.cHistory.listTopRankers.Count;
        if (BestrankCount > 0)
        {
            // At most 50 slots are built; for 73 rankers, 50 slots are made and the end slot
            // reports the remaining 23.
            int nSlotCount = Math.Min(BestrankCount, 50);

            for (int i = 0; i < nSlotCount; ++i)
            {
                GameObject go = MakeSlot(JackpotKingUI.Instance.cHistory.listTopRankers[i].cTopRanker, i);
                m_listSlot.Add(go);
            }

            if (BestrankCount > 50)
            {
                ObjEndRankSlot.SetActive(true);
                // BestrankCount is above 50 here, so the name is at least 051, e.g. 073 for 73
                // rankers.
                ObjEndRankSlot.name = string.Format("{0:000}", BestrankCount);
                m_labelEndRank.text = Localization.Get("PanelPopupJackpotKingLastWeekResult_EndSlot", BestrankCount - 50);
            }
            else
            {
                ObjEndRankSlot.SetActive(false);
            }
            
            // 정렬.
            uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;

            // Reposition.
            uiOrgRankSloGrid.Reposition();
        }
    }
    
    GameObject MakeSlot(BKNetworkFrameworkCS.CJackpotKingEntityBaseInfo info, int nSlotIndex)
    {
        GameObject go = GameObject.Instantiate(ObjOrgRankSlot) as GameObject;
        
        PanelPopupJackpotKingLastWeekResultSlotOld slot = go.GetComponent<PanelPopupJackpotKingLastWeekResultSlotOld>();
        // Three-digit zero padding makes the alphabetic sort numeric, e.g. 007 sorts before 010;
        // index 0 is the first ranker in the list.
        go.name = string.Format("{0:000}", nSlotIndex);
        Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, go.transform);
        go.SetActive(true);

        slot.Play(info);

        return go;
    }
}

public class PanelPopupJackpotKingLastWeekResult : UIPopupPanel
{
    public UILabel m_labelLastChip = null;

    public UIScrollBar m_UIScrollBar = null;

    public GameObject btnClose = null;

    public GameObject ObjOrgRankSlot = null;
    public UIGrid uiOrgRankSloGrid = null;

    private List<GameObject> m_listSlot = new List<GameObject>();

    // Use this for initialization
    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnClose)
        {
            OutNow();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    protected override void OnIn(bool isFirstCall)
    {
        ObjOrgRankSlot.SetActive(false);
        m_UIScrollBar.scrollValue = 0.0f;
        ClearSlots();
        SetSlots();
        SetInfo();
    }

    void SetLeague(BKNetworkFrameworkCS.RankingType type)
    {
    }

    void ClearSlots()
    {
        foreach (var obj in m_listSlot)
        {
            DestroyImmediate(obj);
        }

        m_listSlot.Clear();
    }

    void SetSlots()
    {
        // With no history nothing is built, so the grid stays empty after ClearSlots.
        if (JackpotKingUI.Instance.cHistory != null)
        {
            int iLength = JackpotKingUI.Instance.cHistory.listTopRankers.Count;
            
            for (int i = 0; i < iLength; ++i)
            {
                BKNetworkFrameworkCS.CJackpotKingTopRankerHistory info = JackpotKingUI.Instance.cHistory.listTopRankers[i];
                // Null entries are skipped without leaving a gap.
                if (info != null)
                {
                    GameObject go = MakeSlot(info);
                    m_listSlot.Add(go);
                }
            }
            
            // 정렬.
            uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;

            // Reposition.
            uiOrgRankSloGrid.Reposition();
        }
    }


    void SetInfo()
    {
        if (JackpotKingUI.Instance.cHistory != null)
        {
            // With no history the label keeps its previous text.
            m_labelLastChip.text = Localization.Get("Number", JackpotKingUI.Instance.cHistory.i64TotalPrize);
        }
    }
    
    GameObject MakeSlot(BKNetworkFrameworkCS.CJackpotKingTopRankerHistory info)
    {
        GameObject go = GameObject.Instantiate(ObjOrgRankSlot) as GameObject;

        PanelPopupJackpotKingLastWeekResultSlot slot = go.GetComponent<PanelPopupJackpotKingLastWeekResultSlot>();
        // Named by the ranker's own rank rather than list position, so the grid orders rows by
        // rank, e.g. 002 before 010, in whatever order the list arrives.
        go.name = string.Format("{0:000}", info.i32Rank);
        Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, go.transform);
        go.SetActive(true);

        slot.Play(info);

        return go;
    }
}
