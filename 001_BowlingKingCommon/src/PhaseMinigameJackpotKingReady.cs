/*
 * Prepares a JackpotKing game and then switches to its play phase. OnEnter shows the loading
 * object, clears the players, gives the rail to the hurdle manager and readies the question boxes.
 * It then registers the local player with account, equipment, league ranking and statistics data,
 * readies the rail and starts the player manager with the shard's entry fee. The phase change
 * waits for the next Update, which hides the loading object and moves to the play phase once.
 */
using UnityEngine;
using BKNetworkFrameworkCS;

public class PhaseMinigameJackpotKingReady : PhaseBase {

    public GameObject m_ObjLoading;

    /// <summary>
    /// Pending switch to the play phase. It is set at the end of OnEnter and consumed by Update.
    /// </summary>
    private bool m_bReady;
    private bool m_isLeaveLane;
    private BKNetwork.LaneState m_lastLaneState;

    public BowlingRail bowlingRail                              { get { return PrefabManager.Instance.bowlingRail; } }
    
    protected override void OnInit() {
        // Nothing is pending until OnEnter finishes; OnLeave clears the flag again.
        m_bReady = false;
    }

    protected override void OnEnter()
    {
        m_ObjLoading.gameObject.SetActive(true);
        m_lastLaneState = BKNetwork.LaneState.None;
        BowlingPlayerManager.Instance.Clear();
        HurdleManager.Instance.SetBowlingRail(bowlingRail);
        QuestionBoxManager.Instance.ReadyGame();

        //-- 랭킹 정보 설정
        CRankingInfo cMyRankInfo = RankManager.Instance.MyInfo(RankingType.League, 2);

        // Tier, rank, score and both league ids stay 0 when the ranking lookup returns null.
        byte  btTier = 0;
        int   i32Rank = 0;
        long  i64Score = 0;

        // 본선
        int i32MainLeagueID = 0;
        // 예선
        int i32SubLeagueId = 0;

		if( cMyRankInfo != null) {
            btTier = cMyRankInfo.Tier;
            i32Rank = cMyRankInfo.Ranking;
            i64Score = cMyRankInfo.Score;
            i32MainLeagueID = cMyRankInfo.i32MainLeagueID;
            i32SubLeagueId = cMyRankInfo.i32SubLeagueID;
		}

		// After Clear, the local player is registered with account, equipment and statistics
		// values plus the ranking values chosen above.
		BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level,
            AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode,
            EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId, EquipmentManager.Instance.CurrentInteriorID, AccountStatisticsManager.Instance.TotalWinCount,
            AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak, AccountStatisticsManager.Instance.MaxWinStreak,
            AccountStatisticsManager.Instance.TotalWinningChip, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, btTier, i32Rank, i64Score, AccountManager.Instance.IsNationalPlayer, i32MainLeagueID, i32SubLeagueId, AccountManager.Instance.ActorID
			, AccountStatisticsManager.Instance.TournamentPlayCnt    , AccountStatisticsManager.Instance.TournamentWonCnt       , AccountStatisticsManager.Instance.TrickShotPlayCnt        , AccountStatisticsManager.Instance.TrickShotWonCnt        , AccountStatisticsManager.Instance.QuickFirePlayCnt       , AccountStatisticsManager.Instance.QuickFireWonCnt        , AccountStatisticsManager.Instance.Pin100PlayCnt       , AccountStatisticsManager.Instance.Pin100WonCnt);

		bowlingRail.ReadyGame();

        // Starts the player manager with the shard's JackpotKing entry fee before flagging the
        // phase as ready.
        BowlingPlayerManager.Instance.PlayGame(true, ShardConfigInfo.Instance.JackpotKingEntryFee);

        // Set last, so Update switches phase only after every setup step above has run.
        m_bReady = true;
    }

    protected override void OnLeave(CommonDefine.Phase phase) {
        m_bReady = false;
    }

    private void Update() {
        // Runs once per entry, because the flag is cleared after the phase change is requested.
        if( m_bReady) {
            m_ObjLoading.gameObject.SetActive(false);
            PlayGame();

            m_bReady = false;
        }
    }

    private void PlayGame() {
        PhaseManager.Instance.ChangePhase( CommonDefine.Phase.MinigameJackpotKing);
    }
}
