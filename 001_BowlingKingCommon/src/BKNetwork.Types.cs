/*
 * Declares the shared types for the BKNetwork Unity component. These are a static field for its
 * single instance and a property that fetches network object prefabs from PrefabManager on every
 * read. It also declares callback signatures for lane, item, hi-low, slot machine, roulette,
 * Jackpot King, Bowling Rush, tournament and server change messages, and two enums that track
 * connection and lane progress. The delegates only fix callback shapes, and most carry a success
 * flag or error code, a player id, or game data such as paths, scores and rewards.
 */
using UnityEngine;
using System.Collections.Generic;
using BowlingKingC2GS;
using BowlingKingGS2C;
using Nettention.Proud;
using BKNetworkFrameworkCS;
using System;
using BowlingKingCommon;
using UnBrokenSocket;

public partial class BKNetwork : MonoBehaviour
{
	#region Singleton
	/// <summary>
	/// Backing field for the single shared BKNetwork; it starts null, so any reader must cope with
	/// the time before it is set.
	/// </summary>
	private static BKNetwork s_instance = null;
	#endregion

	#region Reference
	/// <summary>
	/// Not cached: each read goes through PrefabManager.Instance again, so it returns whatever that
	/// manager holds at the moment and needs the manager to exist before use.
	/// </summary>
	private BowlingNetworkObjects bowlingNetworkObjects
	{
		get
		{
			return PrefabManager.Instance.bowlingNetworkObjects;
		}
	}
	#endregion

	#region delegate
	/// <summary>
	/// Lane join result: bResult reports success and nErrorCode gives the reason when it fails; the
	/// same flag-plus-code pair recurs in the friend battle, equip ball and non-expendable item
	/// signatures below.
	/// </summary>
	public delegate void JoinLaneAckDelegate(bool bResult, int nErrorCode);
	public delegate void ReBattleAckDelegate(int nPID);
	/// <summary>
	/// Item use result carries the player id, the item id and the reported remaining count
	/// alongside the success flag.
	/// </summary>
	public delegate void UseItemAckDelegete(int nPID, bool bResult, int nItemID, int nRemainCnt);
	public delegate void BuyInGameEquipBallAckDelegate(bool bResult, int ErrorCode, int i32BallID);

