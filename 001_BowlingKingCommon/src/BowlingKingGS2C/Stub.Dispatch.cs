/*
 * Decodes server-to-client RMI messages on the receiving side. ProcessReceivedMessage reads the
 * leading RmiID and routes the message to a private decoder for that id. Each decoder builds an
 * RmiContext from the received message, reads the arguments in the order the sender wrote them,
 * hands the message to the core's post-read check, and then calls the method of the same name with
 * the decoded values. Two flags, enableNotifyCallFromStub and enableStubProfiling, turn on an
 * argument trace and before/after timing hooks around that call. A call that returns false only
 * raises the core's not-implemented warning; the dispatcher still reports the message as
 * processed.
 */
using System;
using System.Collections.Generic;

namespace BowlingKingGS2C
{
	using Nettention.Proud;

	/// <summary>
	/// The dispatch of every received RmiID to its ProcessReceivedMessage_ decoder, and the decoders
	/// the other pieces of this class lack, each read in the order its Proxy method writes.
	/// </summary>
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Reads the RmiID at the head of the received message and passes the rest to the decoder
		/// of that id. An id that is not a server-to-client message puts the read position back and returns false, so
		/// the receiving core reports the message as not processed.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			// The sender is captured once and passed to each decoder as remote. The decoders also
			// copy pa.RemoteHostID into the context's sentFrom.
			HostID remote = pa.RemoteHostID;
			Message __msg = pa.ReadOnlyMessage;
			// This is the position just before the RmiID. Both failure paths restore it, so an
			// unhandled message leaves here exactly as it arrived.
			int orgReadOffset = __msg.ReadOffset;
			RmiID __rmiID;
			// If an RmiID cannot be read, no decoder runs: the offset is rewound and false is
			// returned at once.
			if (!__msg.Read(out __rmiID))
			{
				__msg.ReadOffset = orgReadOffset;
				return false;
			}

