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
			HostID remote = pa.RemoteHostID;
			Message __msg = pa.ReadOnlyMessage;
			int orgReadOffset = __msg.ReadOffset;
			RmiID __rmiID;
			if (!__msg.Read(out __rmiID))
			{
				__msg.ReadOffset = orgReadOffset;
				return false;
			}

			switch (__rmiID)
			{
			case Common.RequestLogin:
				ProcessReceivedMessage_RequestLogin(__msg, pa, hostTag, remote);
				break;
			case Common.LogoutNotify:
				ProcessReceivedMessage_LogoutNotify(__msg, pa, hostTag, remote);
				break;
			case Common.JoinLaneReq:
				ProcessReceivedMessage_JoinLaneReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyCancelJoinLane:
				ProcessReceivedMessage_NotifyCancelJoinLane(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyLeaveLane:
				ProcessReceivedMessage_NotifyLeaveLane(__msg, pa, hostTag, remote);
				break;
			case Common.ReBattleReq:
				ProcessReceivedMessage_ReBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.ReadyToStartAck:
				ProcessReceivedMessage_ReadyToStartAck(__msg, pa, hostTag, remote);
				break;
			case Common.UseItemReq:
				ProcessReceivedMessage_UseItemReq(__msg, pa, hostTag, remote);
				break;
			case Common.SendBallPath:
				ProcessReceivedMessage_SendBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.SendPinPath:
				ProcessReceivedMessage_SendPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.SendScore:
				ProcessReceivedMessage_SendScore(__msg, pa, hostTag, remote);
				break;
			case Common.SendChat:
				ProcessReceivedMessage_SendChat(__msg, pa, hostTag, remote);
				break;
			case Common.StageUserCntReq:
				ProcessReceivedMessage_StageUserCntReq(__msg, pa, hostTag, remote);
				break;
			case Common.RequestAutoTestClientLogin:
				ProcessReceivedMessage_RequestAutoTestClientLogin(__msg, pa, hostTag, remote);
				break;
			case Common.SendFrameInfo_Test:
				ProcessReceivedMessage_SendFrameInfo_Test(__msg, pa, hostTag, remote);
				break;
			case Common.RefreshActorDataReq:
				ProcessReceivedMessage_RefreshActorDataReq(__msg, pa, hostTag, remote);
				break;
			case Common.PlaySlotMachineReq:
				ProcessReceivedMessage_PlaySlotMachineReq(__msg, pa, hostTag, remote);
				break;
			case Common.CollectChipReq:
				ProcessReceivedMessage_CollectChipReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFacebookInviteFriends:
				ProcessReceivedMessage_NotifyFacebookInviteFriends(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyStoreRate:
				ProcessReceivedMessage_NotifyStoreRate(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFacebookLogin:
				ProcessReceivedMessage_NotifyFacebookLogin(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFacebookLikeIt:
				ProcessReceivedMessage_NotifyFacebookLikeIt(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFacebookFeedMsg:
				ProcessReceivedMessage_NotifyFacebookFeedMsg(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyAchievement:
				ProcessReceivedMessage_NotifyAchievement(__msg, pa, hostTag, remote);
				break;
			case Common.RequestFriendsInfo:
				ProcessReceivedMessage_RequestFriendsInfo(__msg, pa, hostTag, remote);
				break;
			case Common.InviteInGameFriendReq:
				ProcessReceivedMessage_InviteInGameFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.AcceptInviteInGameFriendReq:
				ProcessReceivedMessage_AcceptInviteInGameFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.RefuseInviteInGameFriendReq:
				ProcessReceivedMessage_RefuseInviteInGameFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.BlockFriendReq:
				ProcessReceivedMessage_BlockFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.UnBlockFriendReq:
				ProcessReceivedMessage_UnBlockFriendReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinFriendBattleReq:
				ProcessReceivedMessage_JoinFriendBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyCancelFriendBattle:
				ProcessReceivedMessage_NotifyCancelFriendBattle(__msg, pa, hostTag, remote);
				break;
			case Common.AcceptFriendBattleReq:
				ProcessReceivedMessage_AcceptFriendBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.RefuseFriendBattleReq:
				ProcessReceivedMessage_RefuseFriendBattleReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyTwitterLogin:
				ProcessReceivedMessage_NotifyTwitterLogin(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyChangeStage:
				ProcessReceivedMessage_NotifyChangeStage(__msg, pa, hostTag, remote);
				break;
			case Common.RequestOnlineFriendStageInfo:
				ProcessReceivedMessage_RequestOnlineFriendStageInfo(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeInGameEquipBallReq:
				ProcessReceivedMessage_ChangeInGameEquipBallReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyADReward:
				ProcessReceivedMessage_NotifyADReward(__msg, pa, hostTag, remote);
				break;
			case Common.RequestRankingList:
				ProcessReceivedMessage_RequestRankingList(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyTwitterFeedMsg:
				ProcessReceivedMessage_NotifyTwitterFeedMsg(__msg, pa, hostTag, remote);
				break;
			case Common.RequestRankingReward:
				ProcessReceivedMessage_RequestRankingReward(__msg, pa, hostTag, remote);
				break;
			case Common.NewSendBallPath:
				ProcessReceivedMessage_NewSendBallPath(__msg, pa, hostTag, remote);
				break;
			case Common.NewSendPinPath:
				ProcessReceivedMessage_NewSendPinPath(__msg, pa, hostTag, remote);
				break;
			case Common.ReqeuestRouletteStart:
				ProcessReceivedMessage_ReqeuestRouletteStart(__msg, pa, hostTag, remote);
				break;
			case Common.BuyInGameEquipBallReq:
				ProcessReceivedMessage_BuyInGameEquipBallReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPickupQuestionBox:
				ProcessReceivedMessage_NotifyPickupQuestionBox(__msg, pa, hostTag, remote);
				break;
			case Common.StartRound:
				ProcessReceivedMessage_StartRound(__msg, pa, hostTag, remote);
				break;
			case Common.ReqeuestSearchPlayer:
				ProcessReceivedMessage_ReqeuestSearchPlayer(__msg, pa, hostTag, remote);
				break;
			case Common.UserPingReq:
				ProcessReceivedMessage_UserPingReq(__msg, pa, hostTag, remote);
				break;
			case Common.RollBackFrameReq:
				ProcessReceivedMessage_RollBackFrameReq(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeInGameEquipPinReq:
				ProcessReceivedMessage_ChangeInGameEquipPinReq(__msg, pa, hostTag, remote);
				break;
			case Common.BuyInGameEquipPinReq:
				ProcessReceivedMessage_BuyInGameEquipPinReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFacebookInviteQuiescenceFriends:
				ProcessReceivedMessage_NotifyFacebookInviteQuiescenceFriends(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeActorOption:
				ProcessReceivedMessage_ChangeActorOption(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeInGameEquipLaneReq:
				ProcessReceivedMessage_ChangeInGameEquipLaneReq(__msg, pa, hostTag, remote);
				break;
			case Common.BuyInGameEquipLaneReq:
				ProcessReceivedMessage_BuyInGameEquipLaneReq(__msg, pa, hostTag, remote);
				break;
			case Common.ReselectRewardPieceReq:
				ProcessReceivedMessage_ReselectRewardPieceReq(__msg, pa, hostTag, remote);
				break;
			case Common.MiniGameHiLowStartReq:
				ProcessReceivedMessage_MiniGameHiLowStartReq(__msg, pa, hostTag, remote);
				break;
			case Common.MiniGameHiLowPlayReq:
				ProcessReceivedMessage_MiniGameHiLowPlayReq(__msg, pa, hostTag, remote);
				break;
			case Common.MiniGameHiLowEndReq:
				ProcessReceivedMessage_MiniGameHiLowEndReq(__msg, pa, hostTag, remote);
				break;
			case Common.UseItemSkillReq:
				ProcessReceivedMessage_UseItemSkillReq(__msg, pa, hostTag, remote);
				break;
			case Common.WeeklyChallengeRewardReq:
				ProcessReceivedMessage_WeeklyChallengeRewardReq(__msg, pa, hostTag, remote);
				break;
			case Common.BuyCashStepCheckReq:
				ProcessReceivedMessage_BuyCashStepCheckReq(__msg, pa, hostTag, remote);
				break;
			case Common.BuyCashStepApplyReq:
				ProcessReceivedMessage_BuyCashStepApplyReq(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxInfoReq:
				ProcessReceivedMessage_GiftBoxInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxRecvReq:
				ProcessReceivedMessage_GiftBoxRecvReq(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxPesterReq:
				ProcessReceivedMessage_GiftBoxPesterReq(__msg, pa, hostTag, remote);
				break;
			case Common.GiftBoxSendReq:
				ProcessReceivedMessage_GiftBoxSendReq(__msg, pa, hostTag, remote);
				break;
			case Common.CashShopEventInfoReq:
				ProcessReceivedMessage_CashShopEventInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.PeriodicRewardReq:
				ProcessReceivedMessage_PeriodicRewardReq(__msg, pa, hostTag, remote);
				break;
			case Common.RequestJackpotKingTopRankingReq:
				ProcessReceivedMessage_RequestJackpotKingTopRankingReq(__msg, pa, hostTag, remote);
				break;
			case Common.RequestJackpotKingSeasonInfoReq:
				ProcessReceivedMessage_RequestJackpotKingSeasonInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinJackpotKingGameReq:
				ProcessReceivedMessage_JoinJackpotKingGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyPlayJackpotKingGame:
				ProcessReceivedMessage_NotifyPlayJackpotKingGame(__msg, pa, hostTag, remote);
				break;
			case Common.LeaveJackpotKingGameReq:
				ProcessReceivedMessage_LeaveJackpotKingGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinTournamentReq:
				ProcessReceivedMessage_JoinTournamentReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyThrowBallForTournament:
				ProcessReceivedMessage_NotifyThrowBallForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyThrowBallPathForTournament:
				ProcessReceivedMessage_NotifyThrowBallPathForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFallPinPathForTournament:
				ProcessReceivedMessage_NotifyFallPinPathForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyTurnScoreForTournament:
				ProcessReceivedMessage_NotifyTurnScoreForTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyLeaveTournament:
				ProcessReceivedMessage_NotifyLeaveTournament(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyDetectAbusingUser:
				ProcessReceivedMessage_NotifyDetectAbusingUser(__msg, pa, hostTag, remote);
				break;
			case Common.NewSendBallPathForTrickShot:
				ProcessReceivedMessage_NewSendBallPathForTrickShot(__msg, pa, hostTag, remote);
				break;
			case Common.RequestBowlingRushGameInfoReq:
				ProcessReceivedMessage_RequestBowlingRushGameInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.ContinueBowlingRushGameReq:
				ProcessReceivedMessage_ContinueBowlingRushGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinBowlingRushGameReq:
				ProcessReceivedMessage_JoinBowlingRushGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.EndBowlingRushGameReq:
				ProcessReceivedMessage_EndBowlingRushGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinJackpotKingGameReqVer2:
				ProcessReceivedMessage_JoinJackpotKingGameReqVer2(__msg, pa, hostTag, remote);
				break;
			case Common.RewardFyberReq:
				ProcessReceivedMessage_RewardFyberReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyABTestType:
				ProcessReceivedMessage_NotifyABTestType(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeGameServerAck:
				ProcessReceivedMessage_ChangeGameServerAck(__msg, pa, hostTag, remote);
				break;
			case Common.ChallengeSagaSynchronizationReq:
				ProcessReceivedMessage_ChallengeSagaSynchronizationReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinChallengeSagaGameReq:
				ProcessReceivedMessage_JoinChallengeSagaGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.EndChallengeSagaGameReq:
				ProcessReceivedMessage_EndChallengeSagaGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.ContinueChallengeSagaGameReq:
				ProcessReceivedMessage_ContinueChallengeSagaGameReq(__msg, pa, hostTag, remote);
				break;
			case Common.SearchChallengeSagaMapInfoReq:
				ProcessReceivedMessage_SearchChallengeSagaMapInfoReq(__msg, pa, hostTag, remote);
				break;
			case Common.RestoreReceiptReq:
				ProcessReceivedMessage_RestoreReceiptReq(__msg, pa, hostTag, remote);
				break;
			case Common.JoinJackpotKingGameReqVer3:
				ProcessReceivedMessage_JoinJackpotKingGameReqVer3(__msg, pa, hostTag, remote);
				break;
			case Common.BuyEquipGroupReq:
				ProcessReceivedMessage_BuyEquipGroupReq(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeEquipGroupReq:
				ProcessReceivedMessage_ChangeEquipGroupReq(__msg, pa, hostTag, remote);
				break;
			case Common.ChangeEquipInteriorReq:
				ProcessReceivedMessage_ChangeEquipInteriorReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyDetectAbusingApplication:
				ProcessReceivedMessage_NotifyDetectAbusingApplication(__msg, pa, hostTag, remote);
				break;
			case Common.PayNonExpendableItemReq:
				ProcessReceivedMessage_PayNonExpendableItemReq(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyOfferwallClick:
				ProcessReceivedMessage_NotifyOfferwallClick(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyLibraGroup:
				ProcessReceivedMessage_NotifyLibraGroup(__msg, pa, hostTag, remote);
				break;
			case Common.RequestLoginVer2:
				ProcessReceivedMessage_RequestLoginVer2(__msg, pa, hostTag, remote);
				break;
			case Common.SendFrameInfo_PinExpansion:
				ProcessReceivedMessage_SendFrameInfo_PinExpansion(__msg, pa, hostTag, remote);
				break;
			case Common.SendScore_PinExpansion:
				ProcessReceivedMessage_SendScore_PinExpansion(__msg, pa, hostTag, remote);
				break;
			case Common.SendScore_QuickFire:
				ProcessReceivedMessage_SendScore_QuickFire(__msg, pa, hostTag, remote);
				break;
			case Common.NotifyFirstPurchase:
				ProcessReceivedMessage_NotifyFirstPurchase(__msg, pa, hostTag, remote);
				break;
			case Common.BuyCashStepCheckReqVer2:
				ProcessReceivedMessage_BuyCashStepCheckReqVer2(__msg, pa, hostTag, remote);
				break;
			default:
				__msg.ReadOffset = orgReadOffset;
				return false;
			}
			return true;
		}

		private void ProcessReceivedMessage_RequestLogin(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			string __strUserName; Marshaler.Read(__msg,out __strUserName);
			int __nToken; Marshaler.Read(__msg,out __nToken);

			core.PostCheckReadMessage(__msg, RmiName_RequestLogin);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __strUserName + ",";
				__msgText += __nToken + ",";
				NotifyCallFromStub(Common.RequestLogin,RmiName_RequestLogin,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.RequestLogin;
				bi.rmiName = RmiName_RequestLogin;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = RequestLogin(remote, rmiContext , __strUserName , __nToken );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_RequestLogin);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.RequestLogin;
				ai.rmiName = RmiName_RequestLogin;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		private void ProcessReceivedMessage_LogoutNotify(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			core.PostCheckReadMessage(__msg, RmiName_LogoutNotify);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				NotifyCallFromStub(Common.LogoutNotify,RmiName_LogoutNotify,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.LogoutNotify;
				bi.rmiName = RmiName_LogoutNotify;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = LogoutNotify(remote, rmiContext );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_LogoutNotify);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.LogoutNotify;
				ai.rmiName = RmiName_LogoutNotify;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		private void ProcessReceivedMessage_JoinLaneReq(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			byte __btGameType; Marshaler.Read(__msg,out __btGameType);
			int __nStageID; Marshaler.Read(__msg,out __nStageID);
			bool __bIsNewJoin; Marshaler.Read(__msg,out __bIsNewJoin);
			bool __bIsPrePay; Marshaler.Read(__msg,out __bIsPrePay);
			int __i32ChallengeID; Marshaler.Read(__msg,out __i32ChallengeID);

			core.PostCheckReadMessage(__msg, RmiName_JoinLaneReq);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __btGameType + ",";
				__msgText += __nStageID + ",";
				__msgText += __bIsNewJoin + ",";
				__msgText += __bIsPrePay + ",";
				__msgText += __i32ChallengeID + ",";
				NotifyCallFromStub(Common.JoinLaneReq,RmiName_JoinLaneReq,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.JoinLaneReq;
				bi.rmiName = RmiName_JoinLaneReq;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = JoinLaneReq(remote, rmiContext , __btGameType , __nStageID , __bIsNewJoin , __bIsPrePay , __i32ChallengeID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_JoinLaneReq);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.JoinLaneReq;
				ai.rmiName = RmiName_JoinLaneReq;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		private void ProcessReceivedMessage_NotifyCancelJoinLane(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);

			core.PostCheckReadMessage(__msg, RmiName_NotifyCancelJoinLane);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nPID + ",";
				NotifyCallFromStub(Common.NotifyCancelJoinLane,RmiName_NotifyCancelJoinLane,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyCancelJoinLane;
				bi.rmiName = RmiName_NotifyCancelJoinLane;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyCancelJoinLane(remote, rmiContext , __nPID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyCancelJoinLane);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyCancelJoinLane;
				ai.rmiName = RmiName_NotifyCancelJoinLane;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		private void ProcessReceivedMessage_NotifyLeaveLane(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);

			core.PostCheckReadMessage(__msg, RmiName_NotifyLeaveLane);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nPID + ",";
				NotifyCallFromStub(Common.NotifyLeaveLane,RmiName_NotifyLeaveLane,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.NotifyLeaveLane;
				bi.rmiName = RmiName_NotifyLeaveLane;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = NotifyLeaveLane(remote, rmiContext , __nPID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_NotifyLeaveLane);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.NotifyLeaveLane;
				ai.rmiName = RmiName_NotifyLeaveLane;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}

		private void ProcessReceivedMessage_ReBattleReq(Message __msg, ReceivedMessage pa, object hostTag, HostID remote) {
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			//read parameters
			int __nPID; Marshaler.Read(__msg,out __nPID);

			core.PostCheckReadMessage(__msg, RmiName_ReBattleReq);
			if(enableNotifyCallFromStub)
			{
				string __msgText="";
				__msgText += __nPID + ",";
				NotifyCallFromStub(Common.ReBattleReq,RmiName_ReBattleReq,__msgText);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary bi=new BeforeRmiSummary();
				bi.rmiID = Common.ReBattleReq;
				bi.rmiName = RmiName_ReBattleReq;
				bi.hostID = remote;
				bi.hostTag = hostTag;
				BeforeRmiInvocation(bi);
			}
			long __ppt0=PreciseCurrentTime.GetTimeMs();

			//invoke function 
			bool ret = ReBattleReq(remote, rmiContext , __nPID );
			if(!ret)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ReBattleReq);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary ai=new AfterRmiSummary();
				ai.rmiID = Common.ReBattleReq;
				ai.rmiName = RmiName_ReBattleReq;
				ai.hostID = remote;
				ai.hostTag = hostTag;
				ai.elapsedTime = PreciseCurrentTime.GetTimeMs()-__ppt0;
				AfterRmiInvocation(ai);
			}
		}
	}
}
