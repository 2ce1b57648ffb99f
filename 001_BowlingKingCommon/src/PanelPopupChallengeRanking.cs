/*
 * Builds the challenge ranking popup for one score type. It lists ranked players and the rewards
 * for each rank range, and fills the player's own slot. Play picks the type and restarts the
 * UpdateRank coroutine. That coroutine requests the ranking list, builds reward slots at once, and
 * polls until both ranking lists report complete. Only then does it fill the player's slot and the
 * rank slots. Slots are cloned from inactive template objects under the grids. They are tracked in
 * lists so each refresh destroys the previous set first.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class PanelPopupChallengeRanking : MonoBehaviour {
    public GameObject m_ObjLoading;

    public GameObject       ObjOrgRankSlot;
    public UIGrid uiOrgRankSloGrid;

    public GameObject    ObjOrgRewardSlot;
    public UIGrid        uiOrgRewardSloGrid;

    public PanelPopupChallengeRankingSlot m_WeeklyRankMySlot;

    List<GameObject>    m_listRankSlot      = new List<GameObject>();
    List<GameObject>    m_listRewardSlot    = new List<GameObject>();

    /// <summary>
    /// The score type chosen in Play. m_bScoreRank is true when it equals BestScore, and that
    /// switches slot text and reward table between score and clear rankings.
    /// </summary>
    byte m_btScoreType;
    bool m_bScoreRank = false;

    void Awake()
    {

    }

    void Start()
    {

    }

    public void Play(byte btScoreType)
    {
        m_btScoreType = btScoreType;
        m_bScoreRank = Convert.ToByte(BowlingKingCommon.ESCORE_TYPE.BestScore) == m_btScoreType;

        ObjOrgRankSlot.SetActive(false);
        ObjOrgRewardSlot.SetActive(false);

        // Stopping earlier coroutines keeps two refreshes from building slots into the same grid
        // when Play is called again.
        StopAllCoroutines();
        StartCoroutine(UpdateRank());
    }

    void ClearRankSlots()
    {
        // DestroyImmediate removes old slots at once, so the following grid Reposition does not
        // lay out children that are still pending destruction.
        foreach (GameObject obj in m_listRankSlot)
        {
            DestroyImmediate(obj);
        }
        m_listRankSlot.Clear();
    }

    void CleaRewardSlots()
    {
        foreach (GameObject obj in m_listRewardSlot)
        {
            DestroyImmediate(obj);
        }
        m_listRewardSlot.Clear();
    }

    void SetRankSlots()
    {
        List<CRankingUserData> list = RankManager.Instance.GetRankingList(RankingType.Single, m_btScoreType);
        if (list != null)
        {
			for(int i = 0, iMax = list.Count; i < iMax; ++i)
            {
				if (list[i] != null)
				{
	                GameObject slotObj = MakeSlot(list[i], i, m_bScoreRank);
	                m_listRankSlot.Add(slotObj);

	                // When the player appears in the list, this entry overwrites the own-slot data
	                // already set from MyInfo in UpdateRank.
	                if (list[i].UserPID == AccountManager.Instance.PID)
	                {
	                    SetMyRank(list[i].TotalWin,list[i].Score, list[i].Ranking, list[i].ClearTime);
	                }
				}
            }
        }

        // Slots are named by zero-padded rank, so alphabetic sorting gives numeric order. For
        // example, "002" comes before "010".
        uiOrgRankSloGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiOrgRankSloGrid.Reposition();
    }

    void SetRewardSlots()
    {
        // Reward table 1 is used for clear rankings and table 2 for score rankings.
        int rankingID = 1;
        if (m_bScoreRank)
        {
            rankingID = 2;
        }

        List<RankingRewardInfo> list = RankManager.Instance.GetRankReward(RankingType.Single, rankingID);
        if (list != null)
        {
            for (int i = 0, iMax = list.Count; i < iMax; ++i)
            {
                GameObject slotObj = MakeRewardSlot(list[i], i);
                m_listRewardSlot.Add(slotObj);
            }
        }

        uiOrgRewardSloGrid.sorting = UIGrid.Sorting.Alphabetic;
        uiOrgRewardSloGrid.Reposition();
    }

    GameObject MakeSlot(CRankingUserData info, int nSlotIndex,bool bScoreRank)
    {
        GameObject slotObj = GameObject.Instantiate(ObjOrgRankSlot) as GameObject;
        PanelPopupChallengeRankingSlot script = slotObj.GetComponent<PanelPopupChallengeRankingSlot>();
        // For example, rank 7 gives the name "007", which keeps the alphabetic grid sort in rank
        // order.
        slotObj.name = string.Format("{0:000}", info.Ranking);
     
        Utility.SetParentSaveChildLocalTranform(uiOrgRankSloGrid.transform, slotObj.transform);
        script.Play(info, bScoreRank);
        slotObj.SetActive(true);

        return slotObj;
    }

    GameObject MakeRewardSlot(RankingRewardInfo info, int nSlotIndex)
    {
        GameObject slotObj = GameObject.Instantiate(ObjOrgRewardSlot) as GameObject;
        slotObj.SetActive(true);
        PanelPopupChallengeRankingRewardSlot script = slotObj.GetComponent<PanelPopupChallengeRankingRewardSlot>();
        // Reward slots are named by list index rather than rank, so they keep the order the reward
        // list returned.
        slotObj.name = string.Format("{0:000}", nSlotIndex);

        Utility.SetParentSaveChildLocalTranform(uiOrgRewardSloGrid.transform, slotObj.transform);
        script.Play(info);

        return slotObj;
    }
    /// <summary>
    /// Builds a ranking record from the logged-in account plus the given result values, shows it in
    /// the fixed own slot, and reports the rank as a ranking event tagged "Score" or "Clear".
    /// </summary>
    void SetMyRank(int nTotalWin,long nScore, int nRanking, DateTime ClearTime)
    {
        CRankingUserData Info = new CRankingUserData();
        Info.UserUID = AccountManager.Instance.UID;
        Info.UserPID = AccountManager.Instance.PID;
        Info.FacebookUID = AccountManager.Instance.FacebookID;
        Info.Level = (short)AccountManager.Instance.Level;
        Info.TotalWin = nTotalWin;
        Info.Score = nScore;
        Info.Ranking = nRanking;
        Info.ClearTime = ClearTime;
        Info.CountryCode = AccountManager.Instance.CountryCode;
        Info.Nick = AccountManager.Instance.Name;

        m_WeeklyRankMySlot.Play(Info, m_bScoreRank);

        if (m_bScoreRank)
        {
            GameGoliath.Instance.EventRanking(nRanking, RankingType.Single.ToString() + "Score");
        }
        else
        {
            GameGoliath.Instance.EventRanking(nRanking, RankingType.Single.ToString() + "Clear");
        }
    }

    IEnumerator UpdateRank()
    {
        RankManager.Instance.RequestRankingList(RankingType.Single, 1, 50);
        // Waiting one frame after the request gives it a chance to start before the old slots are
        // cleared.
        yield return null;

        ClearRankSlots();
        CleaRewardSlots();

        SetRewardSlots();

        // The loading object stays visible until score types 1 and 2 both report complete,
        // whichever type this popup shows. The loop checks once per frame.
        m_ObjLoading.SetActive(true);
        while (true)
        {
            bool bUpdateComplete = true; 

            for (byte i = 1; i < 3; ++i)
            {
                if (!RankManager.Instance.IsRankingListUpdateComplete(
                    RankingType.Single, i))
                {
                    bUpdateComplete = false;
                    break;
                }
            }

            if(bUpdateComplete)
            {
                break;
            }

            yield return null;
        }
        m_ObjLoading.SetActive(false);

        CRankingInfo MyInfo = RankManager.Instance.MyInfo(RankingType.Single, m_btScoreType);
        if (MyInfo != null)
        {
            SetMyRank(MyInfo.TotalWin,MyInfo.Score, MyInfo.Ranking, MyInfo.ClearTime);
        }   

        SetRankSlots();
    }


}
