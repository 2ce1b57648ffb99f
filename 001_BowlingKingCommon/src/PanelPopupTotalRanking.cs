/*
 * Fills a ranking popup for one RankingType with a season countdown, a reward list, a list of
 * ranked users and a slot for the local player. Play stores the type and restarts the UpdateRank
 * coroutine. That coroutine requests the list from RankManager, rebuilds the reward slots and
 * waits behind a loading object until the list is ready. It then fills the player's slot and the
 * league or country extras, and last clones one PanelPopupTotalRankingSlot per listed user. Slots
 * are clones of inactive templates, tracked in two lists so each refresh can destroy them, while
 * Update keeps the countdown current for the stored type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using BKNetworkFrameworkCS;

public class PanelPopupTotalRanking : MonoBehaviour
{
    public GameObject m_ObjLoading;
    public UITexture texFlag;
    public GameObject goNoRank;

    public GameObject m_ObjMark;
    public UISprite m_SpriteMark;
    public UILabel m_LabelMark;

    public UILabel m_LabelNoLeagueMsg;

    public GameObject BtnInfo;
    public GameObject BtnLastRank;
    public UILabel labelSeasonEndRemainTime;

    public GameObject ObjOrgRankSlot;
    public UIGrid uiOrgRankSloGrid;

    public GameObject ObjOrgRewardSlot;
    public UIGrid uiOrgRewardSloGrid;


    public PanelPopupTotalRankingSlot m_RankMySlot;

    /// <summary>
    /// Clones owned by this panel. Each refresh destroys every entry before new ones are made.
    /// </summary>
    private List<GameObject> m_listRankSlot = new List<GameObject>();
    private List<GameObject> m_listRewardSlot = new List<GameObject>();

    /// <summary>
    /// Last drawn remaining time. Update redraws only after it shrinks, and the no-league message
    /// in UpdateRank reads it.
    /// </summary>
    private TimeSpan m_lastSeasonEndRemainTime;
    private RankingType m_rankType;
    #region Unity
    void Awake()
    {
        if(null != BtnInfo )
        {
            UIEventListener.Get(BtnInfo).onClick = OnClickFunction;
        }
        if(null != BtnLastRank )
        {
            UIEventListener.Get(BtnLastRank).onClick = OnClickFunction;
        }
    }

    void OnClickFunction(GameObject go)
    {
        if( BtnInfo == go)
        {
            // League info opens its own popup, while other types pass the type through.
            if(RankingType.League == m_rankType)
                PopupUI.Instance.OpenLeagueRankingInfo();
            else
                PopupUI.Instance.OpenRankingInfo(m_rankType);
        }
        else if (BtnLastRank == go)
        {
            PopupUI.Instance.OpenLastTotalRanking(m_rankType);
        }
    }

    void Start () { }

    /// <summary>
    /// The countdown redraw happens only on a day or hour change while time remains, or on a minute
    /// change under a day, where the label shows minutes.
    /// </summary>
    void Update()
    {
        TimeSpan seasonEndTime = RankManager.Instance.CurrentSeasonEndTime(m_rankType) - DateTime.Now;
        if (0 <= seasonEndTime.TotalMilliseconds && seasonEndTime < m_lastSeasonEndRemainTime)
        {
            if (seasonEndTime.Days != m_lastSeasonEndRemainTime.Days || seasonEndTime.Hours != m_lastSeasonEndRemainTime.Hours
                || (seasonEndTime.TotalDays < 1 && seasonEndTime.Minutes != m_lastSeasonEndRemainTime.Minutes))
            {
                UpdateSeasonEndRemainTime(seasonEndTime);
            }            
        }
    }
    #endregion

    public void Play(RankingType type)
    {
        m_rankType = type;

        // The templates stay hidden; only their clones are shown.
        ObjOrgRankSlot.SetActive(false);
        ObjOrgRewardSlot.SetActive(false);

        // Stopping first keeps an older UpdateRank from still adding slots after a type change.
        StopAllCoroutines();
        StartCoroutine(UpdateRank());
    }

    void SetMark(int nID)
    {
        MyLeagueInfo myLeagueInfo = RankManager.Instance.GetMyLeagueInfo(nID);
        if (null != myLeagueInfo)
        {
            // Both the localization key and the sprite name are formed by appending the league's
            // strName to a fixed prefix.
            m_LabelMark.text = Localization.Get("PanelPopupLeagueRank_Label" + myLeagueInfo.strName);
            m_SpriteMark.spriteName = "A_LeagueIcon" + myLeagueInfo.strName;
        }
    }

    void ClearRankSlots()
    {
        foreach (GameObject obj in m_listRankSlot)
        {
            // DestroyImmediate removes the clones at once, so they are gone from the grid before
            // new slots are added and repositioned.
            GameObject.DestroyImmediate(obj);
        }
        m_listRankSlot.Clear();
    }

    void CleaRewardSlots()
    {
        foreach (GameObject obj in m_listRewardSlot)
        {
            GameObject.DestroyImmediate(obj);
        }
        m_listRewardSlot.Clear();
    }

    void SetRankSlots()
    {
        List<CRankingUserData> tempList = RankManager.Instance.GetRankingList(m_rankType, 2);
        
        if (null != tempList)
        {
            for (Int32
                i = 0,
                n = tempList.Count;
                i < n;
                ++i
            )
            {
                if (null != tempList[i])
                {
                    GameObject obj = MakeSlot(tempList[i], i);
                    m_listRankSlot.Add(obj);

                    // When the local player appears in the list, their slot is refilled from the
                    // list entry, after UpdateRank already filled it from MyInfo.
                    if (tempList[i].UserPID == AccountManager.Instance.PID)
                    {
                        SetMyRank(tempList[i].TotalWin, tempList[i].Score, tempList[i].Ranking);
                    }
                }
            }
        }

        // Alphabetic sorting works on the zero-padded names MakeSlot gives, so ranks 1 to 999 sort
        // in numeric order.
        uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiOrgRankSloGrid.Reposition();
    }

    void SetRewardSlots()
    {
        // Stays 0 for non-league types or when no league info is present.
        int leagueID = 0;

        if( RankingType.League == m_rankType )
        {
            CRankingInfo info = RankManager.Instance.MyInfo( RankingType.League, 2);
            if (null != info)
            {
                leagueID = info.i32MainLeagueID;
            }
        }

        List<RankingRewardInfo> tempList = RankManager.Instance.GetRankReward(m_rankType, leagueID);

        if (null != tempList)
        {
            for (Int32
                i = 0,
                n = tempList.Count;
                i < n;
                ++i
            )
            {
                GameObject obj = MakeRewardSlot(tempList[i], i);
                m_listRewardSlot.Add(obj);
            }
        }

        uiOrgRewardSloGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiOrgRewardSloGrid.Reposition();
    }

    GameObject MakeSlot(CRankingUserData info, Int32 nSlotIndex)
    {
        GameObject newSlotObj = GameObject.Instantiate(ObjOrgRankSlot) as GameObject;
        PanelPopupTotalRankingSlot newSlot = newSlotObj.GetComponent<PanelPopupTotalRankingSlot>();

        // The name is the rank padded to three digits, for example rank 7 becomes 007 and rank 42
        // becomes 042. The grid sorts by this name.
        newSlotObj.name = string.Format("{0:000}", info.Ranking);
        Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, newSlotObj.transform);
        // Play runs while the clone is still inactive. The slot's OnEnable, triggered by SetActive
        // below, therefore already sees the data and can load the profile picture.
        newSlot.Play(info);

        newSlotObj.SetActive(true);

        return newSlotObj;
    }

    GameObject MakeRewardSlot(RankingRewardInfo info, Int32 nSlotIndex)
    {
        GameObject newSlotObj = GameObject.Instantiate(ObjOrgRewardSlot) as GameObject;
        newSlotObj.SetActive(true);

        PanelPopupChallengeRankingRewardSlot newSlot =
          newSlotObj.GetComponent<PanelPopupChallengeRankingRewardSlot>();

        // Reward slots are named by list position instead, so sorting keeps the list order.
        newSlotObj.name = string.Format("{0:000}", nSlotIndex);
        newSlot.Play(info);

        Utility.SetParentSaveChildLocalTranform(uiOrgRewardSloGrid.transform, newSlotObj.transform);

        return newSlotObj;
    }

    void UpdateSeasonEndRemainTime(TimeSpan remainTime)
    {
        m_lastSeasonEndRemainTime = remainTime;
        if (remainTime.TotalDays < 1)
        {
            labelSeasonEndRemainTime.text = Localization.Get("PanelPopupChallengeRanking_Time2", remainTime.Hours, remainTime.Minutes);
        }
        else
        {
            labelSeasonEndRemainTime.text = Localization.Get("PanelPopupChallengeRanking_Time1", remainTime.Days, remainTime.Hours);
        }
    }

    /// <summary>
    /// Builds a user record from the local account plus the given wins, score and rank. It shows
    /// the record in the player's slot and reports the rank with the type name to GameGoliath.
    /// </summary>
    void SetMyRank(int nTotalWin, long nScore, int nRanking)
    {
        CRankingUserData info = new CRankingUserData();
        info.UserUID = AccountManager.Instance.UID;
        info.UserPID = AccountManager.Instance.PID;
        info.FacebookUID = AccountManager.Instance.FacebookID;
        info.Level = (Int16)AccountManager.Instance.Level;
        info.TotalWin = nTotalWin;
        info.Score = nScore;
        info.Ranking = nRanking;
        info.CountryCode = AccountManager.Instance.CountryCode;
        info.Nick = AccountManager.Instance.Name;
        m_RankMySlot.Play(info);

        GameGoliath.Instance.EventRanking(nRanking, m_rankType.ToString());
    }

    #region Coroutine
    IEnumerator UpdateRank()
    {
        // One frame passes after the request before the countdown and slots are rebuilt.
        RankManager.Instance.RequestRankingList(m_rankType, 1, 50);
        yield return null;

        UpdateSeasonEndRemainTime(RankManager.Instance.CurrentSeasonEndTime(m_rankType) - DateTime.Now);
        ClearRankSlots();
        CleaRewardSlots();

        // Reward slots don't read the ranking list, so they are built before the wait.
        SetRewardSlots();

        m_ObjLoading.SetActive(true);
        // The loading object stays visible until RankManager reports the list complete. Until then
        // this coroutine keeps yielding every frame.
        while (!RankManager.Instance.IsRankingListUpdateComplete(m_rankType, 1))
        {
            yield return null;
        }
        m_ObjLoading.SetActive(false);

        // The player's slot is shown even when MyInfo is null, keeping whatever it last displayed.
        m_RankMySlot.gameObject.SetActive(true);
        CRankingInfo MyInfo = RankManager.Instance.MyInfo(m_rankType, 2);
        if (null != MyInfo)
        {
            SetMyRank(MyInfo.TotalWin, MyInfo.Score, MyInfo.Ranking);

            goNoRank.SetActive(false);
            m_LabelNoLeagueMsg.gameObject.SetActive(false);

            if(RankingType.League == m_rankType)
            {
                // With a main league ID of 0, the no-rank message replaces the league mark. Under
                // a day left it shows hours and minutes, otherwise days and hours.
                if( 0 == MyInfo.i32MainLeagueID)
                {
                    goNoRank.SetActive(true);
                    m_LabelNoLeagueMsg.gameObject.SetActive(true);
                    m_ObjMark.SetActive(false);

                    if (m_lastSeasonEndRemainTime.TotalDays < 1)
                    {
                        m_LabelNoLeagueMsg.text = Localization.Get("PanelPopupTotalRanking_NoLeagueMsg1",
                            m_lastSeasonEndRemainTime.Hours, m_lastSeasonEndRemainTime.Minutes);
                    }
                    else
                    {
                        m_LabelNoLeagueMsg.text = Localization.Get("PanelPopupTotalRanking_NoLeagueMsg2",
                            m_lastSeasonEndRemainTime.Days, m_lastSeasonEndRemainTime.Hours);
                    }
                }
                else
                {
                    goNoRank.SetActive(false);
                    m_LabelNoLeagueMsg.gameObject.SetActive(false);
                    m_ObjMark.SetActive(true);

                    SetMark(MyInfo.i32MainLeagueID);
                }
            }            
            else if (m_rankType == RankingType.Country)
            {
                if ( null != texFlag )
                {
                    texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
                }
            }

        }

        // Rank slots come last, so an entry for the local player overrides the MyInfo values set
        // above.
        SetRankSlots();
    }
    #endregion
}
