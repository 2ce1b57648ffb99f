/*
 * Builds one page of the multi-ranking list for the given list type as cloned slots under a grid.
 * The previous and next page buttons are added to the same grid as extra children. Play resets to
 * page 1 and starts the UpdateRank coroutine. UpdateRank clears the old slots, waits until
 * RankManager reports the list updated, then creates up to twenty slots for the current page. On
 * the last page it appends a slot for the local player if they were not found in the listed
 * entries and their ranking state is Started. Every created object is tracked in m_listSlot so the
 * next rebuild can destroy it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BKNetworkFrameworkCS;

public class PanelPopupLeagueRankTotalWinningLocalNFriends : MonoBehaviour
{
    /// <summary>
    /// Entries per page; it sets both the page count and the index range taken from the full list.
    /// </summary>
    private const int RankingSlotCountPerPage = 20;
    /// <summary>
    /// The names begin with 0000 and 9999 so that, with the grid sorted by name, the previous
    /// button falls before the four-digit rank slot names and the next button falls after them.
    /// </summary>
    private const string PrevBtnName = "0000LFPrev";
    private const string NextBtnName = "9999LFNext";

    public UIDraggablePanel draggablePanel;
    public UIGrid uiGrid;
    public GameObject originalSlot;
    public GameObject btnPrev;
    public GameObject btnNext;
    public PanelPopupRankFriendProfile panelRankFriendProfile;

    private BKNetworkFrameworkCS.RankingListType m_rankType;
    private int m_pageNumber;
    private int m_pageCount;
    /// <summary>
    /// Reset only in Play, not on a page change, so finding the player on an earlier page also
    /// suppresses the extra player slot on the last page.
    /// </summary>
    private bool m_isListContainsMe = false;
    private List<GameObject> m_listSlot = new List<GameObject>();

    // Life cycle
    //***********************************************************************
    private void OnEnable()
    {
        // These three objects are templates that the Make methods clone; hiding them leaves only
        // the clones visible.
        originalSlot.SetActive(false);
        btnPrev.SetActive(false);
        btnNext.SetActive(false);
    }

    private void OnDisable()
    {
        // Stops a pending UpdateRank so it doesn't keep polling or building slots while the panel
        // is hidden.
        StopAllCoroutines();
    }

    // Event
    //***********************************************************************
    private void OnClickFunction(GameObject go)
    {
        if (go.name == PrevBtnName)
        {
            // Page bounds are checked here, so PagePrev and PageNext assume the move is valid.
            if (m_pageNumber - 1 < 1)
            {
                return;
            }
            PagePrev();
        }
        else if (go.name == NextBtnName)
        {
            if (m_pageNumber + 1 > m_pageCount)
            {
                return;
            }
            PageNext();
        }
    }

    // Process
    //***********************************************************************
    public void Play(BKNetworkFrameworkCS.RankingListType type )
    {
        // Stopping first keeps an earlier UpdateRank from building a second set of slots into the
        // same grid.
        StopAllCoroutines();
        m_rankType = type;

        m_pageNumber = 1;
        m_isListContainsMe = false;
        StartCoroutine(UpdateRank());
    }

    private IEnumerator UpdateRank()
    {
        yield return null;
        ClearSlot();

        yield return new WaitForSeconds(0.1f);

        // Polls once per frame until this list type is reported complete; the slots were cleared
        // before the wait, so the grid stays empty while loading.
        while (!RankManager.Instance.IsRankingListUpdateComplete(BKNetworkFrameworkCS.RankingType.Multi, (byte)m_rankType))
        {
            yield return null;
        }

        if (m_pageNumber != 1)
        {
            MakePrevButtonSlot();
        }

        List<CRankingUserData> infos = RankManager.Instance.GetRankingList(BKNetworkFrameworkCS.RankingType.Multi, (byte)m_rankType);

        if (infos.Count == 0)
        {
            m_pageCount = 1;
        }
        else
        {
            // Ceiling division: 45 entries give 45 / 20 = 2, plus 1 for the remainder, so 3 pages;
            // an empty list still counts as one page.
            m_pageCount = infos.Count / RankingSlotCountPerPage + (infos.Count % RankingSlotCountPerPage == 0 ? 0 : 1);
        }

        List<BKNetworkFrameworkCS.CRankingUserData> pageInfos = new List<CRankingUserData>();
        // Page 3 covers indices 40 to 59, clipped by infos.Count, so with 45 entries it takes 40
        // to 44.
        for (int i = RankingSlotCountPerPage * (m_pageNumber - 1); i < RankingSlotCountPerPage * m_pageNumber && i < infos.Count; ++i)
        {
            pageInfos.Add(infos[i]);
        }

        foreach (CRankingUserData info in pageInfos)
        {
            MakeSlot(info, true);

            if (info.UserPID == AccountManager.Instance.PID)
            {
                m_isListContainsMe = true;
            }
        }

        if (m_pageNumber == m_pageCount)
        {
            CRankingInfo myInfo = RankManager.Instance.MyInfo(BKNetworkFrameworkCS.RankingType.Multi);

            if (!m_isListContainsMe && myInfo.State == RankingState.Started)
            {
                CRankingUserData myData = new CRankingUserData();
                myData.UserPID = AccountManager.Instance.PID;
                myData.CountryCode = AccountManager.Instance.CountryCode;
                myData.Nick = AccountManager.Instance.Name;
                myData.Ranking = myInfo.Ranking;
                myData.Score = myInfo.Score;
                myData.FacebookUID = AccountManager.Instance.FacebookID;

                bool isMeInList = false;
                // isInList is true only when this page has no entries, which makes the slot show
                // the player's rank number; otherwise the slot shows a dash and is named 9999 so
                // it sorts after the listed ranks.
                if (pageInfos == null || pageInfos.Count == 0)
                {
                    isMeInList = true;
                }

                MakeSlot(myData, isMeInList);
            }
        }
        else
        {
            MakeNextButtonSlot();
        }

        // Sorting by name puts the slots in rank order; ResetPosition returns the draggable panel
        // to its start for the new content.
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

    private void ClearSlot()
    {
        foreach (GameObject go in m_listSlot)
        {
            // DestroyImmediate removes the objects at once instead of at the end of the frame.
            DestroyImmediate(go);
        }
        m_listSlot.Clear();
    }


    private void MakePrevButtonSlot()
    {
        GameObject go = (GameObject)Instantiate(btnPrev);
        go.name = PrevBtnName;
        UIEventListener.Get(go).onClick = OnClickFunction;
        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);
        go.SetActive(true);
        m_listSlot.Add(go);
    }

    private void MakeNextButtonSlot()
    {
        GameObject go = (GameObject)Instantiate(btnNext);
        go.name = NextBtnName;
        UIEventListener.Get(go).onClick = OnClickFunction;
        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);
        go.SetActive(true);
        m_listSlot.Add(go);
    }

    private void MakeSlot(CRankingUserData info, bool isInList)
    {
        // Each slot is a clone of originalSlot, which must carry the rank slot component used on
        // the next line.
        GameObject go = (GameObject)Instantiate(originalSlot);
        PanelPopupLeagueRankTotalWinningLocalNFriendsRankSlot slot = go.GetComponent<PanelPopupLeagueRankTotalWinningLocalNFriendsRankSlot>();

        Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);

        slot.Play(info, isInList, panelRankFriendProfile);

        go.SetActive(true);
        m_listSlot.Add(go);
    }
}