			// Case labels in a C# switch must be distinct constants, so each Common id selects
			// exactly one decoder and the order of the cases has no effect. Adding a message means
			// adding both a case here and its decoder.
			switch (__rmiID)
			{
			case Common.RequestLoginAck:
				ProcessReceivedMessage_RequestLoginAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifySendChat:
				ProcessReceivedMessage_NotifySendChat(__msg, pa, hostTag, remote);
				break;
			case Common.JoinLaneAck:
				ProcessReceivedMessage_JoinLaneAck(__msg, pa, hostTag, remote);
				break;
			case Common.ReadyToStartReq:
				ProcessReceivedMessage_ReadyToStartReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStartGame:
				ProcessReceivedMessage_NotifyStartGame(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyExpiredReadyTime:
				ProcessReceivedMessage_NotifyExpiredReadyTime(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyExpiredStartAckTime:
				ProcessReceivedMessage_NotifyExpiredStartAckTime(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayerLeave:
				ProcessReceivedMessage_NotifyPlayerLeave(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyExpiredRemainTime:
				ProcessReceivedMessage_NotifyExpiredRemainTime(__msg, pa, hostTag, remote);
				break;
			case Common.ReBattleAck:
				ProcessReceivedMessage_ReBattleAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyExpiredReBattleWaittingTime:
				ProcessReceivedMessage_NotifyExpiredReBattleWaittingTime(__msg, pa, hostTag, remote);
				break;
			case Common.UseItemAck:
				ProcessReceivedMessage_UseItemAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyBallPath:
				ProcessReceivedMessage_NotifyBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPinPath:
				ProcessReceivedMessage_NotifyPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayResult:
				ProcessReceivedMessage_NotifyPlayResult(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyNextPlayer:
				ProcessReceivedMessage_NotifyNextPlayer(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyGameResult:
				ProcessReceivedMessage_NotifyGameResult(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeChip:
				ProcessReceivedMessage_NotifyChangeChip(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeGold:
				ProcessReceivedMessage_NotifyChangeGold(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeExp:
				ProcessReceivedMessage_NotifyChangeExp(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyLevelUp:
				ProcessReceivedMessage_NotifyLevelUp(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeTicket:
				ProcessReceivedMessage_NotifyChangeTicket(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeLadderPoint:
				ProcessReceivedMessage_NotifyChangeLadderPoint(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeGrade:
				ProcessReceivedMessage_NotifyChangeGrade(__msg, pa, hostTag, remote);
				break;
			case Common.StageUserCntAck:
				ProcessReceivedMessage_StageUserCntAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyBinaryBallPath:
				ProcessReceivedMessage_NotifyBinaryBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyBinaryPinPath:
				ProcessReceivedMessage_NotifyBinaryPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.RefreshActorDataAck:
				ProcessReceivedMessage_RefreshActorDataAck(__msg, pa, hostTag, remote);
				break;
			case Common.PlaySlotMachineAck:
				ProcessReceivedMessage_PlaySlotMachineAck(__msg, pa, hostTag, remote);
				break;
			case Common.CollectChipAck:
				ProcessReceivedMessage_CollectChipAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPayReward:
				ProcessReceivedMessage_NotifyPayReward(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyAchievementComplete:
				ProcessReceivedMessage_NotifyAchievementComplete(__msg, pa, hostTag, remote);
				break;
			case Common.SendFriendsInfo:
				ProcessReceivedMessage_SendFriendsInfo(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyOnlineFriends:
				ProcessReceivedMessage_NotifyOnlineFriends(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeFriendOnlineState:
				ProcessReceivedMessage_NotifyChangeFriendOnlineState(__msg, pa, hostTag, remote);
				break;
			case Common.InviteInGameFriendAck:
				ProcessReceivedMessage_InviteInGameFriendAck(__msg, pa, hostTag, remote);
				break;
			case Common.AcceptInviteInGameFriendAck:
				ProcessReceivedMessage_AcceptInviteInGameFriendAck(__msg, pa, hostTag, remote);
				break;
			case Common.RefuseInviteInGameFriendAck:
				ProcessReceivedMessage_RefuseInviteInGameFriendAck(__msg, pa, hostTag, remote);
				break;
			case Common.BlockFriendAck:
				ProcessReceivedMessage_BlockFriendAck(__msg, pa, hostTag, remote);
				break;
			case Common.UnBlockFriendAck:
				ProcessReceivedMessage_UnBlockFriendAck(__msg, pa, hostTag, remote);
				break;
			case Common.JoinFriendBattleAck:
				ProcessReceivedMessage_JoinFriendBattleAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyReceiveFriendBattle:
				ProcessReceivedMessage_NotifyReceiveFriendBattle(__msg, pa, hostTag, remote);
				break;
			case Common.AcceptFriendBattleAck:
				ProcessReceivedMessage_AcceptFriendBattleAck(__msg, pa, hostTag, remote);
				break;
			case Common.RefuseFriendBattleAck:
				ProcessReceivedMessage_RefuseFriendBattleAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyRefuseFriendBattle:
				ProcessReceivedMessage_NotifyRefuseFriendBattle(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyExpiredFriendBattleWaittingTime:
				ProcessReceivedMessage_NotifyExpiredFriendBattleWaittingTime(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyCancelFriendBattleByRequester:
				ProcessReceivedMessage_NotifyCancelFriendBattleByRequester(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeInGameEquipBallAck:
				ProcessReceivedMessage_ChangeInGameEquipBallAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyRankingSeasonInfoAck:
				ProcessReceivedMessage_NotifyRankingSeasonInfoAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayerRankingInfoAck:
				ProcessReceivedMessage_NotifyPlayerRankingInfoAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyRankingList:
				ProcessReceivedMessage_NotifyRankingList(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayerRankingHistoryAck:
				ProcessReceivedMessage_NotifyPlayerRankingHistoryAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPayPeriodicReward:
				ProcessReceivedMessage_NotifyPayPeriodicReward(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyNewBallPath:
				ProcessReceivedMessage_NotifyNewBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyNewPinPath:
				ProcessReceivedMessage_NotifyNewPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyBinaryRoundPath:
				ProcessReceivedMessage_NotifyBinaryRoundPath(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyMoveGameServer:
				ProcessReceivedMessage_NotifyMoveGameServer(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyRoulette:
				ProcessReceivedMessage_NotifyRoulette(__msg, pa, hostTag, remote);
				break;
			case Common.NotifySingleStagePlayInfo:
				ProcessReceivedMessage_NotifySingleStagePlayInfo(__msg, pa, hostTag, remote);
				break;
			case Common.BuyInGameEquipBallAck:
				ProcessReceivedMessage_BuyInGameEquipBallAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeConsumeItem:
				ProcessReceivedMessage_NotifyChangeConsumeItem(__msg, pa, hostTag, remote);
				break;
			case Common.NotifySystemPopUp:
				ProcessReceivedMessage_NotifySystemPopUp(__msg, pa, hostTag, remote);
				break;
			case Common.NotifySearchPlayer:
				ProcessReceivedMessage_NotifySearchPlayer(__msg, pa, hostTag, remote);
				break;
			case Common.UserPingAck:
				ProcessReceivedMessage_UserPingAck(__msg, pa, hostTag, remote);
				break;
			case Common.RollBackFrameAck:
				ProcessReceivedMessage_RollBackFrameAck(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeInGameEquipPinAck:
				ProcessReceivedMessage_ChangeInGameEquipPinAck(__msg, pa, hostTag, remote);
				break;
			case Common.BuyInGameEquipPinAck:
				ProcessReceivedMessage_BuyInGameEquipPinAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyMissionProgress:
				ProcessReceivedMessage_NotifyMissionProgress(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeInGameEquipLaneAck:
				ProcessReceivedMessage_ChangeInGameEquipLaneAck(__msg, pa, hostTag, remote);
				break;
			case Common.BuyInGameEquipLaneAck:
				ProcessReceivedMessage_BuyInGameEquipLaneAck(__msg, pa, hostTag, remote);
				break;
			case Common.RewardPinPieceAck:
				ProcessReceivedMessage_RewardPinPieceAck(__msg, pa, hostTag, remote);
				break;
			case Common.RewardLanePieceAck:
				ProcessReceivedMessage_RewardLanePieceAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeDiamond:
				ProcessReceivedMessage_NotifyChangeDiamond(__msg, pa, hostTag, remote);
				break;
			case Common.MiniGameHiLowStartAck:
				ProcessReceivedMessage_MiniGameHiLowStartAck(__msg, pa, hostTag, remote);
				break;
			case Common.MiniGameHiLowPlayAck:
				ProcessReceivedMessage_MiniGameHiLowPlayAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyMiniGameHiLowRewardAck:
				ProcessReceivedMessage_NotifyMiniGameHiLowRewardAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyUseItemSkillAck:
				ProcessReceivedMessage_NotifyUseItemSkillAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeStaminaAck:
				ProcessReceivedMessage_NotifyChangeStaminaAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyWeeklyChallengeInfo:
				ProcessReceivedMessage_NotifyWeeklyChallengeInfo(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyWeeklyChallengeState:
				ProcessReceivedMessage_NotifyWeeklyChallengeState(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyWeeklyChallengeReward:
				ProcessReceivedMessage_NotifyWeeklyChallengeReward(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyWeeklyChallengeJoinWait:
				ProcessReceivedMessage_NotifyWeeklyChallengeJoinWait(__msg, pa, hostTag, remote);
				break;
			case Common.BuyCashStepCheckAck:
				ProcessReceivedMessage_BuyCashStepCheckAck(__msg, pa, hostTag, remote);
				break;
			case Common.BuyCashStepApplyAck:
				ProcessReceivedMessage_BuyCashStepApplyAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyGiftBoxAck:
				ProcessReceivedMessage_NotifyGiftBoxAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyInsertGift:
				ProcessReceivedMessage_NotifyInsertGift(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxRecvAck:
				ProcessReceivedMessage_GiftBoxRecvAck(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxSendAck:
				ProcessReceivedMessage_GiftBoxSendAck(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxPesterAck:
				ProcessReceivedMessage_GiftBoxPesterAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeExpireTimeAck:
				ProcessReceivedMessage_NotifyChangeExpireTimeAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyWeeklyChallengeFriendState:
				ProcessReceivedMessage_NotifyWeeklyChallengeFriendState(__msg, pa, hostTag, remote);
				break;
			case Common.CashShopEventInfoAck:
				ProcessReceivedMessage_CashShopEventInfoAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFacebookInviteFriendResult:
				ProcessReceivedMessage_NotifyFacebookInviteFriendResult(__msg, pa, hostTag, remote);
				break;
			case Common.RequestJackpotKingTopRankingAck:
				ProcessReceivedMessage_RequestJackpotKingTopRankingAck(__msg, pa, hostTag, remote);
				break;
			case Common.RequestJackpotKingSeasonInfoAck:
				ProcessReceivedMessage_RequestJackpotKingSeasonInfoAck(__msg, pa, hostTag, remote);
				break;
			// These three cases receive the ids that Proxy's Jackpot King senders write. Their
			// decoders must read the fields in the same order those senders write them.
			case Common.JoinJackpotKingGameAck:
				ProcessReceivedMessage_JoinJackpotKingGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyNextPlayJackpotKingGame:
				ProcessReceivedMessage_NotifyNextPlayJackpotKingGame(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyEndJackpotKingGame:
				ProcessReceivedMessage_NotifyEndJackpotKingGame(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyJackpotKingEntityRecord:
				ProcessReceivedMessage_NotifyJackpotKingEntityRecord(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStartJackpotKingSeason:
				ProcessReceivedMessage_NotifyStartJackpotKingSeason(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyEndJackpotKingSeason:
				ProcessReceivedMessage_NotifyEndJackpotKingSeason(__msg, pa, hostTag, remote);
				break;
			case Common.LeaveJackpotKingGameAck:
				ProcessReceivedMessage_LeaveJackpotKingGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStartTournamentMatch:
				ProcessReceivedMessage_NotifyStartTournamentMatch(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyBinaryTurnPathForTournament:
				ProcessReceivedMessage_NotifyBinaryTurnPathForTournament(__msg, pa, hostTag, remote);
				break;
			// These three cases receive the ids that Proxy's tournament senders write (turn
			// result, death match start, match result). The reads must follow the order of those
			// senders' writes.
			case Common.NotifyResultTurnForTournament:
				ProcessReceivedMessage_NotifyResultTurnForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStartDeathMatchForTournament:
				ProcessReceivedMessage_NotifyStartDeathMatchForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyResultMatchForTournament:
				ProcessReceivedMessage_NotifyResultMatchForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyResultTournament:
				ProcessReceivedMessage_NotifyResultTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyEndTournament:
				ProcessReceivedMessage_NotifyEndTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyReadyToStartTournamentMatch:
				ProcessReceivedMessage_NotifyReadyToStartTournamentMatch(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyThrowBallPathForTournament:
				ProcessReceivedMessage_NotifyThrowBallPathForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFallPinPathForTournament:
				ProcessReceivedMessage_NotifyFallPinPathForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyTournamentMatchHistory:
				ProcessReceivedMessage_NotifyTournamentMatchHistory(__msg, pa, hostTag, remote);
				break;
			case Common.JoinTournamentAck:
				ProcessReceivedMessage_JoinTournamentAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyCompleteJoinTournament:
				ProcessReceivedMessage_NotifyCompleteJoinTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeTournament2RoundTicket:
				ProcessReceivedMessage_NotifyChangeTournament2RoundTicket(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyNewBallPathForTrickShot:
				ProcessReceivedMessage_NotifyNewBallPathForTrickShot(__msg, pa, hostTag, remote);
				break;
			case Common.RequestBowlingRushGameInfoAck:
				ProcessReceivedMessage_RequestBowlingRushGameInfoAck(__msg, pa, hostTag, remote);
				break;
			case Common.ContinueBowlingRushGameAck:
				ProcessReceivedMessage_ContinueBowlingRushGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.JoinBowlingRushGameAck:
				ProcessReceivedMessage_JoinBowlingRushGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.EndBowlingRushGameAck:
				ProcessReceivedMessage_EndBowlingRushGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.RequestJackpotKingSeasonInfoAckVer2:
				ProcessReceivedMessage_RequestJackpotKingSeasonInfoAckVer2(__msg, pa, hostTag, remote);
				break;
			case Common.RequestJackpotKingTopRankingAckVer2:
				ProcessReceivedMessage_RequestJackpotKingTopRankingAckVer2(__msg, pa, hostTag, remote);
				break;
			case Common.RewardFyberAck:
				ProcessReceivedMessage_RewardFyberAck(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeGameServerReq:
				ProcessReceivedMessage_ChangeGameServerReq(__msg, pa, hostTag, remote);
				break;
			case Common.ChallengeSagaSynchronizationAck:
				ProcessReceivedMessage_ChallengeSagaSynchronizationAck(__msg, pa, hostTag, remote);
				break;
			case Common.JoinChallengeSagaGameAck:
				ProcessReceivedMessage_JoinChallengeSagaGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.EndChallengeSagaGameAck:
				ProcessReceivedMessage_EndChallengeSagaGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.ContinueChallengeSagaGameAck:
				ProcessReceivedMessage_ContinueChallengeSagaGameAck(__msg, pa, hostTag, remote);
				break;
			case Common.SearchChallengeSagaMapInfoAck:
				ProcessReceivedMessage_SearchChallengeSagaMapInfoAck(__msg, pa, hostTag, remote);
				break;
			case Common.RestoreReceiptAck:
				ProcessReceivedMessage_RestoreReceiptAck(__msg, pa, hostTag, remote);
				break;
			case Common.ReadyToStartVer2Req:
				ProcessReceivedMessage_ReadyToStartVer2Req(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStartTournamentMatchVer2:
				ProcessReceivedMessage_NotifyStartTournamentMatchVer2(__msg, pa, hostTag, remote);
				break;
			case Common.BuyEquipGroupAck:
				ProcessReceivedMessage_BuyEquipGroupAck(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeEquipGroupAck:
				ProcessReceivedMessage_ChangeEquipGroupAck(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeEquipInteriorAck:
				ProcessReceivedMessage_ChangeEquipInteriorAck(__msg, pa, hostTag, remote);
				break;
			case Common.PayNonExpendableItemAck:
				ProcessReceivedMessage_PayNonExpendableItemAck(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeStage:
				ProcessReceivedMessage_NotifyChangeStage(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyLoginPushToFBFriend:
				ProcessReceivedMessage_NotifyLoginPushToFBFriend(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyOnlineFriendsVer2:
				ProcessReceivedMessage_NotifyOnlineFriendsVer2(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyAbsentMessageFriend:
				ProcessReceivedMessage_NotifyAbsentMessageFriend(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayPinExpansionResult:
				ProcessReceivedMessage_NotifyPlayPinExpansionResult(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStartQuickFireGame:
				ProcessReceivedMessage_NotifyStartQuickFireGame(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayQuickFireResult:
				ProcessReceivedMessage_NotifyPlayQuickFireResult(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyOpponentPlayQuickFireResult:
				ProcessReceivedMessage_NotifyOpponentPlayQuickFireResult(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyQuickFireGameResult:
				ProcessReceivedMessage_NotifyQuickFireGameResult(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFirstPurchaseState:
				ProcessReceivedMessage_NotifyFirstPurchaseState(__msg, pa, hostTag, remote);
				break;
			// Any id not listed above is treated as not ours: the read position goes back to
			// before the id.
			default:
				__msg.ReadOffset = orgReadOffset;
				return false;
			}
			// True is returned for every recognised id, even when the called method returned
			// false. Decoders return void and only raise a warning in that case.
			return true;
		}

		/// <summary>
		/// Reads six values in this order: bool, CActorInfo, a list of CAchievementInProgress, a
		/// server DateTime, bool, CActorInfo_Extra. It passes them to RequestLoginAck in the same
		/// order. Plain values go through Nettention's Marshaler; framework types, lists and
		/// DateTime go through CMyMarshaler. The sender must use the matching writer for each
		/// field.
		/// </summary>
		private void ProcessReceivedMessage_RequestLoginAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			// A fresh context is built per message from pa: the sender, whether the message was
			// relayed, the host tag, and the encryption and compression modes. The called method
			// receives it as its second argument.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			// Each read moves the read offset forward, so the order of these lines is the wire
			// format. Swapping two reads of different widths would misalign every later field.
			BKNetworkFrameworkCS.CActorInfo __MyCharInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __MyCharInfo);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CAchievementInProgress> __listAchievementInProgress; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listAchievementInProgress);
			DateTime __serverTime; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __serverTime);
			bool __bIsViewADForJackpotKing; Marshaler.Read(__msg,out __bIsViewADForJackpotKing);
			BKNetworkFrameworkCS.CActorInfo_Extra __ActorInfo_Extra; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __ActorInfo_Extra);

			// This runs once all reads are done and receives the RMI name, so whatever the core
			// checks sees the final read position and can name the message.
			core.PostCheckReadMessage(__msg, RmiName_RequestLoginAck);
			// When the trace flag is set, every argument is appended with a trailing comma and the
			// text goes to NotifyCallFromStub with the id and name. Objects contribute their
			// ToString: a bool shows as True or False, and a List<T> shows its type name, not its
			// items.
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __MyCharInfo + ",";
				__msgText += __listAchievementInProgress + ",";
				__msgText += __serverTime + ",";
				__msgText += __bIsViewADForJackpotKing + ",";
				__msgText += __ActorInfo_Extra + ",";
				NotifyCallFromStub(Common.RequestLoginAck,RmiName_RequestLoginAck,__msgText);
			}
			// Before-hook: a BeforeRmiSummary carrying id, name, host and tag, built only when
			// profiling is on.
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RequestLoginAck;
				bi.rmiName = RmiName_RequestLoginAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			// The start time is taken whether or not profiling is on. It is read only by the
			// after-hook.
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RequestLoginAck(remote, rmiContext , __bResult , __MyCharInfo , __listAchievementInProgress , __serverTime , __bIsViewADForJackpotKing , __ActorInfo_Extra );
			// A false return only triggers the core's not-implemented warning. The decoded values
			// are then dropped, and the dispatcher still returns true.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RequestLoginAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RequestLoginAck;
				ai.rmiName = RmiName_RequestLoginAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				// Elapsed milliseconds cover both the call and any warning. For example, a start
				// of 1000 ms and a reading of 1012 ms give 12.
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int and then a string, and passes both to NotifySendChat. For a sender id of 7
		/// and the text hi, the trace text is 7,hi,. Commas inside the string are not escaped in
		/// that trace.
		/// </summary>
		private void ProcessReceivedMessage_NotifySendChat(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nUserPID; Marshaler.Read(__msg,out __nUserPID);
			// The string follows the int, so the sender must write the int first.
			string __strMessage; Marshaler.Read(__msg,out __strMessage);

			core.PostCheckReadMessage(__msg, RmiName_NotifySendChat);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nUserPID + ",";
				__msgText += __strMessage + ",";
				NotifyCallFromStub(Common.NotifySendChat,RmiName_NotifySendChat,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifySendChat;
				bi.rmiName = RmiName_NotifySendChat;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifySendChat(remote, rmiContext , __nUserPID , __strMessage );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifySendChat);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifySendChat;
				ai.rmiName = RmiName_NotifySendChat;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a bool and then an int. A success flag of true with error code 0 traces as
		/// True,0,.
		/// </summary>
		private void ProcessReceivedMessage_JoinLaneAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __nErrorCode; Marshaler.Read(__msg,out __nErrorCode);

			// No reads remain after the error code, so the check sees the offset just past those
			// two fields.
			core.PostCheckReadMessage(__msg, RmiName_JoinLaneAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __nErrorCode + ",";
				NotifyCallFromStub(Common.JoinLaneAck,RmiName_JoinLaneAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.JoinLaneAck;
				bi.rmiName = RmiName_JoinLaneAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = JoinLaneAck(remote, rmiContext , __bResult , __nErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_JoinLaneAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.JoinLaneAck;
				ai.rmiName = RmiName_JoinLaneAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a single Int64. Amounts beyond the int range, such as 3000000000, arrive intact
		/// and trace as 3000000000,.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeChip(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			long __i64RemainChip; Marshaler.Read(__msg,out __i64RemainChip);

			// The check is labelled with this RMI's own name, which keeps its report apart from
			// the gold message, whose layout is the same.
			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeChip);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i64RemainChip + ",";
				NotifyCallFromStub(Common.NotifyChangeChip,RmiName_NotifyChangeChip,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeChip;
				bi.rmiName = RmiName_NotifyChangeChip;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeChip(remote, rmiContext , __i64RemainChip );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeChip);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeChip;
				ai.rmiName = RmiName_NotifyChangeChip;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Same layout as the chip message, a single Int64, but with its own id and name. Trace and
		/// profiling output tell the two apart only by those.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeGold(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			long __i64RemainGold; Marshaler.Read(__msg,out __i64RemainGold);

			// A single read, so any extra bytes from the sender would be left for the check to
			// see.
			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeGold);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i64RemainGold + ",";
				NotifyCallFromStub(Common.NotifyChangeGold,RmiName_NotifyChangeGold,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeGold;
				bi.rmiName = RmiName_NotifyChangeGold;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeGold(remote, rmiContext , __i64RemainGold );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeGold);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeGold;
				ai.rmiName = RmiName_NotifyChangeGold;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads two ints, the current value and then the level maximum. Both have the same type,
		/// so if the sender swapped them nothing would misalign; the values would just arrive in
		/// the wrong parameters.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeExp(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32CurExp; Marshaler.Read(__msg,out __i32CurExp);
			int __i32CurLevelMaxExp; Marshaler.Read(__msg,out __i32CurLevelMaxExp);

			// Both ints have been read by this point, so the offset sits eight bytes past where
			// the decoder started if the base Marshaler writes int as four bytes.
			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeExp);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32CurExp + ",";
				__msgText += __i32CurLevelMaxExp + ",";
				NotifyCallFromStub(Common.NotifyChangeExp,RmiName_NotifyChangeExp,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeExp;
				bi.rmiName = RmiName_NotifyChangeExp;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeExp(remote, rmiContext , __i32CurExp , __i32CurLevelMaxExp );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeExp);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeExp;
				ai.rmiName = RmiName_NotifyChangeExp;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads one int and passes it to NotifyLevelUp. A level of 12 traces as 12,.
		/// </summary>
		private void ProcessReceivedMessage_NotifyLevelUp(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32CurLevel; Marshaler.Read(__msg,out __i32CurLevel);

			core.PostCheckReadMessage(__msg, RmiName_NotifyLevelUp);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32CurLevel + ",";
				NotifyCallFromStub(Common.NotifyLevelUp,RmiName_NotifyLevelUp,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyLevelUp;
				bi.rmiName = RmiName_NotifyLevelUp;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyLevelUp(remote, rmiContext , __i32CurLevel );
			// The warning is the only reaction to a false return. The level value is not kept
			// anywhere here.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyLevelUp);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyLevelUp;
				ai.rmiName = RmiName_NotifyLevelUp;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads one int, the remaining ticket count, and passes it on unchanged. No range is
		/// checked here, so a negative count would reach the method as is.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeTicket(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32RemainTicket; Marshaler.Read(__msg,out __i32RemainTicket);

			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeTicket);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32RemainTicket + ",";
				NotifyCallFromStub(Common.NotifyChangeTicket,RmiName_NotifyChangeTicket,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeTicket;
				bi.rmiName = RmiName_NotifyChangeTicket;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeTicket(remote, rmiContext , __i32RemainTicket );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeTicket);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeTicket;
				ai.rmiName = RmiName_NotifyChangeTicket;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads one int. The layout matches the ticket and level messages, and only the id routes
		/// it here.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeLadderPoint(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32CurLadderPoint; Marshaler.Read(__msg,out __i32CurLadderPoint);

			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeLadderPoint);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32CurLadderPoint + ",";
				NotifyCallFromStub(Common.NotifyChangeLadderPoint,RmiName_NotifyChangeLadderPoint,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeLadderPoint;
				bi.rmiName = RmiName_NotifyChangeLadderPoint;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeLadderPoint(remote, rmiContext , __i32CurLadderPoint );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeLadderPoint);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeLadderPoint;
				ai.rmiName = RmiName_NotifyChangeLadderPoint;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a single byte, range 0 to 255. The trace shows it in decimal, for example 3,.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeGrade(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			byte __btCurGrade; Marshaler.Read(__msg,out __btCurGrade);

			// The grade is the only field, so the message body after the id is one byte long.
			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeGrade);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __btCurGrade + ",";
				NotifyCallFromStub(Common.NotifyChangeGrade,RmiName_NotifyChangeGrade,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeGrade;
				bi.rmiName = RmiName_NotifyChangeGrade;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeGrade(remote, rmiContext , __btCurGrade );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeGrade);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeGrade;
				ai.rmiName = RmiName_NotifyChangeGrade;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a Dictionary&lt;int,int&gt; through CMyMarshaler. The trace text gives the
		/// dictionary's type name, not its entries, so per-stage counts are not visible in the
		/// trace.
		/// </summary>
		private void ProcessReceivedMessage_StageUserCntAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			System.Collections.Generic.Dictionary<int,int> __dicStageUser; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dicStageUser);

			// The dictionary's own encoded length determines how far the read moved before this
			// check.
			core.PostCheckReadMessage(__msg, RmiName_StageUserCntAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __dicStageUser + ",";
				NotifyCallFromStub(Common.StageUserCntAck,RmiName_StageUserCntAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.StageUserCntAck;
				bi.rmiName = RmiName_StageUserCntAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = StageUserCntAck(remote, rmiContext , __dicStageUser );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_StageUserCntAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.StageUserCntAck;
				ai.rmiName = RmiName_StageUserCntAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int target and then the ball path carried as a string. The string reaches
		/// NotifyBinaryBallPath exactly as read.
		/// </summary>
		private void ProcessReceivedMessage_NotifyBinaryBallPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nTargetPID; Marshaler.Read(__msg,out __nTargetPID);
			string __strBallPath; Marshaler.Read(__msg,out __strBallPath);

			// After the string there is nothing left to read for this id.
			core.PostCheckReadMessage(__msg, RmiName_NotifyBinaryBallPath);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nTargetPID + ",";
				__msgText += __strBallPath + ",";
				NotifyCallFromStub(Common.NotifyBinaryBallPath,RmiName_NotifyBinaryBallPath,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyBinaryBallPath;
				bi.rmiName = RmiName_NotifyBinaryBallPath;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyBinaryBallPath(remote, rmiContext , __nTargetPID , __strBallPath );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyBinaryBallPath);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyBinaryBallPath;
				ai.rmiName = RmiName_NotifyBinaryBallPath;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Same layout as the ball path message, an int and then a string, under a different id. A
		/// change to one sender's layout does not carry over to the other.
		/// </summary>
		private void ProcessReceivedMessage_NotifyBinaryPinPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nTargetPID; Marshaler.Read(__msg,out __nTargetPID);
			string __strPinPath; Marshaler.Read(__msg,out __strPinPath);

			core.PostCheckReadMessage(__msg, RmiName_NotifyBinaryPinPath);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nTargetPID + ",";
				__msgText += __strPinPath + ",";
				NotifyCallFromStub(Common.NotifyBinaryPinPath,RmiName_NotifyBinaryPinPath,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyBinaryPinPath;
				bi.rmiName = RmiName_NotifyBinaryPinPath;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyBinaryPinPath(remote, rmiContext , __nTargetPID , __strPinPath );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyBinaryPinPath);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyBinaryPinPath;
				ai.rmiName = RmiName_NotifyBinaryPinPath;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a single bool and passes it to RefreshActorDataAck. The trace text is True, or
		/// False,.
		/// </summary>
		private void ProcessReceivedMessage_RefreshActorDataAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);

			core.PostCheckReadMessage(__msg, RmiName_RefreshActorDataAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				NotifyCallFromStub(Common.RefreshActorDataAck,RmiName_RefreshActorDataAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RefreshActorDataAck;
				bi.rmiName = RmiName_RefreshActorDataAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RefreshActorDataAck(remote, rmiContext , __bResult );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RefreshActorDataAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RefreshActorDataAck;
				ai.rmiName = RmiName_RefreshActorDataAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads seven fields of mixed width: bool, int, byte, int, int, byte, DateTime. Example
		/// values true, 0, 1, 12, 500, 2 trace as True,0,1,12,500,2, followed by the date text. If
		/// the sender dropped one of the bytes, every later field would be misread.
		/// </summary>
		private void ProcessReceivedMessage_PlaySlotMachineAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __nErrorCode; Marshaler.Read(__msg,out __nErrorCode);
			byte __btTicketType; Marshaler.Read(__msg,out __btTicketType);
			int __nProbabilityID; Marshaler.Read(__msg,out __nProbabilityID);
			int __nBasePrize; Marshaler.Read(__msg,out __nBasePrize);
			byte __btExtraMultiple; Marshaler.Read(__msg,out __btExtraMultiple);
			// The DateTime is read last through CMyMarshaler. In the trace it is formatted by
			// DateTime.ToString under the current culture.
			DateTime __dtNextFreeSlotMachineTime; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dtNextFreeSlotMachineTime);

			core.PostCheckReadMessage(__msg, RmiName_PlaySlotMachineAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __nErrorCode + ",";
				__msgText += __btTicketType + ",";
				__msgText += __nProbabilityID + ",";
				__msgText += __nBasePrize + ",";
				__msgText += __btExtraMultiple + ",";
				__msgText += __dtNextFreeSlotMachineTime + ",";
				NotifyCallFromStub(Common.PlaySlotMachineAck,RmiName_PlaySlotMachineAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.PlaySlotMachineAck;
				bi.rmiName = RmiName_PlaySlotMachineAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = PlaySlotMachineAck(remote, rmiContext , __bResult , __nErrorCode , __btTicketType , __nProbabilityID , __nBasePrize , __btExtraMultiple , __dtNextFreeSlotMachineTime );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_PlaySlotMachineAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.PlaySlotMachineAck;
				ai.rmiName = RmiName_PlaySlotMachineAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a bool and then an int, the same shape as the lane join ack.
		/// </summary>
		private void ProcessReceivedMessage_CollectChipAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __nErrorCode; Marshaler.Read(__msg,out __nErrorCode);

			core.PostCheckReadMessage(__msg, RmiName_CollectChipAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __nErrorCode + ",";
				NotifyCallFromStub(Common.CollectChipAck,RmiName_CollectChipAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.CollectChipAck;
				bi.rmiName = RmiName_CollectChipAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = CollectChipAck(remote, rmiContext , __bResult , __nErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_CollectChipAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.CollectChipAck;
				ai.rmiName = RmiName_CollectChipAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, int, byte, byte, int, int. The two adjacent bytes share a type, so swapping
		/// them on the sender side would not be caught here.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPayReward(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __nErrorCode; Marshaler.Read(__msg,out __nErrorCode);
			byte __btRewardType; Marshaler.Read(__msg,out __btRewardType);
			byte __btRewardCostType; Marshaler.Read(__msg,out __btRewardCostType);
			int __nItemID; Marshaler.Read(__msg,out __nItemID);
			int __nCount; Marshaler.Read(__msg,out __nCount);

			// Six reads are complete here; the trace then lists the six values in read order.
			core.PostCheckReadMessage(__msg, RmiName_NotifyPayReward);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __nErrorCode + ",";
				__msgText += __btRewardType + ",";
				__msgText += __btRewardCostType + ",";
				__msgText += __nItemID + ",";
				__msgText += __nCount + ",";
				NotifyCallFromStub(Common.NotifyPayReward,RmiName_NotifyPayReward,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPayReward;
				bi.rmiName = RmiName_NotifyPayReward;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPayReward(remote, rmiContext , __bResult , __nErrorCode , __btRewardType , __btRewardCostType , __nItemID , __nCount );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyPayReward);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyPayReward;
				ai.rmiName = RmiName_NotifyPayReward;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a single int achievement id and passes it to NotifyAchievementComplete.
		/// </summary>
		private void ProcessReceivedMessage_NotifyAchievementComplete(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nAchievementID; Marshaler.Read(__msg,out __nAchievementID);

			core.PostCheckReadMessage(__msg, RmiName_NotifyAchievementComplete);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nAchievementID + ",";
				NotifyCallFromStub(Common.NotifyAchievementComplete,RmiName_NotifyAchievementComplete,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyAchievementComplete;
				bi.rmiName = RmiName_NotifyAchievementComplete;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyAchievementComplete(remote, rmiContext , __nAchievementID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyAchievementComplete);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyAchievementComplete;
				ai.rmiName = RmiName_NotifyAchievementComplete;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads the player id first, then bool, int and a CEquipBallInfo. The id leads here, while
		/// in most of the other acks the bool comes first.
		/// </summary>
		private void ProcessReceivedMessage_ChangeInGameEquipBallAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __nErrorCode; Marshaler.Read(__msg,out __nErrorCode);
			// The ball info is a framework type, so it is read through CMyMarshaler; its trace
			// text is whatever its ToString returns.
			BKNetworkFrameworkCS.CEquipBallInfo __BallInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __BallInfo);

			core.PostCheckReadMessage(__msg, RmiName_ChangeInGameEquipBallAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nPID + ",";
				__msgText += __bResult + ",";
				__msgText += __nErrorCode + ",";
				__msgText += __BallInfo + ",";
				NotifyCallFromStub(Common.ChangeInGameEquipBallAck,RmiName_ChangeInGameEquipBallAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ChangeInGameEquipBallAck;
				bi.rmiName = RmiName_ChangeInGameEquipBallAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ChangeInGameEquipBallAck(remote, rmiContext , __nPID , __bResult , __nErrorCode , __BallInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ChangeInGameEquipBallAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.ChangeInGameEquipBallAck;
				ai.rmiName = RmiName_ChangeInGameEquipBallAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads one RankingSeasonInfo through CMyMarshaler and passes it on; the whole body is
		/// that one object.
		/// </summary>
		private void ProcessReceivedMessage_NotifyRankingSeasonInfoAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.RankingSeasonInfo __seasonInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __seasonInfo);

			core.PostCheckReadMessage(__msg, RmiName_NotifyRankingSeasonInfoAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __seasonInfo + ",";
				NotifyCallFromStub(Common.NotifyRankingSeasonInfoAck,RmiName_NotifyRankingSeasonInfoAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyRankingSeasonInfoAck;
				bi.rmiName = RmiName_NotifyRankingSeasonInfoAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyRankingSeasonInfoAck(remote, rmiContext , __seasonInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyRankingSeasonInfoAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyRankingSeasonInfoAck;
				ai.rmiName = RmiName_NotifyRankingSeasonInfoAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a CRankingInfo and then a byte score type. The byte comes after the object, so the
		/// object's encoding must end exactly where the sender's write ended.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPlayerRankingInfoAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.CRankingInfo __rankingInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rankingInfo);
			byte __btScoreType; Marshaler.Read(__msg,out __btScoreType);

			core.PostCheckReadMessage(__msg, RmiName_NotifyPlayerRankingInfoAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __rankingInfo + ",";
				__msgText += __btScoreType + ",";
				NotifyCallFromStub(Common.NotifyPlayerRankingInfoAck,RmiName_NotifyPlayerRankingInfoAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPlayerRankingInfoAck;
				bi.rmiName = RmiName_NotifyPlayerRankingInfoAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPlayerRankingInfoAck(remote, rmiContext , __rankingInfo , __btScoreType );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayerRankingInfoAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyPlayerRankingInfoAck;
				ai.rmiName = RmiName_NotifyPlayerRankingInfoAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads two enums through CMyMarshaler (ranking type, result type), then a list of
		/// CRankingUserData, then a byte. The byte score type is the last field, as in the player
		/// ranking ack.
		/// </summary>
		private void ProcessReceivedMessage_NotifyRankingList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.RankingType __rankingType; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rankingType);
			BKNetworkFrameworkCS.RankingListResultType __resultType; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __resultType);
			// The list is decoded in one call. In the trace it appears only as its type name.
			System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserData> __rankingList; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rankingList);
			byte __btScoreType; Marshaler.Read(__msg,out __btScoreType);

			core.PostCheckReadMessage(__msg, RmiName_NotifyRankingList);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __rankingType + ",";
				__msgText += __resultType + ",";
				__msgText += __rankingList + ",";
				__msgText += __btScoreType + ",";
				NotifyCallFromStub(Common.NotifyRankingList,RmiName_NotifyRankingList,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyRankingList;
				bi.rmiName = RmiName_NotifyRankingList;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyRankingList(remote, rmiContext , __rankingType , __resultType , __rankingList , __btScoreType );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyRankingList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyRankingList;
				ai.rmiName = RmiName_NotifyRankingList;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads one CRankingUserHistory and then a list of the same type, in that order.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPlayerRankingHistoryAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.CRankingUserHistory __rankingHistory; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __rankingHistory);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserHistory> __listTopUserRankingHistory; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listTopUserRankingHistory);

			core.PostCheckReadMessage(__msg, RmiName_NotifyPlayerRankingHistoryAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __rankingHistory + ",";
				__msgText += __listTopUserRankingHistory + ",";
				NotifyCallFromStub(Common.NotifyPlayerRankingHistoryAck,RmiName_NotifyPlayerRankingHistoryAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPlayerRankingHistoryAck;
				bi.rmiName = RmiName_NotifyPlayerRankingHistoryAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPlayerRankingHistoryAck(remote, rmiContext , __rankingHistory , __listTopUserRankingHistory );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyPlayerRankingHistoryAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyPlayerRankingHistoryAck;
				ai.rmiName = RmiName_NotifyPlayerRankingHistoryAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Starts with the same six fields as the reward payment message (bool, int, byte, byte,
		/// int, int), then adds a byte and an int. The eight values reach NotifyPayPeriodicReward
		/// in read order.
		/// </summary>
		private void ProcessReceivedMessage_NotifyPayPeriodicReward(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __nErrorCode; Marshaler.Read(__msg,out __nErrorCode);
			byte __btRewardType; Marshaler.Read(__msg,out __btRewardType);
			byte __btRewardCostType; Marshaler.Read(__msg,out __btRewardCostType);
			int __nItemID; Marshaler.Read(__msg,out __nItemID);
			int __nCount; Marshaler.Read(__msg,out __nCount);
			// These two extra fields are what set this layout apart from the plain reward message.
			byte __btRewardSeq; Marshaler.Read(__msg,out __btRewardSeq);
			int __nRemainTime; Marshaler.Read(__msg,out __nRemainTime);

			core.PostCheckReadMessage(__msg, RmiName_NotifyPayPeriodicReward);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __nErrorCode + ",";
				__msgText += __btRewardType + ",";
				__msgText += __btRewardCostType + ",";
				__msgText += __nItemID + ",";
				__msgText += __nCount + ",";
				__msgText += __btRewardSeq + ",";
				__msgText += __nRemainTime + ",";
				NotifyCallFromStub(Common.NotifyPayPeriodicReward,RmiName_NotifyPayPeriodicReward,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyPayPeriodicReward;
				bi.rmiName = RmiName_NotifyPayPeriodicReward;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyPayPeriodicReward(remote, rmiContext , __bResult , __nErrorCode , __btRewardType , __btRewardCostType , __nItemID , __nCount , __btRewardSeq , __nRemainTime );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyPayPeriodicReward);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyPayPeriodicReward;
				ai.rmiName = RmiName_NotifyPayPeriodicReward;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int target, an Int16 timeline in -32768 to 32767, and a CNewBowlingVector. The
		/// vector is read through CMyMarshaler.
		/// </summary>
		private void ProcessReceivedMessage_NotifyNewBallPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nTargetPID; Marshaler.Read(__msg,out __nTargetPID);
			// The timeline is two bytes wide if the base Marshaler writes short as two bytes. A
			// sender writing an int here would shift the vector read.
			short __i16TimeLine; Marshaler.Read(__msg,out __i16TimeLine);
			BKNetworkFrameworkCS.CNewBowlingVector __vectorPosition; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __vectorPosition);

			core.PostCheckReadMessage(__msg, RmiName_NotifyNewBallPath);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nTargetPID + ",";
				__msgText += __i16TimeLine + ",";
				__msgText += __vectorPosition + ",";
				NotifyCallFromStub(Common.NotifyNewBallPath,RmiName_NotifyNewBallPath,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyNewBallPath;
				bi.rmiName = RmiName_NotifyNewBallPath;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyNewBallPath(remote, rmiContext , __nTargetPID , __i16TimeLine , __vectorPosition );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyNewBallPath);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyNewBallPath;
				ai.rmiName = RmiName_NotifyNewBallPath;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int, an Int16 timeline and a list of CBowlingVector. The element type is
		/// CBowlingVector, not the CNewBowlingVector used by the ball path message.
		/// </summary>
		private void ProcessReceivedMessage_NotifyNewPinPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nTargetPID; Marshaler.Read(__msg,out __nTargetPID);
			short __i16TimeLine; Marshaler.Read(__msg,out __i16TimeLine);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> __listPinPath; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listPinPath);

			core.PostCheckReadMessage(__msg, RmiName_NotifyNewPinPath);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nTargetPID + ",";
				__msgText += __i16TimeLine + ",";
				__msgText += __listPinPath + ",";
				NotifyCallFromStub(Common.NotifyNewPinPath,RmiName_NotifyNewPinPath,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyNewPinPath;
				bi.rmiName = RmiName_NotifyNewPinPath;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyNewPinPath(remote, rmiContext , __nTargetPID , __i16TimeLine , __listPinPath );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyNewPinPath);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyNewPinPath;
				ai.rmiName = RmiName_NotifyNewPinPath;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int, a bool and two strings: the ball path, then the pin path. The two strings
		/// have the same type, so their order is kept only by agreement with the sender.
		/// </summary>
		private void ProcessReceivedMessage_NotifyBinaryRoundPath(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nAIPID; Marshaler.Read(__msg,out __nAIPID);
			bool __bIsClassic; Marshaler.Read(__msg,out __bIsClassic);
			string __strBallPath; Marshaler.Read(__msg,out __strBallPath);
			string __strPinPath; Marshaler.Read(__msg,out __strPinPath);

			// All four fields are read before the check, and the trace then lists both path
			// strings in full.
			core.PostCheckReadMessage(__msg, RmiName_NotifyBinaryRoundPath);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nAIPID + ",";
				__msgText += __bIsClassic + ",";
				__msgText += __strBallPath + ",";
				__msgText += __strPinPath + ",";
				NotifyCallFromStub(Common.NotifyBinaryRoundPath,RmiName_NotifyBinaryRoundPath,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyBinaryRoundPath;
				bi.rmiName = RmiName_NotifyBinaryRoundPath;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyBinaryRoundPath(remote, rmiContext , __nAIPID , __bIsClassic , __strBallPath , __strPinPath );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyBinaryRoundPath);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyBinaryRoundPath;
				ai.rmiName = RmiName_NotifyBinaryRoundPath;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a string and then an int port and passes them to NotifyMoveGameServer unchanged.
		/// Nothing here checks the address or the port range.
		/// </summary>
		private void ProcessReceivedMessage_NotifyMoveGameServer(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			string __strMoveIP; Marshaler.Read(__msg,out __strMoveIP);
			int __nMovePort; Marshaler.Read(__msg,out __nMovePort);

			core.PostCheckReadMessage(__msg, RmiName_NotifyMoveGameServer);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __strMoveIP + ",";
				__msgText += __nMovePort + ",";
				NotifyCallFromStub(Common.NotifyMoveGameServer,RmiName_NotifyMoveGameServer,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyMoveGameServer;
				bi.rmiName = RmiName_NotifyMoveGameServer;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyMoveGameServer(remote, rmiContext , __strMoveIP , __nMovePort );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyMoveGameServer);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyMoveGameServer;
				ai.rmiName = RmiName_NotifyMoveGameServer;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a RouletteResultType enum and then a list of CReward, both through CMyMarshaler.
		/// </summary>
		private void ProcessReceivedMessage_NotifyRoulette(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.RouletteResultType __resultType; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __resultType);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CReward> __listRewardInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listRewardInfo);

			core.PostCheckReadMessage(__msg, RmiName_NotifyRoulette);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __resultType + ",";
				__msgText += __listRewardInfo + ",";
				NotifyCallFromStub(Common.NotifyRoulette,RmiName_NotifyRoulette,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyRoulette;
				bi.rmiName = RmiName_NotifyRoulette;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyRoulette(remote, rmiContext , __resultType , __listRewardInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyRoulette);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyRoulette;
				ai.rmiName = RmiName_NotifyRoulette;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads three ints in the order stage, season, play count. Same-typed neighbours like
		/// these are misassigned silently if the sender changes their order.
		/// </summary>
		private void ProcessReceivedMessage_NotifySingleStagePlayInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32StageID; Marshaler.Read(__msg,out __i32StageID);
			int __i32SeasonID; Marshaler.Read(__msg,out __i32SeasonID);
			int __i32PlayCnt; Marshaler.Read(__msg,out __i32PlayCnt);

			core.PostCheckReadMessage(__msg, RmiName_NotifySingleStagePlayInfo);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32StageID + ",";
				__msgText += __i32SeasonID + ",";
				__msgText += __i32PlayCnt + ",";
				NotifyCallFromStub(Common.NotifySingleStagePlayInfo,RmiName_NotifySingleStagePlayInfo,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifySingleStagePlayInfo;
				bi.rmiName = RmiName_NotifySingleStagePlayInfo;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifySingleStagePlayInfo(remote, rmiContext , __i32StageID , __i32SeasonID , __i32PlayCnt );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifySingleStagePlayInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifySingleStagePlayInfo;
				ai.rmiName = RmiName_NotifySingleStagePlayInfo;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, int, int. The error code sits between the flag and the ball id.
		/// </summary>
		private void ProcessReceivedMessage_BuyInGameEquipBallAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __ErrorCode; Marshaler.Read(__msg,out __ErrorCode);
			int __i32BallID; Marshaler.Read(__msg,out __i32BallID);

			core.PostCheckReadMessage(__msg, RmiName_BuyInGameEquipBallAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __ErrorCode + ",";
				__msgText += __i32BallID + ",";
				NotifyCallFromStub(Common.BuyInGameEquipBallAck,RmiName_BuyInGameEquipBallAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.BuyInGameEquipBallAck;
				bi.rmiName = RmiName_BuyInGameEquipBallAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = BuyInGameEquipBallAck(remote, rmiContext , __bResult , __ErrorCode , __i32BallID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_BuyInGameEquipBallAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.BuyInGameEquipBallAck;
				ai.rmiName = RmiName_BuyInGameEquipBallAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int item id and then an Int16 count, so counts are limited to -32768 to 32767.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeConsumeItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ItemID; Marshaler.Read(__msg,out __i32ItemID);
			short __i16Count; Marshaler.Read(__msg,out __i16Count);

			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeConsumeItem);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ItemID + ",";
				__msgText += __i16Count + ",";
				NotifyCallFromStub(Common.NotifyChangeConsumeItem,RmiName_NotifyChangeConsumeItem,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeConsumeItem;
				bi.rmiName = RmiName_NotifyChangeConsumeItem;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeConsumeItem(remote, rmiContext , __i32ItemID , __i16Count );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeConsumeItem);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeConsumeItem;
				ai.rmiName = RmiName_NotifyChangeConsumeItem;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads three ints (item key, amount, reward chips) and passes them in that order.
		/// </summary>
		private void ProcessReceivedMessage_NotifyMiniGameHiLowRewardAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ItemKey; Marshaler.Read(__msg,out __i32ItemKey);
			int __i32Amount; Marshaler.Read(__msg,out __i32Amount);
			int __i32RewardChip; Marshaler.Read(__msg,out __i32RewardChip);

			core.PostCheckReadMessage(__msg, RmiName_NotifyMiniGameHiLowRewardAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ItemKey + ",";
				__msgText += __i32Amount + ",";
				__msgText += __i32RewardChip + ",";
				NotifyCallFromStub(Common.NotifyMiniGameHiLowRewardAck,RmiName_NotifyMiniGameHiLowRewardAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyMiniGameHiLowRewardAck;
				bi.rmiName = RmiName_NotifyMiniGameHiLowRewardAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyMiniGameHiLowRewardAck(remote, rmiContext , __i32ItemKey , __i32Amount , __i32RewardChip );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyMiniGameHiLowRewardAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyMiniGameHiLowRewardAck;
				ai.rmiName = RmiName_NotifyMiniGameHiLowRewardAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a bool and then two ints, the user id and the effect id.
		/// </summary>
		private void ProcessReceivedMessage_NotifyUseItemSkillAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __i32UsePID; Marshaler.Read(__msg,out __i32UsePID);
			int __i32EffectID; Marshaler.Read(__msg,out __i32EffectID);

			core.PostCheckReadMessage(__msg, RmiName_NotifyUseItemSkillAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __i32UsePID + ",";
				__msgText += __i32EffectID + ",";
				NotifyCallFromStub(Common.NotifyUseItemSkillAck,RmiName_NotifyUseItemSkillAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyUseItemSkillAck;
				bi.rmiName = RmiName_NotifyUseItemSkillAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyUseItemSkillAck(remote, rmiContext , __bResult , __i32UsePID , __i32EffectID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyUseItemSkillAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyUseItemSkillAck;
				ai.rmiName = RmiName_NotifyUseItemSkillAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int remaining value and then an Int64 remaining time. The second field is twice
		/// the width of the first if the base Marshaler uses four and eight bytes.
		/// </summary>
		private void ProcessReceivedMessage_NotifyChangeStaminaAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32RemainStamina; Marshaler.Read(__msg,out __i32RemainStamina);
			// The Int64 read must match a long written by the sender. An int written there would
			// leave the read short of data.
			long __i64NextRecoveryRemainTime; Marshaler.Read(__msg,out __i64NextRecoveryRemainTime);

			core.PostCheckReadMessage(__msg, RmiName_NotifyChangeStaminaAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32RemainStamina + ",";
				__msgText += __i64NextRecoveryRemainTime + ",";
				NotifyCallFromStub(Common.NotifyChangeStaminaAck,RmiName_NotifyChangeStaminaAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyChangeStaminaAck;
				bi.rmiName = RmiName_NotifyChangeStaminaAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyChangeStaminaAck(remote, rmiContext , __i32RemainStamina , __i64NextRecoveryRemainTime );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyChangeStaminaAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyChangeStaminaAck;
				ai.rmiName = RmiName_NotifyChangeStaminaAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an Int64 remaining time and then a list of CNetWeeklyChallenge. The list is
		/// decoded by CMyMarshaler and traced by type name only.
		/// </summary>
		private void ProcessReceivedMessage_NotifyWeeklyChallengeInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			long __i64NextUpdateRemainTime; Marshaler.Read(__msg,out __i64NextUpdateRemainTime);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallenge> __listWeeklyChallengeInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listWeeklyChallengeInfo);

			core.PostCheckReadMessage(__msg, RmiName_NotifyWeeklyChallengeInfo);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i64NextUpdateRemainTime + ",";
				__msgText += __listWeeklyChallengeInfo + ",";
				NotifyCallFromStub(Common.NotifyWeeklyChallengeInfo,RmiName_NotifyWeeklyChallengeInfo,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyWeeklyChallengeInfo;
				bi.rmiName = RmiName_NotifyWeeklyChallengeInfo;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyWeeklyChallengeInfo(remote, rmiContext , __i64NextUpdateRemainTime , __listWeeklyChallengeInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyWeeklyChallengeInfo;
				ai.rmiName = RmiName_NotifyWeeklyChallengeInfo;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a single list of CNetWeeklyChallengeState; the body is that list and nothing else.
		/// </summary>
		private void ProcessReceivedMessage_NotifyWeeklyChallengeState(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallengeState> __listWeeklyChallengeState; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listWeeklyChallengeState);

			core.PostCheckReadMessage(__msg, RmiName_NotifyWeeklyChallengeState);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __listWeeklyChallengeState + ",";
				NotifyCallFromStub(Common.NotifyWeeklyChallengeState,RmiName_NotifyWeeklyChallengeState,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyWeeklyChallengeState;
				bi.rmiName = RmiName_NotifyWeeklyChallengeState;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyWeeklyChallengeState(remote, rmiContext , __listWeeklyChallengeState );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeState);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyWeeklyChallengeState;
				ai.rmiName = RmiName_NotifyWeeklyChallengeState;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a list of CReward, the same element type as the roulette message.
		/// </summary>
		private void ProcessReceivedMessage_NotifyWeeklyChallengeReward(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			System.Collections.Generic.List<BKNetworkFrameworkCS.CReward> __listReward; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listReward);

			core.PostCheckReadMessage(__msg, RmiName_NotifyWeeklyChallengeReward);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __listReward + ",";
				NotifyCallFromStub(Common.NotifyWeeklyChallengeReward,RmiName_NotifyWeeklyChallengeReward,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyWeeklyChallengeReward;
				bi.rmiName = RmiName_NotifyWeeklyChallengeReward;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyWeeklyChallengeReward(remote, rmiContext , __listReward );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeReward);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyWeeklyChallengeReward;
				ai.rmiName = RmiName_NotifyWeeklyChallengeReward;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// No parameters: the check runs right after the context is built, and the trace text stays
		/// empty.
		/// </summary>
		private void ProcessReceivedMessage_NotifyWeeklyChallengeJoinWait(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// With no reads, the check sees the offset right after the RmiID.
			core.PostCheckReadMessage(__msg, RmiName_NotifyWeeklyChallengeJoinWait);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				NotifyCallFromStub(Common.NotifyWeeklyChallengeJoinWait,RmiName_NotifyWeeklyChallengeJoinWait,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyWeeklyChallengeJoinWait;
				bi.rmiName = RmiName_NotifyWeeklyChallengeJoinWait;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyWeeklyChallengeJoinWait(remote, rmiContext );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyWeeklyChallengeJoinWait);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyWeeklyChallengeJoinWait;
				ai.rmiName = RmiName_NotifyWeeklyChallengeJoinWait;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, string, int. The string sits in the middle, so its encoded length decides
		/// where the error code is read from.
		/// </summary>
		private void ProcessReceivedMessage_BuyCashStepCheckAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			string __strPurchaseToken; Marshaler.Read(__msg,out __strPurchaseToken);
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);

			core.PostCheckReadMessage(__msg, RmiName_BuyCashStepCheckAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __strPurchaseToken + ",";
				__msgText += __i32ErrorCode + ",";
				NotifyCallFromStub(Common.BuyCashStepCheckAck,RmiName_BuyCashStepCheckAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.BuyCashStepCheckAck;
				bi.rmiName = RmiName_BuyCashStepCheckAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = BuyCashStepCheckAck(remote, rmiContext , __bResult , __strPurchaseToken , __i32ErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_BuyCashStepCheckAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.BuyCashStepCheckAck;
				ai.rmiName = RmiName_BuyCashStepCheckAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, string, int, int, then a CRepurchaseBonusInfo object held in
		/// __cRepurchaseBonunInfo. The five values are passed on in read order.
		/// </summary>
		private void ProcessReceivedMessage_BuyCashStepApplyAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			string __strPurchaseToken; Marshaler.Read(__msg,out __strPurchaseToken);
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			int __i32TotalPayment; Marshaler.Read(__msg,out __i32TotalPayment);
			// The bonus object is read last and through CMyMarshaler.
			BKNetworkFrameworkCS.CRepurchaseBonusInfo __cRepurchaseBonunInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cRepurchaseBonunInfo);

			core.PostCheckReadMessage(__msg, RmiName_BuyCashStepApplyAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __strPurchaseToken + ",";
				__msgText += __i32ErrorCode + ",";
				__msgText += __i32TotalPayment + ",";
				__msgText += __cRepurchaseBonunInfo + ",";
				NotifyCallFromStub(Common.BuyCashStepApplyAck,RmiName_BuyCashStepApplyAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.BuyCashStepApplyAck;
				bi.rmiName = RmiName_BuyCashStepApplyAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = BuyCashStepApplyAck(remote, rmiContext , __bResult , __strPurchaseToken , __i32ErrorCode , __i32TotalPayment , __cRepurchaseBonunInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_BuyCashStepApplyAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.BuyCashStepApplyAck;
				ai.rmiName = RmiName_BuyCashStepApplyAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a bool and then three lists: the one held in __dicGiftBoxInfo is a List of
		/// CGiftBoxInfo, followed by two lists of CGiftBoxHistory. The two history lists share a
		/// type, so only the read order keeps them apart.
		/// </summary>
		private void ProcessReceivedMessage_NotifyGiftBoxAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxInfo> __dicGiftBoxInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dicGiftBoxInfo);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory> __listSendGiftHistory; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listSendGiftHistory);
			System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory> __listPesterGiftHistory; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __listPesterGiftHistory);

			// After three list decodes, the check sees the position past the last history list.
			core.PostCheckReadMessage(__msg, RmiName_NotifyGiftBoxAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __dicGiftBoxInfo + ",";
				__msgText += __listSendGiftHistory + ",";
				__msgText += __listPesterGiftHistory + ",";
				NotifyCallFromStub(Common.NotifyGiftBoxAck,RmiName_NotifyGiftBoxAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyGiftBoxAck;
				bi.rmiName = RmiName_NotifyGiftBoxAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyGiftBoxAck(remote, rmiContext , __bResult , __dicGiftBoxInfo , __listSendGiftHistory , __listPesterGiftHistory );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyGiftBoxAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyGiftBoxAck;
				ai.rmiName = RmiName_NotifyGiftBoxAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a bool and one CGiftBoxInfo, a single item where the gift box ack carries a list.
		/// </summary>
		private void ProcessReceivedMessage_NotifyInsertGift(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			BKNetworkFrameworkCS.CGiftBoxInfo __cGiftBoxInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cGiftBoxInfo);

			core.PostCheckReadMessage(__msg, RmiName_NotifyInsertGift);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __cGiftBoxInfo + ",";
				NotifyCallFromStub(Common.NotifyInsertGift,RmiName_NotifyInsertGift,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyInsertGift;
				bi.rmiName = RmiName_NotifyInsertGift;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyInsertGift(remote, rmiContext , __bResult , __cGiftBoxInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyInsertGift);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyInsertGift;
				ai.rmiName = RmiName_NotifyInsertGift;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, int, and an Int64 gift index, so indexes beyond the int range arrive intact.
		/// </summary>
		private void ProcessReceivedMessage_GiftBoxRecvAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			long __i64GiftIdx; Marshaler.Read(__msg,out __i64GiftIdx);

			core.PostCheckReadMessage(__msg, RmiName_GiftBoxRecvAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __i32ErrorCode + ",";
				__msgText += __i64GiftIdx + ",";
				NotifyCallFromStub(Common.GiftBoxRecvAck,RmiName_GiftBoxRecvAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.GiftBoxRecvAck;
				bi.rmiName = RmiName_GiftBoxRecvAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = GiftBoxRecvAck(remote, rmiContext , __bResult , __i32ErrorCode , __i64GiftIdx );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_GiftBoxRecvAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.GiftBoxRecvAck;
				ai.rmiName = RmiName_GiftBoxRecvAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, int and one CGiftBoxHistory. The pester ack has the same layout.
		/// </summary>
		private void ProcessReceivedMessage_GiftBoxSendAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			BKNetworkFrameworkCS.CGiftBoxHistory __cSendGiftHistory; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cSendGiftHistory);

			core.PostCheckReadMessage(__msg, RmiName_GiftBoxSendAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __i32ErrorCode + ",";
				__msgText += __cSendGiftHistory + ",";
				NotifyCallFromStub(Common.GiftBoxSendAck,RmiName_GiftBoxSendAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.GiftBoxSendAck;
				bi.rmiName = RmiName_GiftBoxSendAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = GiftBoxSendAck(remote, rmiContext , __bResult , __i32ErrorCode , __cSendGiftHistory );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_GiftBoxSendAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.GiftBoxSendAck;
				ai.rmiName = RmiName_GiftBoxSendAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Same layout as the send ack (bool, int, CGiftBoxHistory). Only the id routes a message
		/// to this decoder rather than that one.
		/// </summary>
		private void ProcessReceivedMessage_GiftBoxPesterAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			BKNetworkFrameworkCS.CGiftBoxHistory __cPesterGiftHistory; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cPesterGiftHistory);

			core.PostCheckReadMessage(__msg, RmiName_GiftBoxPesterAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __i32ErrorCode + ",";
				__msgText += __cPesterGiftHistory + ",";
				NotifyCallFromStub(Common.GiftBoxPesterAck,RmiName_GiftBoxPesterAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.GiftBoxPesterAck;
				bi.rmiName = RmiName_GiftBoxPesterAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = GiftBoxPesterAck(remote, rmiContext , __bResult , __i32ErrorCode , __cPesterGiftHistory );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_GiftBoxPesterAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.GiftBoxPesterAck;
				ai.rmiName = RmiName_GiftBoxPesterAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads bool, DateTime, and two Int16 counts. The DateTime comes through CMyMarshaler and
		/// the counts through the base Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_RequestBowlingRushGameInfoAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);
			DateTime __dtRefreshPlayTime; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dtRefreshPlayTime);
			// Both counts are Int16, so each is limited to -32768 to 32767.
			short __i16RemainPlayCnt; Marshaler.Read(__msg,out __i16RemainPlayCnt);
			short __i16RemainViewADCnt; Marshaler.Read(__msg,out __i16RemainViewADCnt);

			core.PostCheckReadMessage(__msg, RmiName_RequestBowlingRushGameInfoAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				__msgText += __dtRefreshPlayTime + ",";
				__msgText += __i16RemainPlayCnt + ",";
				__msgText += __i16RemainViewADCnt + ",";
				NotifyCallFromStub(Common.RequestBowlingRushGameInfoAck,RmiName_RequestBowlingRushGameInfoAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RequestBowlingRushGameInfoAck;
				bi.rmiName = RmiName_RequestBowlingRushGameInfoAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RequestBowlingRushGameInfoAck(remote, rmiContext , __bResult , __dtRefreshPlayTime , __i16RemainPlayCnt , __i16RemainViewADCnt );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RequestBowlingRushGameInfoAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RequestBowlingRushGameInfoAck;
				ai.rmiName = RmiName_RequestBowlingRushGameInfoAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads only an int error code. The join ack for the same mode has the same body.
		/// </summary>
		private void ProcessReceivedMessage_ContinueBowlingRushGameAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);

			core.PostCheckReadMessage(__msg, RmiName_ContinueBowlingRushGameAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				NotifyCallFromStub(Common.ContinueBowlingRushGameAck,RmiName_ContinueBowlingRushGameAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ContinueBowlingRushGameAck;
				bi.rmiName = RmiName_ContinueBowlingRushGameAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ContinueBowlingRushGameAck(remote, rmiContext , __i32ErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ContinueBowlingRushGameAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.ContinueBowlingRushGameAck;
				ai.rmiName = RmiName_ContinueBowlingRushGameAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// A single int error code. Layout matches the continue ack; the id alone decides the
		/// route.
		/// </summary>
		private void ProcessReceivedMessage_JoinBowlingRushGameAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);

			core.PostCheckReadMessage(__msg, RmiName_JoinBowlingRushGameAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				NotifyCallFromStub(Common.JoinBowlingRushGameAck,RmiName_JoinBowlingRushGameAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.JoinBowlingRushGameAck;
				bi.rmiName = RmiName_JoinBowlingRushGameAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = JoinBowlingRushGameAck(remote, rmiContext , __i32ErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_JoinBowlingRushGameAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.JoinBowlingRushGameAck;
				ai.rmiName = RmiName_JoinBowlingRushGameAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads three ints: error code, total score, total chips.
		/// </summary>
		private void ProcessReceivedMessage_EndBowlingRushGameAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			int __i32TotalScore; Marshaler.Read(__msg,out __i32TotalScore);
			int __i32TotalChip; Marshaler.Read(__msg,out __i32TotalChip);

			core.PostCheckReadMessage(__msg, RmiName_EndBowlingRushGameAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				__msgText += __i32TotalScore + ",";
				__msgText += __i32TotalChip + ",";
				NotifyCallFromStub(Common.EndBowlingRushGameAck,RmiName_EndBowlingRushGameAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.EndBowlingRushGameAck;
				bi.rmiName = RmiName_EndBowlingRushGameAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = EndBowlingRushGameAck(remote, rmiContext , __i32ErrorCode , __i32TotalScore , __i32TotalChip );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_EndBowlingRushGameAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.EndBowlingRushGameAck;
				ai.rmiName = RmiName_EndBowlingRushGameAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads two DateTimes, an Int64 prize, a byte-keyed dictionary of
		/// CJackpotKingTopRankInfoVer2, a CJackpotKingSeasonHistoryVer2, and two Int16 values. The
		/// byte key limits the dictionary to at most 256 entries.
		/// </summary>
		private void ProcessReceivedMessage_RequestJackpotKingSeasonInfoAckVer2(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			DateTime __dtStartDate; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dtStartDate);
			DateTime __dtEndDate; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dtEndDate);
			long __i64TotalPrize; Marshaler.Read(__msg,out __i64TotalPrize);
			// The dictionary is decoded in one CMyMarshaler call, and its size sets where the
			// season history read starts.
			System.Collections.Generic.Dictionary<byte,BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> __DicTopRankInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __DicTopRankInfo);
			BKNetworkFrameworkCS.CJackpotKingSeasonHistoryVer2 __cSeasonHistoryVer2; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cSeasonHistoryVer2);
			short __i16BestScore; Marshaler.Read(__msg,out __i16BestScore);
			short __i16PlayCnt; Marshaler.Read(__msg,out __i16PlayCnt);

			core.PostCheckReadMessage(__msg, RmiName_RequestJackpotKingSeasonInfoAckVer2);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __dtStartDate + ",";
				__msgText += __dtEndDate + ",";
				__msgText += __i64TotalPrize + ",";
				__msgText += __DicTopRankInfo + ",";
				__msgText += __cSeasonHistoryVer2 + ",";
				__msgText += __i16BestScore + ",";
				__msgText += __i16PlayCnt + ",";
				NotifyCallFromStub(Common.RequestJackpotKingSeasonInfoAckVer2,RmiName_RequestJackpotKingSeasonInfoAckVer2,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RequestJackpotKingSeasonInfoAckVer2;
				bi.rmiName = RmiName_RequestJackpotKingSeasonInfoAckVer2;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RequestJackpotKingSeasonInfoAckVer2(remote, rmiContext , __dtStartDate , __dtEndDate , __i64TotalPrize , __DicTopRankInfo , __cSeasonHistoryVer2 , __i16BestScore , __i16PlayCnt );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RequestJackpotKingSeasonInfoAckVer2);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RequestJackpotKingSeasonInfoAckVer2;
				ai.rmiName = RmiName_RequestJackpotKingSeasonInfoAckVer2;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an Int64 prize and then the same byte-keyed dictionary type as the season info
		/// ack, in that order.
		/// </summary>
		private void ProcessReceivedMessage_RequestJackpotKingTopRankingAckVer2(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			long __i64TotalPrize; Marshaler.Read(__msg,out __i64TotalPrize);
			System.Collections.Generic.Dictionary<byte,BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> __DicTopRankInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __DicTopRankInfo);

			core.PostCheckReadMessage(__msg, RmiName_RequestJackpotKingTopRankingAckVer2);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i64TotalPrize + ",";
				__msgText += __DicTopRankInfo + ",";
				NotifyCallFromStub(Common.RequestJackpotKingTopRankingAckVer2,RmiName_RequestJackpotKingTopRankingAckVer2,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RequestJackpotKingTopRankingAckVer2;
				bi.rmiName = RmiName_RequestJackpotKingTopRankingAckVer2;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RequestJackpotKingTopRankingAckVer2(remote, rmiContext , __i64TotalPrize , __DicTopRankInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RequestJackpotKingTopRankingAckVer2);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RequestJackpotKingTopRankingAckVer2;
				ai.rmiName = RmiName_RequestJackpotKingTopRankingAckVer2;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads one bool and passes it to RewardFyberAck.
		/// </summary>
		private void ProcessReceivedMessage_RewardFyberAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			bool __bResult; Marshaler.Read(__msg,out __bResult);

			core.PostCheckReadMessage(__msg, RmiName_RewardFyberAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __bResult + ",";
				NotifyCallFromStub(Common.RewardFyberAck,RmiName_RewardFyberAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RewardFyberAck;
				bi.rmiName = RmiName_RewardFyberAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RewardFyberAck(remote, rmiContext , __bResult );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RewardFyberAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RewardFyberAck;
				ai.rmiName = RmiName_RewardFyberAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a ECHANGE_SERVER_TYPE enum through CMyMarshaler, then a string address and an int
		/// port. The handler receives them unvalidated.
		/// </summary>
		private void ProcessReceivedMessage_ChangeGameServerReq(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE __eChangeServerType; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __eChangeServerType);
			string __strServerIP; Marshaler.Read(__msg,out __strServerIP);
			int __i32ServerPort; Marshaler.Read(__msg,out __i32ServerPort);

			core.PostCheckReadMessage(__msg, RmiName_ChangeGameServerReq);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __eChangeServerType + ",";
				__msgText += __strServerIP + ",";
				__msgText += __i32ServerPort + ",";
				NotifyCallFromStub(Common.ChangeGameServerReq,RmiName_ChangeGameServerReq,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ChangeGameServerReq;
				bi.rmiName = RmiName_ChangeGameServerReq;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ChangeGameServerReq(remote, rmiContext , __eChangeServerType , __strServerIP , __i32ServerPort );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ChangeGameServerReq);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.ChangeGameServerReq;
				ai.rmiName = RmiName_ChangeGameServerReq;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads two ints: an error code and then a total star count.
		/// </summary>
		private void ProcessReceivedMessage_ChallengeSagaSynchronizationAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			int __i32TotalStarCnt; Marshaler.Read(__msg,out __i32TotalStarCnt);

			core.PostCheckReadMessage(__msg, RmiName_ChallengeSagaSynchronizationAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				__msgText += __i32TotalStarCnt + ",";
				NotifyCallFromStub(Common.ChallengeSagaSynchronizationAck,RmiName_ChallengeSagaSynchronizationAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ChallengeSagaSynchronizationAck;
				bi.rmiName = RmiName_ChallengeSagaSynchronizationAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ChallengeSagaSynchronizationAck(remote, rmiContext , __i32ErrorCode , __i32TotalStarCnt );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ChallengeSagaSynchronizationAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.ChallengeSagaSynchronizationAck;
				ai.rmiName = RmiName_ChallengeSagaSynchronizationAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads only an int error code and passes it on.
		/// </summary>
		private void ProcessReceivedMessage_JoinChallengeSagaGameAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);

			core.PostCheckReadMessage(__msg, RmiName_JoinChallengeSagaGameAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				NotifyCallFromStub(Common.JoinChallengeSagaGameAck,RmiName_JoinChallengeSagaGameAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.JoinChallengeSagaGameAck;
				bi.rmiName = RmiName_JoinChallengeSagaGameAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = JoinChallengeSagaGameAck(remote, rmiContext , __i32ErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_JoinChallengeSagaGameAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.JoinChallengeSagaGameAck;
				ai.rmiName = RmiName_JoinChallengeSagaGameAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads int, byte, bool, int. The byte star count is limited to 0 to 255, while the total
		/// star count that follows is a full int.
		/// </summary>
		private void ProcessReceivedMessage_EndChallengeSagaGameAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			byte __btStarCnt; Marshaler.Read(__msg,out __btStarCnt);
			bool __bIsReward; Marshaler.Read(__msg,out __bIsReward);
			int __i32TotalStarCnt; Marshaler.Read(__msg,out __i32TotalStarCnt);

			core.PostCheckReadMessage(__msg, RmiName_EndChallengeSagaGameAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				__msgText += __btStarCnt + ",";
				__msgText += __bIsReward + ",";
				__msgText += __i32TotalStarCnt + ",";
				NotifyCallFromStub(Common.EndChallengeSagaGameAck,RmiName_EndChallengeSagaGameAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.EndChallengeSagaGameAck;
				bi.rmiName = RmiName_EndChallengeSagaGameAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = EndChallengeSagaGameAck(remote, rmiContext , __i32ErrorCode , __btStarCnt , __bIsReward , __i32TotalStarCnt );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_EndChallengeSagaGameAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.EndChallengeSagaGameAck;
				ai.rmiName = RmiName_EndChallengeSagaGameAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads a single int error code, the same shape as the join ack for this mode.
		/// </summary>
		private void ProcessReceivedMessage_ContinueChallengeSagaGameAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);

			core.PostCheckReadMessage(__msg, RmiName_ContinueChallengeSagaGameAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				NotifyCallFromStub(Common.ContinueChallengeSagaGameAck,RmiName_ContinueChallengeSagaGameAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ContinueChallengeSagaGameAck;
				bi.rmiName = RmiName_ContinueChallengeSagaGameAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ContinueChallengeSagaGameAck(remote, rmiContext , __i32ErrorCode );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ContinueChallengeSagaGameAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.ContinueChallengeSagaGameAck;
				ai.rmiName = RmiName_ContinueChallengeSagaGameAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads an int error code, then a Dictionary&lt;int,byte&gt; and a
		/// Dictionary&lt;string,int&gt;, both decoded by CMyMarshaler. In the trace both appear
		/// only as type names.
		/// </summary>
		private void ProcessReceivedMessage_SearchChallengeSagaMapInfoAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			System.Collections.Generic.Dictionary<int,byte> __dicChallengeSagaMapClearInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dicChallengeSagaMapClearInfo);
			// The string-keyed dictionary comes second, so its read starts wherever the first
			// dictionary's encoding ended.
			System.Collections.Generic.Dictionary<string,int> __dicChallengeSagaMapFriendInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __dicChallengeSagaMapFriendInfo);

			core.PostCheckReadMessage(__msg, RmiName_SearchChallengeSagaMapInfoAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				__msgText += __dicChallengeSagaMapClearInfo + ",";
				__msgText += __dicChallengeSagaMapFriendInfo + ",";
				NotifyCallFromStub(Common.SearchChallengeSagaMapInfoAck,RmiName_SearchChallengeSagaMapInfoAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.SearchChallengeSagaMapInfoAck;
				bi.rmiName = RmiName_SearchChallengeSagaMapInfoAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = SearchChallengeSagaMapInfoAck(remote, rmiContext , __i32ErrorCode , __dicChallengeSagaMapClearInfo , __dicChallengeSagaMapFriendInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_SearchChallengeSagaMapInfoAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.SearchChallengeSagaMapInfoAck;
				ai.rmiName = RmiName_SearchChallengeSagaMapInfoAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Reads int, int, byte, string, then a CRepurchaseBonusInfo, and passes all five to
		/// RestoreReceiptAck in that order.
		/// </summary>
		private void ProcessReceivedMessage_RestoreReceiptAck(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __i32ErrorCode; Marshaler.Read(__msg,out __i32ErrorCode);
			int __i32ProductID; Marshaler.Read(__msg,out __i32ProductID);
			byte __btStoreType; Marshaler.Read(__msg,out __btStoreType);
			string __strPurchaseToken; Marshaler.Read(__msg,out __strPurchaseToken);
			// The bonus object is the same type as in BuyCashStepApplyAck and is read last here
			// too.
			BKNetworkFrameworkCS.CRepurchaseBonusInfo __cRepurchaseBonusInfo; BKNetworkFrameworkCS.CMyMarshaler.Read(__msg,out __cRepurchaseBonusInfo);

			core.PostCheckReadMessage(__msg, RmiName_RestoreReceiptAck);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __i32ErrorCode + ",";
				__msgText += __i32ProductID + ",";
				__msgText += __btStoreType + ",";
				__msgText += __strPurchaseToken + ",";
				__msgText += __cRepurchaseBonusInfo + ",";
				NotifyCallFromStub(Common.RestoreReceiptAck,RmiName_RestoreReceiptAck,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RestoreReceiptAck;
				bi.rmiName = RmiName_RestoreReceiptAck;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RestoreReceiptAck(remote, rmiContext , __i32ErrorCode , __i32ProductID , __btStoreType , __strPurchaseToken , __cRepurchaseBonusInfo );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RestoreReceiptAck);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RestoreReceiptAck;
				ai.rmiName = RmiName_RestoreReceiptAck;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				// The after-hook closes the last decoder. Its elapsed time covers the
				// RestoreReceiptAck call and any warning.
				AfterRmiInvocation(ai);
			}
		}
	}
}