	public delegate void AcceptFriendBattleAckDelegate(bool isSuccess, int nErrorCode);
	public delegate void JoinFriendBattleAckDelegate(bool isSuccess, int nErrorCode);
	public delegate void CollectChipAckDelegate();
	public delegate void HiLowPlayAckDelegate(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin);
	public delegate void HiLowStartAckDelegate(int currentSectionID, int currentPlayStep, int DealerCard);
	public delegate void NotifyHiLowRewardAckDelegate(int rewardChip);
	/// <summary>
	/// Ball and pin path signatures share nTargetPID to say which player the data belongs to; these
	/// carry an index, while the NotifyNew variants below carry a float time instead.
	/// </summary>
	public delegate void NotifyBallPathDelegate(int nTargetPID, int index, Vector3 position, Quaternion rotation);
	public delegate void NotifyBinaryBallRoundDelegate(int nTargetPID, bool isClassic, string strBallPath, string strPinPath);
	public delegate void NotifyChangeStageDelegate(byte isState);
	/// <summary>
	/// Game result bundles the end type, winner id, entry chip amount, mode byte and one statistics
	/// object per battle kind: weekly challenge, friend and normal.
	/// </summary>
	public delegate void NotifyGameResultDelegate(eLaneEndType btEndType, int nWinnerPID, long entryChip, byte btGameMode, CPCWeeklyChallengeStatistics_CS WCStatistics, CPCFriendBattleStatistics_CS FBStatistics, CPCNormalBattleStatistics_CS NBStatistics);
	public delegate void NotifyLoginPushToFBFriendDelegate(List<string> listSendFBFriendUIDs);
	public delegate void NotifyNewBallPathDelegate(int nTargetPID, float time, Vector3 position);
	public delegate void NotifyNewPinPathDelegate(int nTargetPID, float time, List<Vector3> positions, List<Quaternion> rotations);
	public delegate void NotifyNextPlayerDelegate(int nTargetPID);
	public delegate void NotifyOpponentPlayQuickFireResultDelegate(int nPID, int i32OpponentPID, int i32OpponentTotalScore);
	public delegate void NotifyPayPeriodicRewardDelegate(CommonDefine.PeriodicRewardType rewardType);
	public delegate void NotifyPayRewardDelegate(CommonDefine.RewardType rewardType, CommonDefine.RewardCostType rewardCostType, int itemId, int count);
	public delegate void NotifyPinPathDelegate(int nTargetPID, int index, List<Vector3> positions, List<Quaternion> rotations);
	public delegate void NotifyPlayQuickFireResultDelegate(int nPID, byte btPinFallCount, bool bIsGutter, int i32TotalScore);
	/// <summary>
	/// The pinStates array travels with the fall count and gutter flag, the same shape
	/// NotifyResultTurnForTournamentDelegate uses below.
	/// </summary>
	public delegate void NotifyPlayResultDelegate(int nTargetPID, int btScore, int btPinFallCount, bool[] pinStates, bool nIsGutter);
	public delegate void NotifyQuickFireGameResultDelegate(eLaneEndType btEndType, int i32WinnerPID, int i32WinnerScore, int i32LoserPID, int i32LoserScore, long i64NextReBattleEntryFee);
	/// <summary>
	/// Friend battle invitation carries the sender's identity, stage and remaining seconds, plus a
	/// server id, a bChangeServer flag and the IP and port that go with it.
	/// </summary>
	public delegate void NotifyReceiveFriendBattleDelegate(string uid, int pid, string name, string fbuid, string countryCode, int nStageID, int nRemainSec, int serverID, bool bChangeServer, string strServerIP, int nPort);
	public delegate void NotifySendChatDelegate(int nUserPID, string strMessage);
	public delegate void NotifyTrickShotBallPathDelegate(int nTargetPID, float time, Vector3 position, float ani_time, CCollisionObstacle cCollisionObstacle);
	public delegate void NotifyUseItemSkillAckDelegate(bool bResult, int i32UsePID, int i32EffectID);
	public delegate void NotifyWeeklyChallengeRewardDelegate(List<CReward> listReward);
	public delegate void PayNonExpendableItemAckDelegate(bool bResult, int ErrorCode);
	public delegate void PlaySlotMachineAckDelegate(bool isSuccess, int errorCode, CommonDefine.SlotMachineTicketType ticketType, int iconId, int basePrize, int bonus, DateTime NextFreeSlotMachineTime);
	public delegate void RefreshActorDataAckDelegate();
	public delegate void RollBackFrameAckDelegate(bool bResult, int nStartFrameIdx, bool bIsSkillRollBack);
	public delegate void RouletteStartAckDelegate(RouletteResultType resultType, CReward rewardInfo);
	public delegate void SearchPlayerAckDelegate(List<CSearchPlayerInfo> searchPlayers);
	public delegate void UpdateEquipAckDelegate();
	public delegate void UpdateReqItemAckDelegate(bool bResult, string strUID, DateTime ReqStaminaTime);
	public delegate void UpdateReqItemCountAckDelegate();
	public delegate void UpdateSendItemAckDelegate(bool bResult, string strUID, DateTime ReqStaminaTime);
	public delegate void UpdateSendItemCountAckDelegate();
	public delegate void UserPingAckDelegate(Dictionary<int, int> dicUserPing);

	/// <summary>
	/// 상대방이 ReBattle 했는지 체크한다.
	/// </summary>
	public delegate void NotifyExpiredReBattleWaittingTimeDelegate();

	/// <summary>
	/// 이벤트 정보를 받아오는 delegate
	/// </summary>
	public delegate void CashShopEventInfoAckDelegate();

	public delegate void LeaveJackpotKingGameAckDelegate(bool bResult);

	public delegate void RequestJackpotKingSeasonInfoAckDelegate(DateTime dtStartDate, DateTime dtEndDate, long i64TotalPrize,
		Dictionary<byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo, CJackpotKingSeasonHistoryVer2 cHistory, short i16BestScore, short i16PlayCnt);
	/// <summary>
	/// Joining Jackpot King returns an error code rather than a bool, plus stage id, trick shot
	/// preset ids keyed by byte and the next play refresh time.
	/// </summary>
	public delegate void JoinJackpotKingGameAckDelegate(Int32 i32ErrorCode, int i32StageID, Dictionary<byte, int> DicTrickShotPresetID, System.DateTime dtRefreshPlayTime);
	/// <summary>
	/// 스테이지 넘어갈때 응답이 온걸 Notify 해준다.
	/// </summary>
	public delegate void NotifyNextPlayJackpotKingGameDelegate(int i32ErrorCode, byte btNextFrame, byte btTurnType);
	public delegate void NotifyEndJackpotKingGameDelegate(int i32ErrorCode, Int16 i16Score, int i32RewardChip, COmniataJackpotKing cOmniata);
	public delegate void NotifyJackpotKingEntityRecordDelegate(Int16 i16BestScore, Int16 i16PlayCnt);
	public delegate void NotifyEndJackpotKingSeasonDelegate();

