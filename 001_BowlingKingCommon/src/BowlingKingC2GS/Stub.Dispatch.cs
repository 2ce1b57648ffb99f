/*
 * Turns each received message into a call on a handler method of the same name.
 * ProcessReceivedMessage reads the leading RmiID and switches to the matching decoder. The decoder
 * reads that message's parameters in a fixed order, wraps the connection facts in an RmiContext,
 * and calls the handler. Around that call, a decoder can emit a text trace of the arguments when
 * enableNotifyCallFromStub is set, and before/after profiling summaries with elapsed milliseconds
 * when enableStubProfiling is set. A handler that returns false raises the core's not-implemented
 * warning, yet the dispatcher still reports the message as processed. Every decoder reads from the
 * same Message object, whose ReadOffset the dispatcher has already moved past the id.
 */
using System;
using System.Collections.Generic;

namespace BowlingKingC2GS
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
		/// of that id. An id that is not a client-to-server message puts the read position back and returns false, so
		/// the receiving core reports the message as not processed.
		/// </summary>
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{
			// remote is taken once here and handed to the decoder, which uses it for the handler
			// call and both profiling summaries. The RmiContext copies the same sender again from
			// pa.
			HostID remote = pa.RemoteHostID;
			Message __msg = pa.ReadOnlyMessage;
			// The offset before the id is saved so that both refusal paths can rewind, leaving the
			// message unread for whatever receives it after a false return.
			int orgReadOffset = __msg.ReadOffset;
			RmiID __rmiID;
			// Reading the id advances ReadOffset; a message too short to hold an id fails here,
			// before any switch case is considered.
			if (!__msg.Read(out __rmiID))
			{
				// Rewinds to the saved offset so the failed id read leaves no trace on the
				// message.
				__msg.ReadOffset = orgReadOffset;
				return false;
			}

			// Each case passes the same four arguments, with the read position just past the id,
			// where the decoder starts on the parameters. A new message needs a case here, a
			// decoder and a handler with matching names.
			switch (__rmiID)
			{
			// RequestLogin and RequestLoginVer2 are separate ids with separate decoders, so a
			// client sending the older id still reaches this decoder.
			case Common.RmiID_RequestLogin:
				ProcessReceivedMessage_RequestLogin(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_LogoutNotify:
				ProcessReceivedMessage_LogoutNotify(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinLaneReq:
				ProcessReceivedMessage_JoinLaneReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyCancelJoinLane:
				ProcessReceivedMessage_NotifyCancelJoinLane(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyLeaveLane:
				ProcessReceivedMessage_NotifyLeaveLane(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ReBattleReq:
				ProcessReceivedMessage_ReBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ReadyToStartAck:
				ProcessReceivedMessage_ReadyToStartAck(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_UseItemReq:
				ProcessReceivedMessage_UseItemReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendBallPath:
				ProcessReceivedMessage_SendBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendPinPath:
				ProcessReceivedMessage_SendPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendScore:
				ProcessReceivedMessage_SendScore(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendChat:
				ProcessReceivedMessage_SendChat(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_StageUserCntReq:
				ProcessReceivedMessage_StageUserCntReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestAutoTestClientLogin:
				ProcessReceivedMessage_RequestAutoTestClientLogin(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendFrameInfo_Test:
				ProcessReceivedMessage_SendFrameInfo_Test(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RefreshActorDataReq:
				ProcessReceivedMessage_RefreshActorDataReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_PlaySlotMachineReq:
				ProcessReceivedMessage_PlaySlotMachineReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_CollectChipReq:
				ProcessReceivedMessage_CollectChipReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFacebookInviteFriends:
				ProcessReceivedMessage_NotifyFacebookInviteFriends(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyStoreRate:
				ProcessReceivedMessage_NotifyStoreRate(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFacebookLogin:
				ProcessReceivedMessage_NotifyFacebookLogin(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFacebookLikeIt:
				ProcessReceivedMessage_NotifyFacebookLikeIt(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFacebookFeedMsg:
				ProcessReceivedMessage_NotifyFacebookFeedMsg(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyAchievement:
				ProcessReceivedMessage_NotifyAchievement(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestFriendsInfo:
				ProcessReceivedMessage_RequestFriendsInfo(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_InviteInGameFriendReq:
				ProcessReceivedMessage_InviteInGameFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_AcceptInviteInGameFriendReq:
				ProcessReceivedMessage_AcceptInviteInGameFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RefuseInviteInGameFriendReq:
				ProcessReceivedMessage_RefuseInviteInGameFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BlockFriendReq:
				ProcessReceivedMessage_BlockFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_UnBlockFriendReq:
				ProcessReceivedMessage_UnBlockFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinFriendBattleReq:
				ProcessReceivedMessage_JoinFriendBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyCancelFriendBattle:
				ProcessReceivedMessage_NotifyCancelFriendBattle(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_AcceptFriendBattleReq:
				ProcessReceivedMessage_AcceptFriendBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RefuseFriendBattleReq:
				ProcessReceivedMessage_RefuseFriendBattleReq(__msg, pa, hostTag, remote);
				break;
			// Twitter login has its own id and case apart from the Facebook login notice.
			case Common.RmiID_NotifyTwitterLogin:
				ProcessReceivedMessage_NotifyTwitterLogin(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyChangeStage:
				ProcessReceivedMessage_NotifyChangeStage(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestOnlineFriendStageInfo:
				ProcessReceivedMessage_RequestOnlineFriendStageInfo(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeInGameEquipBallReq:
				ProcessReceivedMessage_ChangeInGameEquipBallReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyADReward:
				ProcessReceivedMessage_NotifyADReward(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestRankingList:
				ProcessReceivedMessage_RequestRankingList(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyTwitterFeedMsg:
				ProcessReceivedMessage_NotifyTwitterFeedMsg(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestRankingReward:
				ProcessReceivedMessage_RequestRankingReward(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NewSendBallPath:
				ProcessReceivedMessage_NewSendBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NewSendPinPath:
				ProcessReceivedMessage_NewSendPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ReqeuestRouletteStart:
				ProcessReceivedMessage_ReqeuestRouletteStart(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BuyInGameEquipBallReq:
				ProcessReceivedMessage_BuyInGameEquipBallReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyPickupQuestionBox:
				ProcessReceivedMessage_NotifyPickupQuestionBox(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_StartRound:
				ProcessReceivedMessage_StartRound(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ReqeuestSearchPlayer:
				ProcessReceivedMessage_ReqeuestSearchPlayer(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_UserPingReq:
				ProcessReceivedMessage_UserPingReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RollBackFrameReq:
				ProcessReceivedMessage_RollBackFrameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeInGameEquipPinReq:
				ProcessReceivedMessage_ChangeInGameEquipPinReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BuyInGameEquipPinReq:
				ProcessReceivedMessage_BuyInGameEquipPinReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFacebookInviteQuiescenceFriends:
				ProcessReceivedMessage_NotifyFacebookInviteQuiescenceFriends(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeActorOption:
				ProcessReceivedMessage_ChangeActorOption(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeInGameEquipLaneReq:
				ProcessReceivedMessage_ChangeInGameEquipLaneReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BuyInGameEquipLaneReq:
				ProcessReceivedMessage_BuyInGameEquipLaneReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ReselectRewardPieceReq:
				ProcessReceivedMessage_ReselectRewardPieceReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_MiniGameHiLowStartReq:
				ProcessReceivedMessage_MiniGameHiLowStartReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_MiniGameHiLowPlayReq:
				ProcessReceivedMessage_MiniGameHiLowPlayReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_MiniGameHiLowEndReq:
				ProcessReceivedMessage_MiniGameHiLowEndReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_UseItemSkillReq:
				ProcessReceivedMessage_UseItemSkillReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_WeeklyChallengeRewardReq:
				ProcessReceivedMessage_WeeklyChallengeRewardReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BuyCashStepCheckReq:
				ProcessReceivedMessage_BuyCashStepCheckReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BuyCashStepApplyReq:
				ProcessReceivedMessage_BuyCashStepApplyReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_GiftBoxInfoReq:
				ProcessReceivedMessage_GiftBoxInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_GiftBoxRecvReq:
				ProcessReceivedMessage_GiftBoxRecvReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_GiftBoxPesterReq:
				ProcessReceivedMessage_GiftBoxPesterReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_GiftBoxSendReq:
				ProcessReceivedMessage_GiftBoxSendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_CashShopEventInfoReq:
				ProcessReceivedMessage_CashShopEventInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_PeriodicRewardReq:
				ProcessReceivedMessage_PeriodicRewardReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestJackpotKingTopRankingReq:
				ProcessReceivedMessage_RequestJackpotKingTopRankingReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestJackpotKingSeasonInfoReq:
				ProcessReceivedMessage_RequestJackpotKingSeasonInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinJackpotKingGameReq:
				ProcessReceivedMessage_JoinJackpotKingGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyPlayJackpotKingGame:
				ProcessReceivedMessage_NotifyPlayJackpotKingGame(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_LeaveJackpotKingGameReq:
				ProcessReceivedMessage_LeaveJackpotKingGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinTournamentReq:
				ProcessReceivedMessage_JoinTournamentReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyThrowBallForTournament:
				ProcessReceivedMessage_NotifyThrowBallForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyThrowBallPathForTournament:
				ProcessReceivedMessage_NotifyThrowBallPathForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFallPinPathForTournament:
				ProcessReceivedMessage_NotifyFallPinPathForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyTurnScoreForTournament:
				ProcessReceivedMessage_NotifyTurnScoreForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyLeaveTournament:
				ProcessReceivedMessage_NotifyLeaveTournament(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyDetectAbusingUser:
				ProcessReceivedMessage_NotifyDetectAbusingUser(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NewSendBallPathForTrickShot:
				ProcessReceivedMessage_NewSendBallPathForTrickShot(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestBowlingRushGameInfoReq:
				ProcessReceivedMessage_RequestBowlingRushGameInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ContinueBowlingRushGameReq:
				ProcessReceivedMessage_ContinueBowlingRushGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinBowlingRushGameReq:
				ProcessReceivedMessage_JoinBowlingRushGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_EndBowlingRushGameReq:
				ProcessReceivedMessage_EndBowlingRushGameReq(__msg, pa, hostTag, remote);
				break;
			// The Ver2 and Ver3 join requests are distinct ids, each routed to its own decoder,
			// not folded into JoinJackpotKingGameReq.
			case Common.RmiID_JoinJackpotKingGameReqVer2:
				ProcessReceivedMessage_JoinJackpotKingGameReqVer2(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RewardFyberReq:
				ProcessReceivedMessage_RewardFyberReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyABTestType:
				ProcessReceivedMessage_NotifyABTestType(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeGameServerAck:
				ProcessReceivedMessage_ChangeGameServerAck(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChallengeSagaSynchronizationReq:
				ProcessReceivedMessage_ChallengeSagaSynchronizationReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinChallengeSagaGameReq:
				ProcessReceivedMessage_JoinChallengeSagaGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_EndChallengeSagaGameReq:
				ProcessReceivedMessage_EndChallengeSagaGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ContinueChallengeSagaGameReq:
				ProcessReceivedMessage_ContinueChallengeSagaGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SearchChallengeSagaMapInfoReq:
				ProcessReceivedMessage_SearchChallengeSagaMapInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RestoreReceiptReq:
				ProcessReceivedMessage_RestoreReceiptReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_JoinJackpotKingGameReqVer3:
				ProcessReceivedMessage_JoinJackpotKingGameReqVer3(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_BuyEquipGroupReq:
				ProcessReceivedMessage_BuyEquipGroupReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeEquipGroupReq:
				ProcessReceivedMessage_ChangeEquipGroupReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_ChangeEquipInteriorReq:
				ProcessReceivedMessage_ChangeEquipInteriorReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyDetectAbusingApplication:
				ProcessReceivedMessage_NotifyDetectAbusingApplication(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_PayNonExpendableItemReq:
				ProcessReceivedMessage_PayNonExpendableItemReq(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyOfferwallClick:
				ProcessReceivedMessage_NotifyOfferwallClick(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyLibraGroup:
				ProcessReceivedMessage_NotifyLibraGroup(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_RequestLoginVer2:
				ProcessReceivedMessage_RequestLoginVer2(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendFrameInfo_PinExpansion:
				ProcessReceivedMessage_SendFrameInfo_PinExpansion(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendScore_PinExpansion:
				ProcessReceivedMessage_SendScore_PinExpansion(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_SendScore_QuickFire:
				ProcessReceivedMessage_SendScore_QuickFire(__msg, pa, hostTag, remote);
				break;
			case Common.RmiID_NotifyFirstPurchase:
				ProcessReceivedMessage_NotifyFirstPurchase(__msg, pa, hostTag, remote);
				break;
			// The Ver2 cash step check is routed separately from BuyCashStepCheckReq, so both ids
			// stay accepted side by side.
			case Common.RmiID_BuyCashStepCheckReqVer2:
				ProcessReceivedMessage_BuyCashStepCheckReqVer2(__msg, pa, hostTag, remote);
				break;
			// An id with no case here is rewound and refused; at this point nothing past the id
			// has been read.
			default:
				__msg.ReadOffset = orgReadOffset;
				return false;
			}
			// Reached whenever a case matched, even if the handler returned false; that outcome
			// shows only as the core's not-implemented warning inside the decoder.
			return true;
		}

		/// <summary>
		/// Decodes a login request: a string user name, then an int token. Shape shared by the
		/// decoders below: build the context, read the parameters, post-check, optional trace,
		/// optional before-profiling, timed handler call, warning on false, optional
		/// after-profiling.
		/// </summary>
		private void ProcessReceivedMessage_RequestLogin(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			// A fresh context per message carries the sender, the relay flag, the host tag and the
			// encryption and compression modes the message arrived with, so a handler can tell a
			// relayed message from a direct one.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			string __strUserName; Marshaler.Read(__msg,out __strUserName);
			// The token follows the name on the wire; the reads carry no field tags, so reading
			// them in another order would misparse every login.
			int __nToken; Marshaler.Read(__msg,out __nToken);

			// Called after the last parameter read and before any trace or handler logic; the
			// empty string stands where an RMI name would go.
			core.PostCheckReadMessage(__msg, string.Empty);
			// The trace text is built only when this flag is set, so the argument-to-string
			// conversions cost nothing otherwise.
			if(enableNotifyCallFromStub)
			{
				// Each value gets a trailing comma: the name abc with token 42 gives the trace
				// text abc,42, with the final comma kept.
				string __msgText="";
				__msgText += __strUserName + ",";
				__msgText += __nToken + ",";
				NotifyCallFromStub(Common.RmiID_RequestLogin,string.Empty,__msgText);
			}
			if(enableStubProfiling)
			{
				// The before summary carries the id, remote and host tag; rmiName is left empty,
				// as in every summary built in these decoders.
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RmiID_RequestLogin;
				bi.rmiName = string.Empty;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			// The start time is taken unconditionally and after BeforeRmiInvocation, so the
			// measured span excludes the before callback but includes the handler and any
			// not-implemented warning.
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RequestLogin(remote, rmiContext , __strUserName , __nToken );
			// A false return is treated as an unimplemented handler; the message is still counted
			// as processed by the dispatcher.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RmiID_RequestLogin;
				ai.rmiName = string.Empty;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				// A plain millisecond difference: a start of 5000 and an end of 5012 report 12; a
				// handler finishing within the same millisecond reports 0.
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Decodes a logout notice, which carries no parameters, so nothing is read between
		/// building the context and the post-check.
		/// </summary>
		private void ProcessReceivedMessage_LogoutNotify(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// With no parameter reads, the post-check sees the message positioned right after the
			// id.
			core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				// With no parameters the trace text stays empty, but the notification is still
				// sent with the id.
				string __msgText="";
				NotifyCallFromStub(Common.RmiID_LogoutNotify,string.Empty,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RmiID_LogoutNotify;
				bi.rmiName = string.Empty;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = LogoutNotify(remote, rmiContext );
			// The same false-means-unimplemented rule as the login decoder applies to a
			// parameterless handler.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RmiID_LogoutNotify;
				ai.rmiName = string.Empty;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				// Elapsed time here covers only the handler and any warning, since nothing is
				// decoded after the start time.
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Decodes a lane join request of five fields in this order: game type byte, stage id int,
		/// new-join flag, pre-pay flag and challenge id int.
		/// </summary>
		private void ProcessReceivedMessage_JoinLaneReq(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			byte __btGameType; Marshaler.Read(__msg,out __btGameType);
			// Reads depend on order alone: the stage id is whatever follows the game type byte, so
			// the sender must write the same five types in the same sequence.
			int __nStageID; Marshaler.Read(__msg,out __nStageID);
			bool __bIsNewJoin; Marshaler.Read(__msg,out __bIsNewJoin);
			// The two flags sit between the stage id and the challenge id; dropping or reordering
			// either would shift the challenge id read.
			bool __bIsPrePay; Marshaler.Read(__msg,out __bIsPrePay);
			int __i32ChallengeID; Marshaler.Read(__msg,out __i32ChallengeID);

			// Runs only after all five fields are consumed.
			core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// Bools print as True or False, so the values 2, 101, true, false, 0 trace as
				// 2,101,True,False,0, with a trailing comma.
				__msgText += __btGameType + ",";
				__msgText += __nStageID + ",";
				__msgText += __bIsNewJoin + ",";
				__msgText += __bIsPrePay + ",";
				__msgText += __i32ChallengeID + ",";
				NotifyCallFromStub(Common.RmiID_JoinLaneReq,string.Empty,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RmiID_JoinLaneReq;
				bi.rmiName = string.Empty;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = JoinLaneReq(remote, rmiContext , __btGameType , __nStageID , __bIsNewJoin , __bIsPrePay , __i32ChallengeID );
			// A false return from JoinLaneReq raises the same not-implemented warning; the join is
			// not retried here.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RmiID_JoinLaneReq;
				ai.rmiName = string.Empty;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				// The elapsed time is measured from the start taken after the before summary, as
				// in the other decoders.
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Decodes a single int PID and passes it to NotifyCancelJoinLane; NotifyLeaveLane and
		/// ReBattleReq below share this shape, differing only in the id and the handler.
		/// </summary>
		private void ProcessReceivedMessage_NotifyCancelJoinLane(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);

			// The post-check follows the single PID read.
			core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				// One value, so the trace reads like 7, with its trailing comma.
				__msgText += __nPID + ",";
				NotifyCallFromStub(Common.RmiID_NotifyCancelJoinLane,string.Empty,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RmiID_NotifyCancelJoinLane;
				bi.rmiName = string.Empty;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyCancelJoinLane(remote, rmiContext , __nPID );
			// The handler's bool decides only whether the warning appears; the dispatcher's result
			// is already settled as true.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RmiID_NotifyCancelJoinLane;
				ai.rmiName = string.Empty;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Same single-PID layout as the cancel decoder; only the RmiID reported in the trace and
		/// profiling and the handler that runs differ.
		/// </summary>
		private void ProcessReceivedMessage_NotifyLeaveLane(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);

			// As in the other decoders, the post-check comes after the reads and before any trace
			// or handler work.
			core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nPID + ",";
				NotifyCallFromStub(Common.RmiID_NotifyLeaveLane,string.Empty,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RmiID_NotifyLeaveLane;
				bi.rmiName = string.Empty;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			// Taken even when profiling is off, so the cost of the time read is paid on every
			// message.
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyLeaveLane(remote, rmiContext , __nPID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RmiID_NotifyLeaveLane;
				ai.rmiName = string.Empty;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		/// <summary>
		/// Decodes a rematch request carrying one int PID, handed to ReBattleReq with the sender
		/// and context.
		/// </summary>
		private void ProcessReceivedMessage_ReBattleReq(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);

			// The post-check follows the single PID read, as in the other single-PID decoders.
			core.PostCheckReadMessage(__msg, string.Empty);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nPID + ",";
				NotifyCallFromStub(Common.RmiID_ReBattleReq,string.Empty,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RmiID_ReBattleReq;
				bi.rmiName = string.Empty;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ReBattleReq(remote, rmiContext , __nPID );
			// A missing ReBattleReq handler shows up only as this warning; the message is not
			// refused.
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(string.Empty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RmiID_ReBattleReq;
				ai.rmiName = string.Empty;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				// The after summary pairs with the before summary by id, remote and host tag, with
				// the elapsed milliseconds added.
				AfterRmiInvocation(ai);
			}
		}
	}
}
