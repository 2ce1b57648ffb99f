/*
 * Builds server-to-client remote calls and sends them over the Nettention.Proud RMI layer, with
 * one public method per message kind. Every send method here takes the same path: it creates a
 * Message, copies the packet mode from the inherited core, writes a numeric RmiID first, marshals
 * the arguments in parameter order, then passes the message and a recipient array to the inherited
 * RmiSend and returns its bool. Primitives and strings go through the library Marshaler, while
 * game structures, collections and DateTime go through BKNetworkFrameworkCS.CMyMarshaler. Most
 * messages come as a pair of overloads, one for a single HostID and one for a HostID array, and
 * both write identical content under the same ID.
 */
namespace BowlingKingGS2C
{
	using System;
	using Nettention.Proud;
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// These names are public const strings, so their values are compiled into every assembly
		/// that references them; changing one only reaches those callers once they are rebuilt.
		/// </summary>
		public const string RmiName_RequestLoginAck = @"";
		public const string RmiName_NotifySendChat = @"";
		public const string RmiName_JoinLaneAck = @"";
		public const string RmiName_ReadyToStartReq = @"";
		public const string RmiName_NotifyStartGame = @"";
		public const string RmiName_NotifyExpiredReadyTime = @"";
		public const string RmiName_NotifyExpiredStartAckTime = @"";
		public const string RmiName_NotifyPlayerLeave = @"";
		public const string RmiName_NotifyExpiredRemainTime = @"";
		public const string RmiName_ReBattleAck = @"";
		public const string RmiName_NotifyExpiredReBattleWaittingTime = @"";
		public const string RmiName_UseItemAck = @"";
		public const string RmiName_NotifyBallPath = @"";
		public const string RmiName_NotifyPinPath = @"";
		public const string RmiName_NotifyPlayResult = @"";
		public const string RmiName_NotifyNextPlayer = @"";
		public const string RmiName_NotifyGameResult = @"";
		public const string RmiName_NotifyChangeChip = @"";
		public const string RmiName_NotifyChangeGold = @"";
		public const string RmiName_NotifyChangeExp = @"";
		public const string RmiName_NotifyLevelUp = @"";
		public const string RmiName_NotifyChangeTicket = @"";
		public const string RmiName_NotifyChangeLadderPoint = @"";
		public const string RmiName_NotifyChangeGrade = @"";
		public const string RmiName_StageUserCntAck = @"";
		public const string RmiName_NotifyBinaryBallPath = @"";
		public const string RmiName_NotifyBinaryPinPath = @"";
		public const string RmiName_RefreshActorDataAck = @"";
		public const string RmiName_PlaySlotMachineAck = @"";
		public const string RmiName_CollectChipAck = @"";
		public const string RmiName_NotifyPayReward = @"";
		public const string RmiName_NotifyAchievementComplete = @"";
		public const string RmiName_SendFriendsInfo = @"";
		public const string RmiName_NotifyOnlineFriends = @"";
		public const string RmiName_NotifyChangeFriendOnlineState = @"";
		public const string RmiName_InviteInGameFriendAck = @"";
		public const string RmiName_AcceptInviteInGameFriendAck = @"";
		public const string RmiName_RefuseInviteInGameFriendAck = @"";
		public const string RmiName_BlockFriendAck = @"";
		public const string RmiName_UnBlockFriendAck = @"";
		public const string RmiName_JoinFriendBattleAck = @"";
		public const string RmiName_NotifyReceiveFriendBattle = @"";
		public const string RmiName_AcceptFriendBattleAck = @"";
		public const string RmiName_RefuseFriendBattleAck = @"";
		public const string RmiName_NotifyRefuseFriendBattle = @"";
		public const string RmiName_NotifyExpiredFriendBattleWaittingTime = @"";
		public const string RmiName_NotifyCancelFriendBattleByRequester = @"";
		public const string RmiName_ChangeInGameEquipBallAck = @"";
		public const string RmiName_NotifyRankingSeasonInfoAck = @"";
		public const string RmiName_NotifyPlayerRankingInfoAck = @"";
		public const string RmiName_NotifyRankingList = @"";
		public const string RmiName_NotifyPlayerRankingHistoryAck = @"";
		public const string RmiName_NotifyPayPeriodicReward = @"";
		public const string RmiName_NotifyNewBallPath = @"";
		public const string RmiName_NotifyNewPinPath = @"";
		public const string RmiName_NotifyBinaryRoundPath = @"";
		public const string RmiName_NotifyMoveGameServer = @"";
		public const string RmiName_NotifyRoulette = @"";
		public const string RmiName_NotifySingleStagePlayInfo = @"";
		public const string RmiName_BuyInGameEquipBallAck = @"";
		public const string RmiName_NotifyChangeConsumeItem = @"";
		public const string RmiName_NotifySystemPopUp = @"";
		public const string RmiName_NotifySearchPlayer = @"";
		public const string RmiName_UserPingAck = @"";
		public const string RmiName_RollBackFrameAck = @"";
		public const string RmiName_ChangeInGameEquipPinAck = @"";
		public const string RmiName_BuyInGameEquipPinAck = @"";
		public const string RmiName_NotifyMissionProgress = @"";
		public const string RmiName_ChangeInGameEquipLaneAck = @"";
		public const string RmiName_BuyInGameEquipLaneAck = @"";
		public const string RmiName_RewardPinPieceAck = @"";
		public const string RmiName_RewardLanePieceAck = @"";
		public const string RmiName_NotifyChangeDiamond = @"";
		public const string RmiName_MiniGameHiLowStartAck = @"";
		public const string RmiName_MiniGameHiLowPlayAck = @"";
		public const string RmiName_NotifyMiniGameHiLowRewardAck = @"";
		public const string RmiName_NotifyUseItemSkillAck = @"";
		public const string RmiName_NotifyChangeStaminaAck = @"";
		public const string RmiName_NotifyWeeklyChallengeInfo = @"";
		public const string RmiName_NotifyWeeklyChallengeState = @"";
		public const string RmiName_NotifyWeeklyChallengeReward = @"";
		public const string RmiName_NotifyWeeklyChallengeJoinWait = @"";
		public const string RmiName_BuyCashStepCheckAck = @"";
		public const string RmiName_BuyCashStepApplyAck = @"";
		public const string RmiName_NotifyGiftBoxAck = @"";
		public const string RmiName_NotifyInsertGift = @"";
		public const string RmiName_GiftBoxRecvAck = @"";
		public const string RmiName_GiftBoxSendAck = @"";
		public const string RmiName_GiftBoxPesterAck = @"";
		public const string RmiName_NotifyChangeExpireTimeAck = @"";
		public const string RmiName_NotifyWeeklyChallengeFriendState = @"";
		public const string RmiName_CashShopEventInfoAck = @"";
		public const string RmiName_NotifyFacebookInviteFriendResult = @"";
		public const string RmiName_RequestJackpotKingTopRankingAck = @"";
		public const string RmiName_RequestJackpotKingSeasonInfoAck = @"";
		public const string RmiName_JoinJackpotKingGameAck = @"";
		public const string RmiName_NotifyNextPlayJackpotKingGame = @"";
		public const string RmiName_NotifyEndJackpotKingGame = @"";
		public const string RmiName_NotifyJackpotKingEntityRecord = @"";
		public const string RmiName_NotifyStartJackpotKingSeason = @"";
		public const string RmiName_NotifyEndJackpotKingSeason = @"";
		public const string RmiName_LeaveJackpotKingGameAck = @"";
		public const string RmiName_NotifyStartTournamentMatch = @"";
		public const string RmiName_NotifyBinaryTurnPathForTournament = @"";
		public const string RmiName_NotifyResultTurnForTournament = @"";
		public const string RmiName_NotifyStartDeathMatchForTournament = @"";
		public const string RmiName_NotifyResultMatchForTournament = @"";
		public const string RmiName_NotifyResultTournament = @"";
		public const string RmiName_NotifyEndTournament = @"";
		public const string RmiName_NotifyReadyToStartTournamentMatch = @"";
		public const string RmiName_NotifyThrowBallPathForTournament = @"";
		public const string RmiName_NotifyFallPinPathForTournament = @"";
		public const string RmiName_NotifyTournamentMatchHistory = @"";
		public const string RmiName_JoinTournamentAck = @"";
		public const string RmiName_NotifyCompleteJoinTournament = @"";
		public const string RmiName_NotifyChangeTournament2RoundTicket = @"";
		public const string RmiName_NotifyNewBallPathForTrickShot = @"";
		public const string RmiName_RequestBowlingRushGameInfoAck = @"";
		public const string RmiName_ContinueBowlingRushGameAck = @"";
		public const string RmiName_JoinBowlingRushGameAck = @"";
		public const string RmiName_EndBowlingRushGameAck = @"";
		public const string RmiName_RequestJackpotKingSeasonInfoAckVer2 = @"";
		public const string RmiName_RequestJackpotKingTopRankingAckVer2 = @"";
		public const string RmiName_RewardFyberAck = @"";
		public const string RmiName_ChangeGameServerReq = @"";
		public const string RmiName_ChallengeSagaSynchronizationAck = @"";
		public const string RmiName_JoinChallengeSagaGameAck = @"";
		public const string RmiName_EndChallengeSagaGameAck = @"";
		public const string RmiName_ContinueChallengeSagaGameAck = @"";
		public const string RmiName_SearchChallengeSagaMapInfoAck = @"";
		public const string RmiName_RestoreReceiptAck = @"";
		public const string RmiName_ReadyToStartVer2Req = @"";
		public const string RmiName_NotifyStartTournamentMatchVer2 = @"";
		public const string RmiName_BuyEquipGroupAck = @"";
		public const string RmiName_ChangeEquipGroupAck = @"";
		public const string RmiName_ChangeEquipInteriorAck = @"";
		public const string RmiName_PayNonExpendableItemAck = @"";
		public const string RmiName_NotifyChangeStage = @"";
		public const string RmiName_NotifyLoginPushToFBFriend = @"";
		public const string RmiName_NotifyOnlineFriendsVer2 = @"";
		public const string RmiName_NotifyAbsentMessageFriend = @"";
		public const string RmiName_NotifyPlayPinExpansionResult = @"";
		public const string RmiName_NotifyStartQuickFireGame = @"";
		public const string RmiName_NotifyPlayQuickFireResult = @"";
		public const string RmiName_NotifyOpponentPlayQuickFireResult = @"";
		public const string RmiName_NotifyQuickFireGameResult = @"";
		public const string RmiName_NotifyFirstPurchaseState = @"";
		public const string RmiName_First = @"";
		/// <summary>
		/// Sends the login reply to one host. The payload order is bResult, MyCharInfo,
		/// listAchievementInProgress, serverTime, bIsViewADForJackpotKing and ActorInfo_Extra. The
		/// receiving side reads fields in the order they were written, so reordering, inserting or
		/// removing a Write changes the wire layout for every client.
		/// </summary>
		public bool RequestLoginAck( HostID remote,RmiContext rmiContext , bool bResult , BKNetworkFrameworkCS.CActorInfo MyCharInfo , System.Collections.Generic.List<BKNetworkFrameworkCS.CAchievementInProgress> listAchievementInProgress , System.DateTime serverTime , bool bIsViewADForJackpotKing , BKNetworkFrameworkCS.CActorInfo_Extra ActorInfo_Extra )
		{
			// Each call builds its own Message, so no buffer is shared between calls or between
			// the two overloads.
			Message msg = new Message();
			// The mode is copied from the inherited core before anything is written, so each
			// message follows whatever mode the core reports at the time of this send.
			msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is what the receiver dispatches on. Here it is 4001, and the methods below
			// continue in declaration order through 4013 for NotifyBallPath. Two messages with the
			// same ID could not be told apart, so a new message needs an unused number.
			RmiID rmiID = (RmiID)(4001);
			// The ID goes ahead of all arguments so the receiver can choose the handler before it
			// parses the rest of the message.
			msg.Write(rmiID);
			// Plain bool, int, string and similar values go through the library Marshaler. The
			// game's own types go through CMyMarshaler, and the call used must match the reader's
			// choice for that field.
			Marshaler.Write(msg , bResult );
			// CActorInfo has no library overload, so it is serialized by the project's
			// CMyMarshaler, as are the achievement list and ActorInfo_Extra.
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , MyCharInfo );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , listAchievementInProgress );
			// serverTime is a DateTime, yet it is written with CMyMarshaler rather than the
			// library Marshaler, so its encoding is whatever CMyMarshaler defines.
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , serverTime );
			Marshaler.Write(msg , bIsViewADForJackpotKing );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , ActorInfo_Extra );
			// A single recipient is wrapped in a one-element array because RmiSend takes an array
			// of hosts; for host h the array is {h}.
			HostID[] _remote = new HostID[]{remote};
			// The bool from RmiSend is returned unchanged. rmiContext is also passed through
			// untouched, so the delivery settings come entirely from the caller.
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		/// <summary>
		/// The multi-host overload builds one message for the whole remotes array rather than one
		/// per host. Its body must stay identical to the single-host version apart from the
		/// recipients; otherwise the same ID would carry two different layouts.
		/// </summary>
		public bool RequestLoginAck( HostID[] remotes, RmiContext rmiContext , bool bResult , BKNetworkFrameworkCS.CActorInfo MyCharInfo , System.Collections.Generic.List<BKNetworkFrameworkCS.CAchievementInProgress> listAchievementInProgress , System.DateTime serverTime , bool bIsViewADForJackpotKing , BKNetworkFrameworkCS.CActorInfo_Extra ActorInfo_Extra )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4001);
			msg.Write(rmiID);
			Marshaler.Write(msg , bResult );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , MyCharInfo );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , listAchievementInProgress );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , serverTime );
			Marshaler.Write(msg , bIsViewADForJackpotKing );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , ActorInfo_Extra );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Relays a chat line as the sender's nUserPID followed by strMessage. For example, PID 12
		/// and text "hi" produce ID 4002, then 12, then "hi".
		/// </summary>
		public bool NotifySendChat( HostID remote,RmiContext rmiContext , int nUserPID , string strMessage )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4002);
			msg.Write(rmiID);
			Marshaler.Write(msg , nUserPID );
			Marshaler.Write(msg , strMessage );
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifySendChat( HostID[] remotes, RmiContext rmiContext , int nUserPID , string strMessage )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4002);
			msg.Write(rmiID);
			Marshaler.Write(msg , nUserPID );
			Marshaler.Write(msg , strMessage );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Reports the outcome of joining a lane. nErrorCode is written whether bResult is true or
		/// false, so the layout stays fixed and the receiver always reads both fields.
		/// </summary>
		public bool JoinLaneAck( HostID remote,RmiContext rmiContext , bool bResult , int nErrorCode )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4003);
			msg.Write(rmiID);
			Marshaler.Write(msg , bResult );
			Marshaler.Write(msg , nErrorCode );
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool JoinLaneAck( HostID[] remotes, RmiContext rmiContext , bool bResult , int nErrorCode )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4003);
			msg.Write(rmiID);
			Marshaler.Write(msg , bResult );
			Marshaler.Write(msg , nErrorCode );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Sends the pre-game setup: the opponent, the three equipment records, achievement data,
		/// two preset maps, a mission, a jackpot rate and two tournament totals. That makes twelve
		/// payload fields after the ID 4004, written in parameter order.
		/// </summary>
		public bool ReadyToStartReq( HostID remote,RmiContext rmiContext , BKNetworkFrameworkCS.CActorInfo_Opponent OpponentInfo , BKNetworkFrameworkCS.CEquipBallInfo EquipBall , BKNetworkFrameworkCS.CEquipPinInfo EquipPin , BKNetworkFrameworkCS.CEquipLaneInfo EquipLane , int nCompleteAchievementCnt , System.Collections.Generic.List<int> listCompleteAchievement , System.Collections.Generic.Dictionary<byte, int> dicTrickShotPreset , System.Collections.Generic.Dictionary<byte, int> dicQuestionBoxPreset , int nMissionID , int nJackpotRate , int i32TotalTournamentPlayCnt , int i32TotalTournamentWonCnt )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4004);
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , OpponentInfo );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , EquipBall );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , EquipPin );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , EquipLane );
			// The count is written as the caller passes it and is not computed from
			// listCompleteAchievement. Nothing here checks that the count matches the list length,
			// so the caller has to keep the two in step.
			Marshaler.Write(msg , nCompleteAchievementCnt );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , listCompleteAchievement );
			// Both preset maps are Dictionary<byte, int>, written trick-shot first and
			// question-box second. Because the types are the same, swapping these two lines would
			// still compile, but the receiver would take each map for the other.
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , dicTrickShotPreset );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , dicQuestionBoxPreset );
			Marshaler.Write(msg , nMissionID );
			Marshaler.Write(msg , nJackpotRate );
			// Play count and won count are adjacent ints. As with the maps, swapping them compiles
			// silently and exchanges their meaning on the receiving side.
			Marshaler.Write(msg , i32TotalTournamentPlayCnt );
			Marshaler.Write(msg , i32TotalTournamentWonCnt );
			// The single-host overload wraps the recipient the same way as RequestLoginAck before
			// the shared RmiSend call.
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool ReadyToStartReq( HostID[] remotes, RmiContext rmiContext , BKNetworkFrameworkCS.CActorInfo_Opponent OpponentInfo , BKNetworkFrameworkCS.CEquipBallInfo EquipBall , BKNetworkFrameworkCS.CEquipPinInfo EquipPin , BKNetworkFrameworkCS.CEquipLaneInfo EquipLane , int nCompleteAchievementCnt , System.Collections.Generic.List<int> listCompleteAchievement , System.Collections.Generic.Dictionary<byte, int> dicTrickShotPreset , System.Collections.Generic.Dictionary<byte, int> dicQuestionBoxPreset , int nMissionID , int nJackpotRate , int i32TotalTournamentPlayCnt , int i32TotalTournamentWonCnt )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4004);
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , OpponentInfo );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , EquipBall );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , EquipPin );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , EquipLane );
			Marshaler.Write(msg , nCompleteAchievementCnt );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , listCompleteAchievement );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , dicTrickShotPreset );
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , dicQuestionBoxPreset );
			Marshaler.Write(msg , nMissionID );
			Marshaler.Write(msg , nJackpotRate );
			Marshaler.Write(msg , i32TotalTournamentPlayCnt );
			Marshaler.Write(msg , i32TotalTournamentWonCnt );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Starts a game on a lane. Example: lane 7, sequence 1, fee 100 and prize 180 write ID
		/// 4005, then 7 as UInt64, 1 as byte, then 100 and 180 as Int64, in that order.
		/// </summary>
		public bool NotifyStartGame( HostID remote,RmiContext rmiContext , UInt64 ulLaneNumber , byte btPlaySequence , Int64 i64EntryFee , Int64 i64WinningPrize )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4005);
			msg.Write(rmiID);
			Marshaler.Write(msg , ulLaneNumber );
			// btPlaySequence is a byte, so only values from 0 to 255 fit in this field.
			Marshaler.Write(msg , btPlaySequence );
			Marshaler.Write(msg , i64EntryFee );
			Marshaler.Write(msg , i64WinningPrize );
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifyStartGame( HostID[] remotes, RmiContext rmiContext , UInt64 ulLaneNumber , byte btPlaySequence , Int64 i64EntryFee , Int64 i64WinningPrize )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4005);
			msg.Write(rmiID);
			Marshaler.Write(msg , ulLaneNumber );
			Marshaler.Write(msg , btPlaySequence );
			Marshaler.Write(msg , i64EntryFee );
			Marshaler.Write(msg , i64WinningPrize );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// This message carries no payload: after the ID 4006 the message is complete, so the ID
		/// alone tells the receiver what happened.
		/// </summary>
		public bool NotifyExpiredReadyTime( HostID remote,RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is still written even with no arguments, since an empty message would give
			// the receiver nothing to dispatch on.
			RmiID rmiID = (RmiID)(4006);
			msg.Write(rmiID);
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifyExpiredReadyTime( HostID[] remotes, RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4006);
			msg.Write(rmiID);
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// This is also payload-free, under ID 4007.
		/// </summary>
		public bool NotifyExpiredStartAckTime( HostID remote,RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4007);
			msg.Write(rmiID);
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifyExpiredStartAckTime( HostID[] remotes, RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4007);
			msg.Write(rmiID);
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Signals a departure under ID 4008 without writing any player identifier, so the receiver
		/// gets only the ID.
		/// </summary>
		public bool NotifyPlayerLeave( HostID remote,RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4008);
			msg.Write(rmiID);
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifyPlayerLeave( HostID[] remotes, RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4008);
			msg.Write(rmiID);
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Unlike the payload-free expiry messages above, this one carries the affected player's
		/// nPID after ID 4009.
		/// </summary>
		public bool NotifyExpiredRemainTime( HostID remote,RmiContext rmiContext , int nPID )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4009);
			msg.Write(rmiID);
			Marshaler.Write(msg , nPID );
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifyExpiredRemainTime( HostID[] remotes, RmiContext rmiContext , int nPID )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4009);
			msg.Write(rmiID);
			Marshaler.Write(msg , nPID );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Answers a rematch request with the player ID, the result and error code, and the
		/// bIsAllIn flag, written in that order under ID 4010.
		/// </summary>
		public bool ReBattleAck( HostID remote,RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , bool bIsAllIn )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4010);
			msg.Write(rmiID);
			Marshaler.Write(msg , nPID );
			Marshaler.Write(msg , bResult );
			Marshaler.Write(msg , nErrorCode );
			Marshaler.Write(msg , bIsAllIn );
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool ReBattleAck( HostID[] remotes, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , bool bIsAllIn )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4010);
			msg.Write(rmiID);
			Marshaler.Write(msg , nPID );
			Marshaler.Write(msg , bResult );
			Marshaler.Write(msg , nErrorCode );
			Marshaler.Write(msg , bIsAllIn );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// This one is payload-free again, under ID 4011, and the single- and multi-host versions
		/// send the same content.
		/// </summary>
		public bool NotifyExpiredReBattleWaittingTime( HostID remote,RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4011);
			msg.Write(rmiID);
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool NotifyExpiredReBattleWaittingTime( HostID[] remotes, RmiContext rmiContext )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4011);
			msg.Write(rmiID);
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Reports an item use under ID 4012 as nPID, bResult, nErrorCode, nItemID and nRemainCnt.
		/// Like JoinLaneAck, it writes every field whatever the result, so the layout does not vary
		/// with success or failure.
		/// </summary>
		public bool UseItemAck( HostID remote,RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nItemID , int nRemainCnt )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4012);
			msg.Write(rmiID);
			Marshaler.Write(msg , nPID );
			Marshaler.Write(msg , bResult );
			Marshaler.Write(msg , nErrorCode );
			Marshaler.Write(msg , nItemID );
			Marshaler.Write(msg , nRemainCnt );
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}

		public bool UseItemAck( HostID[] remotes, RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nItemID , int nRemainCnt )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4012);
			msg.Write(rmiID);
			Marshaler.Write(msg , nPID );
			Marshaler.Write(msg , bResult );
			Marshaler.Write(msg , nErrorCode );
			Marshaler.Write(msg , nItemID );
			Marshaler.Write(msg , nRemainCnt );
			return RmiSend(remotes , rmiContext , msg , string.Empty , rmiID);
		}
		/// <summary>
		/// Sends one point of a ball path under ID 4013: the target player's PID, a short index and
		/// the position vector. i16Index is a short, so it can only hold values from -32768 to
		/// 32767.
		/// </summary>
		public bool NotifyBallPath( HostID remote,RmiContext rmiContext , int nTargetPID , short i16Index , BKNetworkFrameworkCS.CBowlingVector vectorPosition )
		{
			Message msg = new Message();
			msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)(4013);
			msg.Write(rmiID);
			Marshaler.Write(msg , nTargetPID );
			Marshaler.Write(msg , i16Index );
			// CBowlingVector is a project type and therefore goes through CMyMarshaler, after the
			// two primitive fields.
			BKNetworkFrameworkCS.CMyMarshaler.Write(msg , vectorPosition );
			// As in the other single-host methods, the recipient becomes a one-element array, and
			// RmiSend's bool is the method's result.
			HostID[] _remote = new HostID[]{remote};
			return RmiSend(_remote , rmiContext , msg , string.Empty , rmiID);
		}
	}
}