	public delegate void NotifyStartJackpotKingSeasonDelegate();

	public delegate void RequestJackpotKingTopRankingAckDelegate(long i64TotalPrize, Dictionary<byte, CJackpotKingTopRankInfoVer2> DicTopRankInfo);

	/// <summary>
	/// Bowling Rush signatures likewise report outcomes through Int32 error codes; the info request
	/// adds remaining play and ad view counts as Int16.
	/// </summary>
	public delegate void JoinBowlingRushGameAckDelegate(Int32 i32ErrorCode);
	public delegate void RequestBowlingRushGameInfoAckDelegate(bool bResult, System.DateTime dtRefreshPlayTime, Int16 i16RemainPlayCnt, Int16 i16RemainViewADCnt);
	public delegate void ContinueBowlingRushGameAckDelegate(Int32 i32ErrorCode);
	public delegate void EndBowlingRushGameAckDelegate(Int32 i32ErrorCode, Int32 i32TotalScore, Int32 i32TotalChip);

	/// <summary>
	/// tournament 다이렉트 프로토콜
	/// </summary>
	public delegate void JoinTournamentAckDelegate(int nErrorCode);
	public delegate void LeaveTournamentAckDelegate();
	public delegate void NotifyStartTournamentMatchDelegate();
	public delegate void NotifyAbortTournamentByBackGroundModeDelegate();
	public delegate void NotifyReadyToStartTournamentMatchDelegate(int nRemainStartSec);
	public delegate void NotifyResultTournamentDelegate();
	public delegate void NotifyEndTournamentDelegate();
	/// <summary>
	/// Names both the actor who just threw and the next actor, together with the pin data.
	/// </summary>
	public delegate void NotifyResultTurnForTournamentDelegate(int nCurActorPID, int nNextActorPID, int btFallPinCnt, bool[] pinStates, bool nIsGutter);
	public delegate void NotifyResultMatchForTournamentDelegate(EWIN_TYPE eWinType, int i32WinnerActorID);
	public delegate void NotifyStartDeathMatchForTournamentDelegate(int nPlayerActorID, int btDeathMatchRoundCnt);
	public delegate void NotifyTournamentMatchHistoryDelegate(CTournamentMatchHistory cMatchHistory);

	public delegate void RewardFyberAckDelegate(bool bResult);

	/// <summary>
	/// 소켓 통신을 위한 리모트 메소드.
	/// </summary>
	public delegate void ChangeGameServerReqDelegate(ECHANGE_SERVER_TYPE eChangeServerType, string strServerIP, int i32ServerPort);

		#endregion

	#region Enum
	/// <summary>
	/// 네트워크 연결 관련 스테이트.
	/// </summary>
	public enum NetState
	{
		/// <summary>
		/// None is 0 so default(NetState) is None; the rest count up in declared order, Connecting
		/// 1 through ChangeServer 6, so reordering changes their values.
		/// </summary>
		None = 0,
		Connecting,
		Connected,
		Disconnected,
		Logining,
		Login,
		ChangeServer
	}

	/// <summary>
	/// 레인 상태
	/// </summary>
	public enum LaneState
	{
		/// <summary>
		/// Same rule: None 0, WaitPlayer 1, Ready 3, Game 5, Result 6, so values follow declaration
		/// order.
		/// </summary>
		None = 0,
		WaitPlayer,		// 대기중 (마스터 1명)
		WaitAction,		// 액션중 
		Ready,		// 준비중 (2명 이상 완료.) 이제부터 움직일 수 없음.
		WaitServer,		// 서버에서 재응답 기다릭...
		Game,			// 게임중
		Result,			// 게임끝.
	}
	#endregion
}
