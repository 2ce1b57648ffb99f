/*
 * Holds tournament state for the local player: the current stage and round, the whole bracket
 * keyed by match ID, round-two ticket counts and the final result. Server data comes in through
 * SetMatchesInfo and UpdateMatchesInfo, which copy each match into owned objects and, while
 * copying, track the lowest match ID and seed that include the local actor. InitMatchData must run
 * before a new bracket arrives, because that tracking only lowers the stored values. Instance is
 * set only in Awake, so it stays null until the component exists in a scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BKNetworkFrameworkCS;

public class TournamentManager : MonoBehaviour 
{

    private static TournamentManager s_instance = null;

    /// <summary>
    /// Starting value for m_nMyMatchID and m_nMySeedID, above any match ID or seed it is compared
    /// with, so the first match found always replaces it.
    /// </summary>
    public const int cstInitID = 10000;

    // 토너먼트 기본 정보.
    private int m_nTournamentID = -1;

    private TournamentStageInfo m_pCurTournamentStageInfo;

    private int m_nCurrentStageID;

    /// <summary>
    /// Sorted by match ID; in this numbering 1 is the final and 2 to 3 are semifinals, so lower
    /// keys are later rounds.
    /// </summary>
    private SortedDictionary<int, CTournamentMatchHistory> m_dicMatches = new SortedDictionary<int, CTournamentMatchHistory>();

    private Dictionary<int, int> m_dicRound2Ticket = new Dictionary<int, int>();
    private bool m_bIsNextRound = false;
    // 현재 라운드.
    private int m_nCurRound = -1;
    // 현재 라운드 타입.
    private ETOURNAMENT_MATCH_TYPE m_eCurRoundType;
    /// <summary>
    /// Derived from the result's match ID by SetRoundType, separately from m_eCurRoundType, which
    /// comes from the bracket data.
    /// </summary>
    private ETOURNAMENT_MATCH_TYPE m_eResultrRoundType;
    // 내 매치 아이디.
    private int m_nMyMatchID;
    private int m_nMySeedID;
    private int m_nResultMyMatchID;

    // 최종 경기 결과.
    private EWIN_TYPE m_eWinType;
    private int m_i32ChampionPrize = 0; // 우승 상금.
    private int m_i32RunnerUpPrize = 0; // 준우승 상금.

    private CTournamentBaseEntry m_cChampionBaseEntity = new CTournamentBaseEntry();
    private CTournamentBaseEntry m_cRunnerUpBaseEntity = new CTournamentBaseEntry();

    private bool m_bIsEndedMatch = false;
    private bool m_bIsStartMatch = false;

    public static TournamentManager Instance
    {
        get
        {
            return s_instance;
        }
    }

    public EWIN_TYPE eWinType { get { return m_eWinType; } }
    public int i32WinnerActorID { get { return m_cChampionBaseEntity.i32ActorID; } }
    public int i32ChampionPrize { get { return m_i32ChampionPrize; } }
    public int i32RunnerUpPrize { get { return m_i32RunnerUpPrize; } }
    public CTournamentBaseEntry cChampionBaseEntity { get { return m_cChampionBaseEntity; } }
    public CTournamentBaseEntry cRunnerUpBaseEntity { get { return m_cRunnerUpBaseEntity; } }
    public TournamentStageInfo CurTournamentStageInfo { get { return m_pCurTournamentStageInfo; } set { m_pCurTournamentStageInfo = value; } }
    public int CurRound { get { return m_nCurRound; } set { m_nCurRound = value; } }
    public int MyMatchID { get { return m_nMyMatchID; } }
    public int ResultMyMatchID { get { return m_nResultMyMatchID; } }
    public ETOURNAMENT_MATCH_TYPE CurRoundType { get { return m_eCurRoundType; } }
    public ETOURNAMENT_MATCH_TYPE ResultrRoundType { get { return m_eResultrRoundType; } }
    public int MySeedID { get { return m_nMySeedID; } }
    public bool IsNextRound { get { return m_bIsNextRound; } set { m_bIsNextRound = value; } }
    public bool IsEndedMatch { get { return m_bIsEndedMatch; }set { m_bIsEndedMatch = value; } }
    public bool IsStartMatch { get { return m_bIsStartMatch; } set { m_bIsStartMatch = value; } }

    // 전체 대진표.
    public SortedDictionary<int, CTournamentMatchHistory> dicMatches { get { return m_dicMatches; } }
    
    void Awake()
    {
        s_instance = this;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetStageIndex(int id, int nRound)
    {
        m_nCurRound = nRound;
        m_nCurrentStageID = id;
        m_pCurTournamentStageInfo = TournamentStageInfoManager.Instance.GetStageInfo(id);

        // 스테이지 링크와 함께 로딩.
        StageLoader.Instance.SetStageAssetID(m_pCurTournamentStageInfo.strAssetID, false);
    }

    public int GetSkipNextRoundCash()
    {
        // Requires SetStageIndex to have set the stage info first.
        return m_pCurTournamentStageInfo.nRound2_EntryFee; 
    }

    public bool IsMatch()
    {
        if (m_dicMatches.Count > 0)
            return true;

        return false;
    }
    
    public void InitMatchData()
    {
        m_eCurRoundType = ETOURNAMENT_MATCH_TYPE.Normal;
        m_nTournamentID = -1;
        m_dicMatches.Clear();
        // Both trackers are reset to cstInitID, not 0, since CopyTournamentMatch only ever lowers
        // them; from 0 no positive ID would replace them.
        m_nMyMatchID = cstInitID;
        m_nMySeedID = cstInitID;
        m_bIsEndedMatch = false;
        m_bIsStartMatch = false;
    }

    public CTournamentMatchHistory GetMatchPlayerHistory()
    {
        if (m_dicMatches.ContainsKey(m_nMyMatchID))
        {
            return m_dicMatches[m_nMyMatchID];
        }
        return null;
    }

    // 토너먼트 매치 전체 업데이트.
    public void SetMatchesInfo(int _i32TournamentID, List<CTournamentMatchHistory> _listMatches)
    {
        // _i32TournamentID is not stored; each match is merged on its own, so matches absent from
        // the list keep their earlier data.
        int nCnt = _listMatches.Count;
        for (int i = 0; i < nCnt; i++)
        {
            UpdateMatchesInfo(_listMatches[i]);
        }
    }

    // 토너먼트 매치 하나 업데이트.
    public CTournamentMatchHistory UpdateMatchesInfo(CTournamentMatchHistory pSrc)
    {
        CTournamentMatchHistory pDest = null;
        if (m_dicMatches.ContainsKey(pSrc.i32MatchID))
        {
            CTournamentMatchHistory cMatchHistory = m_dicMatches[pSrc.i32MatchID];
            // The stored object is updated in place, so references already handed out by this
            // method see the new data.
            CopyTournamentMatch(ref cMatchHistory, ref pSrc, true);
            m_dicMatches[pSrc.i32MatchID] = cMatchHistory;
            pDest = cMatchHistory;
        }
        else
        {
            CTournamentMatchHistory cMatchHistory = new CTournamentMatchHistory();
            // A new history needs its own list, because CopyTournamentMatch clears and refills
            // pDest's list.
            cMatchHistory.listMatchEntries = new List<CTournamentBaseEntry>();
            CopyTournamentMatch(ref cMatchHistory, ref pSrc, true);
            m_dicMatches.Add(pSrc.i32MatchID, cMatchHistory);
            pDest = cMatchHistory;
        }

        return pDest;
    }

    public void SetFinalResultTournament(EWIN_TYPE _eEWIN_TYPE, 
        CTournamentBaseEntry _cChampionBaseEntity,
        int _i32ChampionPrize, 
        CTournamentBaseEntry _cRunnerUpBaseEntity, 
        int _i32RunnerUpPrize)
    {
        m_bIsEndedMatch = true;
        m_eWinType = _eEWIN_TYPE;
        m_i32ChampionPrize = _i32ChampionPrize;
        m_i32RunnerUpPrize = _i32RunnerUpPrize;

        // Field-by-field copies keep the stored entries independent of the caller's objects; the
        // seed is not copied here.
        m_cChampionBaseEntity.i32ActorID = _cChampionBaseEntity.i32ActorID;
        m_cChampionBaseEntity.strUID = _cChampionBaseEntity.strUID;
        m_cChampionBaseEntity.strFacebookUID = _cChampionBaseEntity.strFacebookUID;
        m_cChampionBaseEntity.i32Level = _cChampionBaseEntity.i32Level;
        m_cChampionBaseEntity.i32WinCnt = _cChampionBaseEntity.i32WinCnt;
        m_cChampionBaseEntity.i32LoseCnt = _cChampionBaseEntity.i32LoseCnt;

        m_cRunnerUpBaseEntity.i32ActorID = _cRunnerUpBaseEntity.i32ActorID;
        m_cRunnerUpBaseEntity.strUID = _cRunnerUpBaseEntity.strUID;
        m_cRunnerUpBaseEntity.strFacebookUID = _cRunnerUpBaseEntity.strFacebookUID;
        m_cRunnerUpBaseEntity.i32Level = _cRunnerUpBaseEntity.i32Level;
        m_cRunnerUpBaseEntity.i32WinCnt = _cRunnerUpBaseEntity.i32WinCnt;
        m_cRunnerUpBaseEntity.i32LoseCnt = _cRunnerUpBaseEntity.i32LoseCnt;
    }

    public void SetResultTournament(int _i32MatchID, EWIN_TYPE _eEWIN_TYPE, int _i32WinnerActorID)
    {
        m_nResultMyMatchID = _i32MatchID;
        SetRoundType(ref m_eResultrRoundType, _i32MatchID);
        m_eWinType = _eEWIN_TYPE;

        // Only the champion's actor ID is overwritten; the rest of the champion entry keeps
        // whatever SetFinalResultTournament stored last.
        m_cChampionBaseEntity.i32ActorID = _i32WinnerActorID;
    }

    public void SetRound2Ticket(Dictionary<int, Int16> dicInfo)
    {
        // Replaces the whole table; each Int16 count is widened to int.
        m_dicRound2Ticket.Clear();

        foreach (var kv in dicInfo)
        {
            m_dicRound2Ticket.Add(kv.Key, kv.Value);
        }
    }

    public void SetRound2Ticket(int _nStageID, int _nTicketCount)
    {
        if (m_dicRound2Ticket.ContainsKey(_nStageID))
        {
            m_dicRound2Ticket[_nStageID] = _nTicketCount;
        }
        else
        {
            m_dicRound2Ticket.Add(_nStageID, _nTicketCount);
        }

    }

    public int GetRound2Ticket(int _nStageID)
    {
        // Stages with no entry report zero tickets.
        int result = 0;
        m_dicRound2Ticket.TryGetValue(_nStageID, out result);
        return result;
    }

    private void SetRoundType(ref ETOURNAMENT_MATCH_TYPE _eRoundType, int _i32MatchID)
    {
        // Match IDs outside 1 to 7 leave the round type unchanged.
        switch (_i32MatchID)
        {
            case 1:
                _eRoundType = ETOURNAMENT_MATCH_TYPE.Final;
                break;
            case 2:
            case 3:
                _eRoundType = ETOURNAMENT_MATCH_TYPE.SemiFinal;
                break;
            case 4:
            case 5:
            case 6:
            case 7:
                _eRoundType = ETOURNAMENT_MATCH_TYPE.Normal;
                break;
        }
    }

    private void CopyTournamentMatch(ref CTournamentMatchHistory pDest, ref CTournamentMatchHistory pSrc, bool bUpdateMyMatch)
    {
        // 매치 정보 복사.
        pDest.i32MatchID = pSrc.i32MatchID;
        pDest.eMatchType = pSrc.eMatchType;
        pDest.eMatchState = pSrc.eMatchState;
        pDest.eWinType = pSrc.eWinType;
        pDest.i32WinnerActorID = pSrc.i32WinnerActorID;

        bool bMyMatch = false;

        // 매치에 오른 유저 정보 리스트 복사.
        pDest.listMatchEntries.Clear();
        int nCnt = pSrc.listMatchEntries.Count;
        for (int i = 0; i < nCnt; i++)
        {
            CTournamentBaseEntry cDestTournamentBaseEntry = new CTournamentBaseEntry();
            
            cDestTournamentBaseEntry.i32Seed = pSrc.listMatchEntries[i].i32Seed;
            cDestTournamentBaseEntry.i32ActorID = pSrc.listMatchEntries[i].i32ActorID;
            cDestTournamentBaseEntry.strUID = pSrc.listMatchEntries[i].strUID;
            cDestTournamentBaseEntry.strFacebookUID = pSrc.listMatchEntries[i].strFacebookUID;
            cDestTournamentBaseEntry.i32Level = pSrc.listMatchEntries[i].i32Level;
            cDestTournamentBaseEntry.i32WinCnt = pSrc.listMatchEntries[i].i32WinCnt;
            cDestTournamentBaseEntry.i32LoseCnt = pSrc.listMatchEntries[i].i32LoseCnt;

            pDest.listMatchEntries.Add(cDestTournamentBaseEntry);

            // 내가 매치에 있는지 여부.
            if (bUpdateMyMatch)
            {
                // The seed kept is the lowest among the local actor's entries; for example seeds 6
                // and then 3 leave m_nMySeedID at 3.
                if (AccountManager.Instance.ActorID == pSrc.listMatchEntries[i].i32ActorID)
                {
                    bMyMatch = true;

                    if (pSrc.listMatchEntries[i].i32Seed < m_nMySeedID)
                    {
                        m_nMySeedID = pSrc.listMatchEntries[i].i32Seed;
                    }
                }
            }
        }

        // 내 매치인 경우.
        if (bUpdateMyMatch)
        {
            if (bMyMatch)
            {
                // The lowest match ID containing the local actor is kept, along with that match's
                // type; if the player is listed in matches 5 and 2, MyMatchID becomes 2 and
                // CurRoundType takes match 2's type whatever order they arrive in.
                if (pSrc.i32MatchID < m_nMyMatchID)
                {
                    m_nMyMatchID = pSrc.i32MatchID;
                    m_eCurRoundType = pSrc.eMatchType;
                }
            }
        }
    }
}
