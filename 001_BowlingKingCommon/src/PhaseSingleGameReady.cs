using UnityEngine;
using BKNetworkFrameworkCS;

/// <summary>
/// Readies a single-player challenge game: registers the player, joins a single lane for the
/// current stage and challenge, then follows the lane state from BKNetwork each frame. Ready and
/// wait-action are answered at once, since there is no rival to wait for; Game moves on to
/// SingleGame, and a lost lane goes back to the main menu.
/// </summary>
public class PhaseSingleGameReady : PhaseBase
{
	public GameObject m_ObjLoading;

	private BKNetwork.LaneState m_lastLaneState;

	public BowlingRail bowlingRail
	{
		get { return PrefabManager.Instance.bowlingRail; }
	}

	public BowlingNetworkObjects bowlingNetworkObjects
	{
		get { return PrefabManager.Instance.bowlingNetworkObjects; }
	}

	private void Update()
	{
		// Only a change from the last seen state is handled.
		if (m_lastLaneState != BKNetwork.Instance.CurrentLaneState)
		{
			ChangeState(BKNetwork.Instance.CurrentLaneState);
		}
	}

	protected override void OnInit()
	{
	}

	protected override void OnEnter()
	{
		if (m_ObjLoading != null)
			m_ObjLoading.SetActive(true);

		// None at entry is the state before the join, so it triggers nothing.
		m_lastLaneState = BKNetwork.LaneState.None;

		AchievementUI.Instance.CanShowBanner(false);
		AchievementUI.Instance.CanShowPopup(false);

		bowlingNetworkObjects.Init(true);
		BowlingPlayerManager.Instance.Clear();
		HurdleManager.Instance.SetBowlingRail(bowlingRail);
		HurdleManager.Instance.ReadyGame();
		QuestionBoxManager.Instance.ReadyGame();

		// With no league ranking, tier, rank, score and league IDs are sent as zero.
		CRankingInfo tRankData = RankManager.Instance.MyInfo(RankingType.League, 2);
		byte nLeagueTier = 0;
		int nLeagueRank = 0;
		long lLeagueScore = 0;
		int i32MainLeagueID = 0;
		int i32SubLeagueID = 0;
		if (tRankData != null)
		{
			nLeagueTier = tRankData.Tier;
			nLeagueRank = tRankData.Ranking;
			lLeagueScore = tRankData.Score;
			i32MainLeagueID = tRankData.i32MainLeagueID;
			i32SubLeagueID = tRankData.i32SubLeagueID;
		}

		// 내 정보 등록
		BowlingPlayerManager.Instance.SetPlayerInfo(false, AccountManager.Instance.UID, AccountManager.Instance.PID, AccountManager.Instance.Level,
			AccountManager.Instance.Exp, AccountManager.Instance.Name, AccountManager.Instance.Chip, AccountManager.Instance.CountryCode,
			EquipmentManager.Instance.CurrentBallId, EquipmentManager.Instance.CurrentPinId, EquipmentManager.Instance.CurrentLaneId, EquipmentManager.Instance.CurrentInteriorID,
			AccountStatisticsManager.Instance.TotalWinCount, AccountStatisticsManager.Instance.TotalPlayCount, AccountStatisticsManager.Instance.CurrentWinStreak,
			AccountStatisticsManager.Instance.MaxWinStreak, AccountStatisticsManager.Instance.TotalWinningChip, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID,
			nLeagueTier, nLeagueRank, lLeagueScore, AccountManager.Instance.IsNationalPlayer, i32MainLeagueID, i32SubLeagueID, AccountManager.Instance.ActorID,
			AccountStatisticsManager.Instance.TournamentPlayCnt, AccountStatisticsManager.Instance.TournamentWonCnt, AccountStatisticsManager.Instance.TrickShotPlayCnt,
			AccountStatisticsManager.Instance.TrickShotWonCnt, AccountStatisticsManager.Instance.QuickFirePlayCnt, AccountStatisticsManager.Instance.QuickFireWonCnt,
			AccountStatisticsManager.Instance.Pin100PlayCnt, AccountStatisticsManager.Instance.Pin100WonCnt);

		BKNetwork.Instance.JoinLaneAck = JoinLaneAck;
		BKNetwork.Instance.JoinLane(GameManager.Instance.CurrentGameMode, StageManager.Instance.CurrentStageId, true, GameManager.Instance.CurChallengeID);

		bowlingRail.ReadyGame();
	}

	protected override void OnLeave(CommonDefine.Phase phase)
	{
		BKNetwork.Instance.JoinLaneAck = null;

		if (m_ObjLoading != null)
			m_ObjLoading.SetActive(false);
	}

	private void ChangeState(BKNetwork.LaneState state)
	{
		// The last state is stored first, since Game and None change phase.
		m_lastLaneState = state;

		switch (state)
		{
			case BKNetwork.LaneState.WaitAction:	BKNetwork.Instance.GameReadyActionComplete(); break;
			case BKNetwork.LaneState.Ready:			BKNetwork.Instance.GameReadyComplete(); break;
			case BKNetwork.LaneState.Game:			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGame); break;
			case BKNetwork.LaneState.None:			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu); break;
		}
	}

	private void JoinLaneAck(bool isSuccess, int nErrorCode)
	{
		if (isSuccess == false)
		{
			PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
		}
	}
}
