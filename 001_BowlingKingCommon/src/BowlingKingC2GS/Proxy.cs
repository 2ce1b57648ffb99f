/*
 * Turns typed game calls into ProudNet remote-call messages and hands them to the inherited
 * RmiSend. Each public method builds a new Message, copies the packet mode from the inherited
 * core, writes a fixed numeric ID and then its arguments one at a time, and passes the message
 * with its targets to RmiSend. The IDs run from 3001 to 3112, one per call, in the order the
 * methods are declared. Each call has two overloads: one takes a single host and wraps it in a
 * one-element array, the other takes an array of hosts. The class keeps no state between sends.
 * The reading side must take fields back in the exact order written here, so argument order is
 * part of the wire format.
 */
namespace BowlingKingC2GS
{
    /// <summary>
    /// Extends RmiProxy, which supplies the core and RmiSend that every method below uses. The
    /// class adds only constants, so it has no state of its own between sends and calls do not
    /// depend on each other's order.
    /// </summary>
    public class Proxy : Nettention.Proud.RmiProxy
	{
        /// <summary>
        /// Name constants for the calls, declared in the same order as the send methods and their
        /// IDs from 3001 onward, so the Nth constant lines up with ID 3000 + N.
        /// </summary>
        public const string RmiName_RequestLogin = "";
        public const string RmiName_LogoutNotify = "";
        public const string RmiName_JoinLaneReq = "";
        public const string RmiName_NotifyCancelJoinLane = "";
        public const string RmiName_NotifyLeaveLane = "";
        public const string RmiName_ReBattleReq = "";
        public const string RmiName_ReadyToStartAck = "";
        public const string RmiName_UseItemReq = "";
        public const string RmiName_SendBallPath = "";
        public const string RmiName_SendPinPath = "";
        public const string RmiName_SendScore = "";
        public const string RmiName_SendChat = "";
        public const string RmiName_StageUserCntReq = "";
        public const string RmiName_RequestAutoTestClientLogin = "";
        public const string RmiName_SendFrameInfo_Test = "";
        public const string RmiName_RefreshActorDataReq = "";
        public const string RmiName_PlaySlotMachineReq = "";
        public const string RmiName_CollectChipReq = "";
        public const string RmiName_NotifyFacebookInviteFriends = "";
        public const string RmiName_NotifyStoreRate = "";
        public const string RmiName_NotifyFacebookLogin = "";
        public const string RmiName_NotifyFacebookLikeIt = "";
        public const string RmiName_NotifyFacebookFeedMsg = "";
        public const string RmiName_NotifyAchievement = "";
        public const string RmiName_RequestFriendsInfo = "";
        public const string RmiName_InviteInGameFriendReq = "";
        public const string RmiName_AcceptInviteInGameFriendReq = "";
        public const string RmiName_RefuseInviteInGameFriendReq = "";
        public const string RmiName_BlockFriendReq = "";
        public const string RmiName_UnBlockFriendReq = "";
        public const string RmiName_JoinFriendBattleReq = "";
        public const string RmiName_NotifyCancelFriendBattle = "";
        public const string RmiName_AcceptFriendBattleReq = "";
        public const string RmiName_RefuseFriendBattleReq = "";
        public const string RmiName_NotifyTwitterLogin = "";
        public const string RmiName_NotifyChangeStage = "";
        public const string RmiName_RequestOnlineFriendStageInfo = "";
        public const string RmiName_ChangeInGameEquipBallReq = "";
        public const string RmiName_NotifyADReward = "";
        public const string RmiName_RequestRankingList = "";
        public const string RmiName_NotifyTwitterFeedMsg = "";
        public const string RmiName_RequestRankingReward = "";
        public const string RmiName_NewSendBallPath = "";
        public const string RmiName_NewSendPinPath = "";
        public const string RmiName_ReqeuestRouletteStart = "";
        public const string RmiName_BuyInGameEquipBallReq = "";
        public const string RmiName_NotifyPickupQuestionBox = "";
        public const string RmiName_StartRound = "";
        public const string RmiName_ReqeuestSearchPlayer = "";
        public const string RmiName_UserPingReq = "";
        public const string RmiName_RollBackFrameReq = "";
        public const string RmiName_ChangeInGameEquipPinReq = "";
        public const string RmiName_BuyInGameEquipPinReq = "";
        public const string RmiName_NotifyFacebookInviteQuiescenceFriends = "";
        public const string RmiName_ChangeActorOption = "";
        public const string RmiName_ChangeInGameEquipLaneReq = "";
        public const string RmiName_BuyInGameEquipLaneReq = "";
        public const string RmiName_ReselectRewardPieceReq = "";
        public const string RmiName_MiniGameHiLowStartReq = "";
        public const string RmiName_MiniGameHiLowPlayReq = "";
        public const string RmiName_MiniGameHiLowEndReq = "";
        public const string RmiName_UseItemSkillReq = "";
        public const string RmiName_WeeklyChallengeRewardReq = "";
        public const string RmiName_BuyCashStepCheckReq = "";
        public const string RmiName_BuyCashStepApplyReq = "";
        public const string RmiName_GiftBoxInfoReq = "";
        public const string RmiName_GiftBoxRecvReq = "";
        public const string RmiName_GiftBoxPesterReq = "";
        public const string RmiName_GiftBoxSendReq = "";
        public const string RmiName_CashShopEventInfoReq = "";
        public const string RmiName_PeriodicRewardReq = "";
        public const string RmiName_RequestJackpotKingTopRankingReq = "";
        public const string RmiName_RequestJackpotKingSeasonInfoReq = "";
        public const string RmiName_JoinJackpotKingGameReq = "";
        public const string RmiName_NotifyPlayJackpotKingGame = "";
        public const string RmiName_LeaveJackpotKingGameReq = "";
        public const string RmiName_JoinTournamentReq = "";
        public const string RmiName_NotifyThrowBallForTournament = "";
        public const string RmiName_NotifyThrowBallPathForTournament = "";
        public const string RmiName_NotifyFallPinPathForTournament = "";
        public const string RmiName_NotifyTurnScoreForTournament = "";
        public const string RmiName_NotifyLeaveTournament = "";
        public const string RmiName_NotifyDetectAbusingUser = "";
        public const string RmiName_NewSendBallPathForTrickShot = "";
        public const string RmiName_RequestBowlingRushGameInfoReq = "";
        public const string RmiName_ContinueBowlingRushGameReq = "";
        public const string RmiName_JoinBowlingRushGameReq = "";
        public const string RmiName_EndBowlingRushGameReq = "";
		public const string RmiName_JoinJackpotKingGameReqVer2 = "";
		public const string RmiName_RewardFyberReq = "";
		public const string RmiName_NotifyABTestType = "";
		public const string RmiName_ChangeGameServerAck = "";
		public const string RmiName_ChallengeSagaSynchronizationReq = "";
		public const string RmiName_JoinChallengeSagaGameReq = "";
		public const string RmiName_EndChallengeSagaGameReq = "";
		public const string RmiName_ContinueChallengeSagaGameReq = "";
		public const string RmiName_SearchChallengeSagaMapInfoReq = "";
		public const string RmiName_RestoreReceiptReq = "";
		public const string RmiName_JoinJackpotKingGameReqVer3 = "";
		public const string RmiName_BuyEquipGroupReq = "";
		public const string RmiName_ChangeEquipGroupReq = "";
		public const string RmiName_ChangeEquipInteriorReq = "";
		public const string RmiName_NotifyDetectAbusingApplication = "";
		public const string RmiName_PayNonExpendableItemReq = "";
		public const string RmiName_NotifyOfferwallClick = "";
		public const string RmiName_NotifyLibraGroup = "";
		public const string RmiName_RequestLoginVer2 = "";
		public const string RmiName_SendFrameInfo_PinExpansion = "";
		public const string RmiName_SendScore_PinExpansion = "";
		public const string RmiName_SendScore_QuickFire = "";
		public const string RmiName_NotifyFirstPurchase = "";
		public const string RmiName_BuyCashStepCheckReqVer2 = "";
        public const string RmiName_First = "";

        /// <summary>
        /// Sends strUserName and then nToken under ID 3001 to one host. Example: RequestLogin(h,
        /// ctx, "a", 7) builds a message holding the ID, then "a", then 7, sets remotes to {h}, and
        /// returns whatever RmiSend reports for that message.
        /// </summary>
        public bool RequestLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strUserName, int nToken)
		{
			// A fresh Message for each call, so nothing written by an earlier send ends up in this
			// one.
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			// Mode is copied from the core before the first Write, so the whole message is built
			// in the mode the core is using at send time.
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			// The ID is written ahead of every argument, so a reader sees it before any field and
			// can tell which layout follows.
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3001;
			msg.Write(rmiID);
			// Arguments follow in parameter order. Swapping two Write calls changes the wire
			// layout, and a reader that expects the old order would then decode the wrong fields.
			Nettention.Proud.Marshaler.Write( msg, strUserName );
			Nettention.Proud.Marshaler.Write( msg, nToken );
			// RmiSend takes an array of targets, so the lone host is wrapped in a one-element
			// array; the caller's HostID is not otherwise changed.
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			// The ID is passed here as well as written into the message. Both copies, in both
			// overloads, have to carry the same number, or the header and the send disagree.
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3001);
		}
		/// <summary>
		/// Array form of 3001 with an identical payload. The caller's remotes array goes to RmiSend
		/// as given, and the same holds for every array overload in this class.
		/// </summary>
		public bool RequestLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strUserName, int nToken)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3001;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strUserName );
			Nettention.Proud.Marshaler.Write( msg, nToken );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3001);
		}
		/// <summary>
		/// ID 3002 with no arguments. The message holds only the ID, so the receiver can tell this
		/// call apart from the other argument-free calls by that number alone.
		/// </summary>
		public bool LogoutNotify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3002;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3002);
		}
		/// <summary>
		/// Multi-host 3002. The body is the same bare-ID message, so an empty payload here is
		/// expected and is not a sign of a missing field.
		/// </summary>
		public bool LogoutNotify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3002;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3002);
		}
		/// <summary>
		/// ID 3003 carries five fields in this order: btGameType (byte), nStageID (int),
		/// bIsNewJoin, bIsPrePay, i32ChallengeID (int). Example: JoinLaneReq(h, ctx, 1, 20, true,
		/// false, 0) writes the ID, then 1, 20, true, false, 0.
		/// </summary>
		public bool JoinLaneReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btGameType, int nStageID, bool bIsNewJoin, bool bIsPrePay, int i32ChallengeID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3003;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btGameType );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.Marshaler.Write( msg, bIsNewJoin );
			Nettention.Proud.Marshaler.Write( msg, bIsPrePay );
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3003);
		}
		/// <summary>
		/// The same five fields under 3003 for several hosts. Keep the Write order identical to the
		/// single-host overload, since both feed the same reader.
		/// </summary>
		public bool JoinLaneReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btGameType, int nStageID, bool bIsNewJoin, bool bIsPrePay, int i32ChallengeID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3003;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btGameType );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.Marshaler.Write( msg, bIsNewJoin );
			Nettention.Proud.Marshaler.Write( msg, bIsPrePay );
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3003);
		}
		/// <summary>
		/// ID 3004 with a single int, nPID, written after the ID; the payload is the ID plus one
		/// int.
		/// </summary>
		public bool NotifyCancelJoinLane(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3004;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3004);
		}
		/// <summary>
		/// Multi-host 3004. The only field is nPID, and it is the same for every target in the
		/// array.
		/// </summary>
		public bool NotifyCancelJoinLane(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3004;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3004);
		}
		/// <summary>
		/// ID 3005 with one int, nPID. Its layout matches 3004 and 3006, so only the ID tells these
		/// three calls apart on the wire.
		/// </summary>
		public bool NotifyLeaveLane(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3005;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3005);
		}
		/// <summary>
		/// Multi-host 3005. Because the layout is shared with 3004 and 3006, copying code between
		/// them requires changing both ID literals.
		/// </summary>
		public bool NotifyLeaveLane(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3005;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3005);
		}
		/// <summary>
		/// ID 3006, again just nPID. A reader keyed on 3006 takes one int and nothing more.
		/// </summary>
		public bool ReBattleReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3006;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3006);
		}
		/// <summary>
		/// Multi-host 3006 with the same one-int payload.
		/// </summary>
		public bool ReBattleReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3006;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3006);
		}
		/// <summary>
		/// ID 3007 writes nPID first and then bResult. A reader must take the int before the bool.
		/// </summary>
		public bool ReadyToStartAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, bool bResult)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3007;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, bResult );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3007);
		}
		/// <summary>
		/// Multi-host 3007. The int-then-bool order has to stay in step with the single-host
		/// overload.
		/// </summary>
		public bool ReadyToStartAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, bool bResult)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3007;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, bResult );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3007);
		}
		/// <summary>
		/// ID 3008 carries nPID, nItemID and bIsPurchase in that order. The two ints are the same
		/// type, so swapping their Write calls would still compile but the reader would get the
		/// values exchanged.
		/// </summary>
		public bool UseItemReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, int nItemID, bool bIsPurchase)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3008;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nItemID );
			Nettention.Proud.Marshaler.Write( msg, bIsPurchase );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3008);
		}
		/// <summary>
		/// Multi-host 3008 with the same int, int, bool layout.
		/// </summary>
		public bool UseItemReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, int nItemID, bool bIsPurchase)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3008;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nItemID );
			Nettention.Proud.Marshaler.Write( msg, bIsPurchase );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3008);
		}
		/// <summary>
		/// ID 3009 carries nPID, then i16Index as a short, then a CBowlingVector. The short limits
		/// the index to -32768..32767; in an unchecked context a caller casting 40000 to short
		/// sends -25536.
		/// </summary>
		public bool SendBallPath(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, short i16Index, BKNetworkFrameworkCS.CBowlingVector vectorPosition)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3009;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16Index );
			// The vector goes through the project's CMyMarshaler rather than the library's
			// Marshaler, so its bytes are whatever that overload writes, and the reader must use
			// the matching read.
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, vectorPosition );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3009);
		}
		/// <summary>
		/// Multi-host 3009. The vector is written with the same CMyMarshaler overload as in the
		/// single-host form.
		/// </summary>
		public bool SendBallPath(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, short i16Index, BKNetworkFrameworkCS.CBowlingVector vectorPosition)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3009;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16Index );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, vectorPosition );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3009);
		}
		/// <summary>
		/// ID 3010 carries nPID, i16Index and then a whole list of CBowlingVector. The list is the
		/// last field, so its encoded length does not shift any field after it.
		/// </summary>
		public bool SendPinPath(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, short i16Index, System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3010;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16Index );
			// The list is handed to CMyMarshaler in one call. How its count and elements are laid
			// out is set by that overload, not here.
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinPath );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3010);
		}
		/// <summary>
		/// Multi-host 3010 with the same int, short, vector-list layout.
		/// </summary>
		public bool SendPinPath(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, short i16Index, System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3010;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16Index );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinPath );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3010);
		}
		/// <summary>
		/// ID 3011 writes, in order: nPID (int), btTurnType, btScore and btPinFallCount (each a
		/// byte, 0..255), a list of bools through CMyMarshaler, and finally bIsGutter. Three bytes
		/// in a row make their order easy to get wrong without a compile error.
		/// </summary>
		public bool SendScore(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, byte btTurnType, byte btScore, byte btPinFallCount, System.Collections.Generic.List<bool> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3011;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, btTurnType );
			Nettention.Proud.Marshaler.Write( msg, btScore );
			Nettention.Proud.Marshaler.Write( msg, btPinFallCount );
			// The bool list sits between the three bytes and bIsGutter, so the reader has to
			// consume the whole list before it reaches the final bool.
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3011);
		}
		/// <summary>
		/// Multi-host 3011. Any change to the six-field order has to be mirrored here and in the
		/// single-host overload.
		/// </summary>
		public bool SendScore(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, byte btTurnType, byte btScore, byte btPinFallCount, System.Collections.Generic.List<bool> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3011;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, btTurnType );
			Nettention.Proud.Marshaler.Write( msg, btScore );
			Nettention.Proud.Marshaler.Write( msg, btPinFallCount );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3011);
		}
		/// <summary>
		/// ID 3012 sends nPID and then strMessage. The string is written by the library's Marshaler
		/// with its own encoding.
		/// </summary>
		public bool SendChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, string strMessage)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3012;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, strMessage );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3012);
		}
		/// <summary>
		/// Multi-host 3012. The same message text goes to every host in remotes.
		/// </summary>
		public bool SendChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, string strMessage)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3012;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, strMessage );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3012);
		}
		/// <summary>
		/// ID 3013 with no payload beyond the ID.
		/// </summary>
		public bool StageUserCntReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3013;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3013);
		}
		/// <summary>
		/// Multi-host 3013, still an ID-only message.
		/// </summary>
		public bool StageUserCntReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3013;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3013);
		}
		/// <summary>
		/// ID 3014, another ID-only call. It has no credentials or arguments, unlike 3001 and 3107.
		/// </summary>
		public bool RequestAutoTestClientLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3014;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3014);
		}
		/// <summary>
		/// Multi-host 3014 with the same ID-only body.
		/// </summary>
		public bool RequestAutoTestClientLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3014;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3014);
		}
		/// <summary>
		/// ID 3015 carries one string, strFrameInfo. Its layout matches 3108, so the two calls
		/// differ on the wire only by ID.
		/// </summary>
		public bool SendFrameInfo_Test(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFrameInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3015;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFrameInfo );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3015);
		}
		/// <summary>
		/// Multi-host 3015 with a single string field.
		/// </summary>
		public bool SendFrameInfo_Test(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFrameInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3015;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFrameInfo );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3015);
		}
		/// <summary>
		/// ID 3016 carries one list of bytes through CMyMarshaler. An empty list is still written
		/// as a list value; what that looks like is up to the marshaler overload.
		/// </summary>
		public bool RefreshActorDataReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<byte> listActorDataType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3016;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listActorDataType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3016);
		}
		/// <summary>
		/// Multi-host 3016 with the same single byte-list field.
		/// </summary>
		public bool RefreshActorDataReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<byte> listActorDataType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3016;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listActorDataType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3016);
		}
		/// <summary>
		/// ID 3017 with one byte, btTicketType, so only values 0..255 can be sent.
		/// </summary>
		public bool PlaySlotMachineReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btTicketType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3017;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btTicketType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3017);
		}
		/// <summary>
		/// Multi-host 3017 with the same one-byte payload.
		/// </summary>
		public bool PlaySlotMachineReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btTicketType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3017;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btTicketType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3017);
		}
		/// <summary>
		/// ID 3018 with one byte, btCollectType. Its layout matches 3017, so only the ID separates
		/// them.
		/// </summary>
		public bool CollectChipReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btCollectType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3018;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btCollectType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3018);
		}
		/// <summary>
		/// Multi-host 3018.
		/// </summary>
		public bool CollectChipReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btCollectType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3018;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btCollectType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3018);
		}
		/// <summary>
		/// ID 3019 carries a list of strings through CMyMarshaler, compared with 3054, which sends
		/// one plain string.
		/// </summary>
		public bool NotifyFacebookInviteFriends(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listFacebookUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3019;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listFacebookUID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3019);
		}
		/// <summary>
		/// Multi-host 3019 with the same string-list payload.
		/// </summary>
		public bool NotifyFacebookInviteFriends(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listFacebookUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3019;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listFacebookUID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3019);
		}
		/// <summary>
		/// ID 3020, ID only.
		/// </summary>
		public bool NotifyStoreRate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3020;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3020);
		}
		/// <summary>
		/// Multi-host 3020, ID only.
		/// </summary>
		public bool NotifyStoreRate(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3020;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3020);
		}
		/// <summary>
		/// ID 3021 writes strFacebookUID and then strNickName. Both are strings, so a swapped pair
		/// would compile and the reader would silently exchange them.
		/// </summary>
		public bool NotifyFacebookLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFacebookUID, string strNickName)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3021;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFacebookUID );
			Nettention.Proud.Marshaler.Write( msg, strNickName );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3021);
		}
		/// <summary>
		/// Multi-host 3021 with the same two strings in the same order.
		/// </summary>
		public bool NotifyFacebookLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFacebookUID, string strNickName)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3021;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFacebookUID );
			Nettention.Proud.Marshaler.Write( msg, strNickName );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3021);
		}
		/// <summary>
		/// ID 3022, ID only.
		/// </summary>
		public bool NotifyFacebookLikeIt(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3022;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3022);
		}
		/// <summary>
		/// Multi-host 3022, ID only.
		/// </summary>
		public bool NotifyFacebookLikeIt(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3022;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3022);
		}
		/// <summary>
		/// ID 3023, ID only. It is distinct from 3041, which carries a byte.
		/// </summary>
		public bool NotifyFacebookFeedMsg(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3023;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3023);
		}
		/// <summary>
		/// Multi-host 3023, ID only.
		/// </summary>
		public bool NotifyFacebookFeedMsg(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3023;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3023);
		}
		/// <summary>
		/// ID 3024 with one byte, btAchievementType.
		/// </summary>
		public bool NotifyAchievement(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btAchievementType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3024;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btAchievementType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3024);
		}
		/// <summary>
		/// Multi-host 3024 with the same one-byte field.
		/// </summary>
		public bool NotifyAchievement(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btAchievementType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3024;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btAchievementType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3024);
		}
		/// <summary>
		/// ID 3025 carries a list of strings, listFacebookFriends, written by CMyMarshaler in one
		/// call.
		/// </summary>
		public bool RequestFriendsInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listFacebookFriends)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3025;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listFacebookFriends );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3025);
		}
		/// <summary>
		/// Multi-host 3025 with the same string-list payload.
		/// </summary>
		public bool RequestFriendsInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listFacebookFriends)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3025;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listFacebookFriends );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3025);
		}
		/// <summary>
		/// ID 3026 with one int, nFriendPID.
		/// </summary>
		public bool InviteInGameFriendReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nFriendPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3026;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3026);
		}
		/// <summary>
		/// Multi-host 3026 with the single int.
		/// </summary>
		public bool InviteInGameFriendReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nFriendPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3026;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3026);
		}
		/// <summary>
		/// ID 3027 writes strFriendUID before nFriendPID. The string comes first, which is the
		/// reverse of the int-first order used by calls such as 3007.
		/// </summary>
		public bool AcceptInviteInGameFriendReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3027;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3027);
		}
		/// <summary>
		/// Multi-host 3027 with the string-then-int layout.
		/// </summary>
		public bool AcceptInviteInGameFriendReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3027;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3027);
		}
		/// <summary>
		/// ID 3028 uses exactly the layout of 3027 (string, then int), so a reader tells accept
		/// from refuse only by the ID.
		/// </summary>
		public bool RefuseInviteInGameFriendReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3028;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3028);
		}
		/// <summary>
		/// Multi-host 3028 with the same string-then-int payload.
		/// </summary>
		public bool RefuseInviteInGameFriendReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3028;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3028);
		}
		/// <summary>
		/// ID 3029 with one string, strFriendUID.
		/// </summary>
		public bool BlockFriendReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3029;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3029);
		}
		/// <summary>
		/// Multi-host 3029.
		/// </summary>
		public bool BlockFriendReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3029;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3029);
		}
		/// <summary>
		/// ID 3030 with one string, the same layout as 3029.
		/// </summary>
		public bool UnBlockFriendReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3030;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3030);
		}
		/// <summary>
		/// Multi-host 3030.
		/// </summary>
		public bool UnBlockFriendReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3030;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3030);
		}
		/// <summary>
		/// ID 3031 writes strFriendUID, nFriendPID, nStageID and bIsFriendBattle in that order. The
		/// two adjacent ints can be swapped without a compile error, so their order must be checked
		/// against the reader by hand.
		/// </summary>
		public bool JoinFriendBattleReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID, int nStageID, bool bIsFriendBattle)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3031;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.Marshaler.Write( msg, bIsFriendBattle );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3031);
		}
		/// <summary>
		/// Multi-host 3031 with the same four-field layout.
		/// </summary>
		public bool JoinFriendBattleReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nFriendPID, int nStageID, bool bIsFriendBattle)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3031;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nFriendPID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.Marshaler.Write( msg, bIsFriendBattle );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3031);
		}
		/// <summary>
		/// ID 3032 writes strFriendUID and then nStageID.
		/// </summary>
		public bool NotifyCancelFriendBattle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3032;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3032);
		}
		/// <summary>
		/// Multi-host 3032 with the same string-then-int payload.
		/// </summary>
		public bool NotifyCancelFriendBattle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3032;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3032);
		}
		/// <summary>
		/// ID 3033 uses the same string-then-int layout as 3032 and is told apart only by its ID.
		/// </summary>
		public bool AcceptFriendBattleReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3033;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3033);
		}
		/// <summary>
		/// Multi-host 3033.
		/// </summary>
		public bool AcceptFriendBattleReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3033;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3033);
		}
		/// <summary>
		/// ID 3034 writes strFriendUID, nServerID and nStageID. The two ints are adjacent, so
		/// exchanging nServerID and nStageID would compile and reach the reader with the values
		/// swapped.
		/// </summary>
		public bool RefuseFriendBattleReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nServerID, int nStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3034;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nServerID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3034);
		}
		/// <summary>
		/// Multi-host 3034 with the same string, int, int order.
		/// </summary>
		public bool RefuseFriendBattleReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFriendUID, int nServerID, int nStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3034;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFriendUID );
			Nettention.Proud.Marshaler.Write( msg, nServerID );
			Nettention.Proud.Marshaler.Write( msg, nStageID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3034);
		}
		/// <summary>
		/// ID 3035, ID only.
		/// </summary>
		public bool NotifyTwitterLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3035;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3035);
		}
		/// <summary>
		/// Multi-host 3035, ID only.
		/// </summary>
		public bool NotifyTwitterLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3035;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3035);
		}
		/// <summary>
		/// ID 3036 with one byte, btState.
		/// </summary>
		public bool NotifyChangeStage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btState)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3036;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btState );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3036);
		}
		/// <summary>
		/// Multi-host 3036.
		/// </summary>
		public bool NotifyChangeStage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btState)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3036;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btState );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3036);
		}
		/// <summary>
		/// ID 3037, ID only.
		/// </summary>
		public bool RequestOnlineFriendStageInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3037;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3037);
		}
		/// <summary>
		/// Multi-host 3037, ID only.
		/// </summary>
		public bool RequestOnlineFriendStageInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3037;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3037);
		}
		/// <summary>
		/// ID 3038 writes nPID and then nBallID, both ints. The same int, int shape is used by 3052
		/// and 3056.
		/// </summary>
		public bool ChangeInGameEquipBallReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, int nBallID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3038;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nBallID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3038);
		}
		/// <summary>
		/// Multi-host 3038 with the two ints in the same order.
		/// </summary>
		public bool ChangeInGameEquipBallReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, int nBallID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3038;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nBallID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3038);
		}
		/// <summary>
		/// ID 3039 with one int, i32Type.
		/// </summary>
		public bool NotifyADReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32Type)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3039;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32Type );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3039);
		}
		/// <summary>
		/// Multi-host 3039.
		/// </summary>
		public bool NotifyADReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32Type)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3039;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32Type );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3039);
		}
		/// <summary>
		/// ID 3040 writes rankingType through CMyMarshaler, then startIndex and endIndex. Nothing
		/// here checks the range; RequestRankingList(h, ctx, t, 10, 0) is sent as given, with 10
		/// before 0.
		/// </summary>
		public bool RequestRankingList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.RankingType rankingType, int startIndex, int endIndex)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3040;
			msg.Write(rmiID);
			// The enum is written by the project's marshaler rather than cast to an int here, so
			// its width on the wire is set by that overload.
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rankingType );
			Nettention.Proud.Marshaler.Write( msg, startIndex );
			Nettention.Proud.Marshaler.Write( msg, endIndex );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3040);
		}
		/// <summary>
		/// Multi-host 3040 with the same enum, int, int layout.
		/// </summary>
		public bool RequestRankingList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.RankingType rankingType, int startIndex, int endIndex)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3040;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rankingType );
			Nettention.Proud.Marshaler.Write( msg, startIndex );
			Nettention.Proud.Marshaler.Write( msg, endIndex );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3040);
		}
		/// <summary>
		/// ID 3041 with one byte, btFeedType.
		/// </summary>
		public bool NotifyTwitterFeedMsg(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btFeedType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3041;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btFeedType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3041);
		}
		/// <summary>
		/// Multi-host 3041.
		/// </summary>
		public bool NotifyTwitterFeedMsg(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btFeedType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3041;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btFeedType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3041);
		}
		/// <summary>
		/// ID 3042, ID only.
		/// </summary>
		public bool RequestRankingReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3042;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3042);
		}
		/// <summary>
		/// Multi-host 3042, ID only.
		/// </summary>
		public bool RequestRankingReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3042;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3042);
		}
		/// <summary>
		/// ID 3043 writes nPID, i16TimeLine (a short) and a CNewBowlingVector. This is a different
		/// vector type from the CBowlingVector used by 3009, so its encoding may differ.
		/// </summary>
		public bool NewSendBallPath(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, short i16TimeLine, BKNetworkFrameworkCS.CNewBowlingVector vectorPosition)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3043;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			// The CNewBowlingVector overload of CMyMarshaler is picked by the argument type, and
			// the reader has to use the matching CNewBowlingVector read.
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, vectorPosition );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3043);
		}
		/// <summary>
		/// Multi-host 3043 with the same int, short, new-vector layout.
		/// </summary>
		public bool NewSendBallPath(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, short i16TimeLine, BKNetworkFrameworkCS.CNewBowlingVector vectorPosition)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3043;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, vectorPosition );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3043);
		}
		/// <summary>
		/// ID 3044 writes nPID, i16TimeLine and a list of CBowlingVector. Unlike 3043, the list
		/// holds the older vector type, so the two new-path calls use different element encodings.
		/// </summary>
		public bool NewSendPinPath(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, short i16TimeLine, System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3044;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinPath );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3044);
		}
		/// <summary>
		/// Multi-host 3044 with the same int, short, vector-list order.
		/// </summary>
		public bool NewSendPinPath(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, short i16TimeLine, System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listPinPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3044;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinPath );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3044);
		}
		/// <summary>
		/// ID 3045 writes i32SectionID and then i32AutoCount. Both are ints, so swapping them would
		/// compile and the reader would get the values exchanged.
		/// </summary>
		public bool ReqeuestRouletteStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32SectionID, int i32AutoCount)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3045;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32SectionID );
			Nettention.Proud.Marshaler.Write( msg, i32AutoCount );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3045);
		}
		/// <summary>
		/// Multi-host 3045.
		/// </summary>
		public bool ReqeuestRouletteStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32SectionID, int i32AutoCount)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3045;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32SectionID );
			Nettention.Proud.Marshaler.Write( msg, i32AutoCount );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3045);
		}
		/// <summary>
		/// ID 3046 writes i32BallID (int) and then btPurchaseSpot (byte).
		/// </summary>
		public bool BuyInGameEquipBallReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32BallID, byte btPurchaseSpot)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3046;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32BallID );
			Nettention.Proud.Marshaler.Write( msg, btPurchaseSpot );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3046);
		}
		/// <summary>
		/// Multi-host 3046 with the int-then-byte layout.
		/// </summary>
		public bool BuyInGameEquipBallReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32BallID, byte btPurchaseSpot)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3046;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32BallID );
			Nettention.Proud.Marshaler.Write( msg, btPurchaseSpot );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3046);
		}
		/// <summary>
		/// ID 3047 with one int, i32BoxItemID.
		/// </summary>
		public bool NotifyPickupQuestionBox(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32BoxItemID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3047;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32BoxItemID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3047);
		}
		/// <summary>
		/// Multi-host 3047.
		/// </summary>
		public bool NotifyPickupQuestionBox(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32BoxItemID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3047;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32BoxItemID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3047);
		}
		/// <summary>
		/// ID 3048, ID only.
		/// </summary>
		public bool StartRound(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3048;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3048);
		}
		/// <summary>
		/// Multi-host 3048, ID only.
		/// </summary>
		public bool StartRound(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3048;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3048);
		}
		/// <summary>
		/// ID 3049 with one string, strName.
		/// </summary>
		public bool ReqeuestSearchPlayer(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strName)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3049;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strName );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3049);
		}
		/// <summary>
		/// Multi-host 3049.
		/// </summary>
		public bool ReqeuestSearchPlayer(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strName)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3049;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strName );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3049);
		}
		/// <summary>
		/// ID 3050 carries a list of ints written by CMyMarshaler in a single call.
		/// </summary>
		public bool UserPingReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> listUser)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3050;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listUser );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3050);
		}
		/// <summary>
		/// Multi-host 3050 with the same int-list payload.
		/// </summary>
		public bool UserPingReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> listUser)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3050;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listUser );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3050);
		}
		/// <summary>
		/// ID 3051, ID only.
		/// </summary>
		public bool RollBackFrameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3051;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3051);
		}
		/// <summary>
		/// Multi-host 3051, ID only.
		/// </summary>
		public bool RollBackFrameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3051;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3051);
		}
		/// <summary>
		/// ID 3052 writes nPID and then nPinID; it has the same two-int shape as 3038.
		/// </summary>
		public bool ChangeInGameEquipPinReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, int nPinID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3052;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nPinID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3052);
		}
		/// <summary>
		/// Multi-host 3052.
		/// </summary>
		public bool ChangeInGameEquipPinReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, int nPinID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3052;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nPinID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3052);
		}
		/// <summary>
		/// ID 3053 writes i32PinID (int), bDirectBuy (bool) and btPurchaseSpot (byte) in that
		/// order.
		/// </summary>
		public bool BuyInGameEquipPinReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32PinID, bool bDirectBuy, byte btPurchaseSpot)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3053;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32PinID );
			Nettention.Proud.Marshaler.Write( msg, bDirectBuy );
			Nettention.Proud.Marshaler.Write( msg, btPurchaseSpot );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3053);
		}
		/// <summary>
		/// Multi-host 3053 with the same int, bool, byte order.
		/// </summary>
		public bool BuyInGameEquipPinReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32PinID, bool bDirectBuy, byte btPurchaseSpot)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3053;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32PinID );
			Nettention.Proud.Marshaler.Write( msg, bDirectBuy );
			Nettention.Proud.Marshaler.Write( msg, btPurchaseSpot );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3053);
		}
		/// <summary>
		/// ID 3054 carries a single string, compared with 3019, which sends a list of strings.
		/// </summary>
		public bool NotifyFacebookInviteQuiescenceFriends(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string FacebookUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3054;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, FacebookUID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3054);
		}
		/// <summary>
		/// Multi-host 3054.
		/// </summary>
		public bool NotifyFacebookInviteQuiescenceFriends(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string FacebookUID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3054;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, FacebookUID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3054);
		}
		/// <summary>
		/// ID 3055 writes btOptionType (byte) and then strValue. The value travels as text whatever
		/// the option type is.
		/// </summary>
		public bool ChangeActorOption(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btOptionType, string strValue)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3055;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btOptionType );
			Nettention.Proud.Marshaler.Write( msg, strValue );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3055);
		}
		/// <summary>
		/// Multi-host 3055 with the byte-then-string layout.
		/// </summary>
		public bool ChangeActorOption(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btOptionType, string strValue)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3055;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btOptionType );
			Nettention.Proud.Marshaler.Write( msg, strValue );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3055);
		}
		/// <summary>
		/// ID 3056 writes nPID and then nLaneID, the same two-int shape as 3038 and 3052.
		/// </summary>
		public bool ChangeInGameEquipLaneReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, int nLaneID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3056;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nLaneID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3056);
		}
		/// <summary>
		/// Multi-host 3056.
		/// </summary>
		public bool ChangeInGameEquipLaneReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, int nLaneID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3056;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, nLaneID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3056);
		}
		/// <summary>
		/// ID 3057 writes i32LaneID, bDirectBuy and btPurchaseSpot. It has the same int, bool, byte
		/// layout as 3053, so only the ID distinguishes them.
		/// </summary>
		public bool BuyInGameEquipLaneReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32LaneID, bool bDirectBuy, byte btPurchaseSpot)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3057;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32LaneID );
			Nettention.Proud.Marshaler.Write( msg, bDirectBuy );
			Nettention.Proud.Marshaler.Write( msg, btPurchaseSpot );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3057);
		}
		/// <summary>
		/// Multi-host 3057.
		/// </summary>
		public bool BuyInGameEquipLaneReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32LaneID, bool bDirectBuy, byte btPurchaseSpot)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3057;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32LaneID );
			Nettention.Proud.Marshaler.Write( msg, bDirectBuy );
			Nettention.Proud.Marshaler.Write( msg, btPurchaseSpot );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3057);
		}
		/// <summary>
		/// ID 3058 writes i32StageID, i32EquipID and then btReselectCnt. The byte caps the count at
		/// 255.
		/// </summary>
		public bool ReselectRewardPieceReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32StageID, int i32EquipID, byte btReselectCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3058;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32StageID );
			Nettention.Proud.Marshaler.Write( msg, i32EquipID );
			Nettention.Proud.Marshaler.Write( msg, btReselectCnt );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3058);
		}
		/// <summary>
		/// Multi-host 3058 with the same int, int, byte order.
		/// </summary>
		public bool ReselectRewardPieceReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32StageID, int i32EquipID, byte btReselectCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3058;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32StageID );
			Nettention.Proud.Marshaler.Write( msg, i32EquipID );
			Nettention.Proud.Marshaler.Write( msg, btReselectCnt );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3058);
		}
		/// <summary>
		/// ID 3059 with one byte, btSectionID. Compare 3045, which sends its section as an int.
		/// </summary>
		public bool MiniGameHiLowStartReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btSectionID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3059;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btSectionID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3059);
		}
		/// <summary>
		/// Multi-host 3059.
		/// </summary>
		public bool MiniGameHiLowStartReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btSectionID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3059;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btSectionID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3059);
		}
		/// <summary>
		/// ID 3060 with one byte, btChoiceRule.
		/// </summary>
		public bool MiniGameHiLowPlayReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btChoiceRule)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3060;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btChoiceRule );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3060);
		}
		/// <summary>
		/// Multi-host 3060.
		/// </summary>
		public bool MiniGameHiLowPlayReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btChoiceRule)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3060;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btChoiceRule );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3060);
		}
		/// <summary>
		/// ID 3061, ID only.
		/// </summary>
		public bool MiniGameHiLowEndReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3061;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3061);
		}
		/// <summary>
		/// Multi-host 3061, ID only.
		/// </summary>
		public bool MiniGameHiLowEndReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3061;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3061);
		}
		/// <summary>
		/// ID 3062 writes i32ItemID and then i32EffectID, both ints.
		/// </summary>
		public bool UseItemSkillReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ItemID, int i32EffectID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3062;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ItemID );
			Nettention.Proud.Marshaler.Write( msg, i32EffectID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3062);
		}
		/// <summary>
		/// Multi-host 3062.
		/// </summary>
		public bool UseItemSkillReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32ItemID, int i32EffectID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3062;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ItemID );
			Nettention.Proud.Marshaler.Write( msg, i32EffectID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3062);
		}
		/// <summary>
		/// ID 3063 with one int, i32ChallengeID.
		/// </summary>
		public bool WeeklyChallengeRewardReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ChallengeID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3063;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3063);
		}
		/// <summary>
		/// Multi-host 3063.
		/// </summary>
		public bool WeeklyChallengeRewardReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32ChallengeID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3063;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3063);
		}
		/// <summary>
		/// ID 3064 writes strToUID and then i32ProductID. The same pair opens 3065 and 3112.
		/// </summary>
		public bool BuyCashStepCheckReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strToUID, int i32ProductID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3064;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strToUID );
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3064);
		}
		/// <summary>
		/// Multi-host 3064.
		/// </summary>
		public bool BuyCashStepCheckReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strToUID, int i32ProductID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3064;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strToUID );
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3064);
		}
		/// <summary>
		/// ID 3065 writes strToUID, i32ProductID, btStoreType, strPurchaseToken and
		/// strPurchaseInfo. The last two are both strings, so their order must match the reader
		/// exactly.
		/// </summary>
		public bool BuyCashStepApplyReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strToUID, int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3065;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strToUID );
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.Marshaler.Write( msg, btStoreType );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseToken );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseInfo );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3065);
		}
		/// <summary>
		/// Multi-host 3065 with the same five-field order.
		/// </summary>
		public bool BuyCashStepApplyReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strToUID, int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3065;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strToUID );
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.Marshaler.Write( msg, btStoreType );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseToken );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseInfo );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3065);
		}
		/// <summary>
		/// ID 3066, ID only.
		/// </summary>
		public bool GiftBoxInfoReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3066;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3066);
		}
		/// <summary>
		/// Multi-host 3066, ID only.
		/// </summary>
		public bool GiftBoxInfoReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3066;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3066);
		}
		/// <summary>
		/// ID 3067 carries i64GiftIDX as a long. It is the only 64-bit field written in this class.
		/// </summary>
		public bool GiftBoxRecvReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long i64GiftIDX)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3067;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i64GiftIDX );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3067);
		}
		/// <summary>
		/// Multi-host 3067 with the same long field.
		/// </summary>
		public bool GiftBoxRecvReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , long i64GiftIDX)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3067;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i64GiftIDX );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3067);
		}
		/// <summary>
		/// ID 3068 writes strTargetUID and then a RewardType through CMyMarshaler.
		/// </summary>
		public bool GiftBoxPesterReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strTargetUID, BKNetworkFrameworkCS.RewardType rewardType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3068;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strTargetUID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rewardType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3068);
		}
		/// <summary>
		/// Multi-host 3068.
		/// </summary>
		public bool GiftBoxPesterReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strTargetUID, BKNetworkFrameworkCS.RewardType rewardType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3068;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strTargetUID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rewardType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3068);
		}
		/// <summary>
		/// ID 3069 has the same string-then-RewardType layout as 3068 and is told apart only by its
		/// ID.
		/// </summary>
		public bool GiftBoxSendReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strRecvUID, BKNetworkFrameworkCS.RewardType rewardType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3069;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strRecvUID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rewardType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3069);
		}
		/// <summary>
		/// Multi-host 3069.
		/// </summary>
		public bool GiftBoxSendReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strRecvUID, BKNetworkFrameworkCS.RewardType rewardType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3069;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strRecvUID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rewardType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3069);
		}
		/// <summary>
		/// ID 3070, ID only.
		/// </summary>
		public bool CashShopEventInfoReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3070;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3070);
		}
		/// <summary>
		/// Multi-host 3070, ID only.
		/// </summary>
		public bool CashShopEventInfoReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3070;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3070);
		}
		/// <summary>
		/// ID 3071 with one byte, btPeriodicRewardType.
		/// </summary>
		public bool PeriodicRewardReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btPeriodicRewardType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3071;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btPeriodicRewardType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3071);
		}
		/// <summary>
		/// Multi-host 3071.
		/// </summary>
		public bool PeriodicRewardReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btPeriodicRewardType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3071;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btPeriodicRewardType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3071);
		}
		/// <summary>
		/// ID 3072, ID only.
		/// </summary>
		public bool RequestJackpotKingTopRankingReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3072;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3072);
		}
		/// <summary>
		/// Multi-host 3072, ID only.
		/// </summary>
		public bool RequestJackpotKingTopRankingReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3072;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3072);
		}
		/// <summary>
		/// ID 3073, ID only.
		/// </summary>
		public bool RequestJackpotKingSeasonInfoReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3073;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3073);
		}
		/// <summary>
		/// Multi-host 3073, ID only.
		/// </summary>
		public bool RequestJackpotKingSeasonInfoReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3073;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3073);
		}
		/// <summary>
		/// ID 3074 with one bool, bFreeForVideoAD. 3099 uses the same one-bool layout, while 3089
		/// sends a byte.
		/// </summary>
		public bool JoinJackpotKingGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bFreeForVideoAD)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3074;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, bFreeForVideoAD );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3074);
		}
		/// <summary>
		/// Multi-host 3074.
		/// </summary>
		public bool JoinJackpotKingGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , bool bFreeForVideoAD)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3074;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, bFreeForVideoAD );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3074);
		}
		/// <summary>
		/// ID 3075 with one byte, btFallPinCnt.
		/// </summary>
		public bool NotifyPlayJackpotKingGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btFallPinCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3075;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btFallPinCnt );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3075);
		}
		/// <summary>
		/// Multi-host 3075.
		/// </summary>
		public bool NotifyPlayJackpotKingGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btFallPinCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3075;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btFallPinCnt );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3075);
		}
		/// <summary>
		/// ID 3076, ID only.
		/// </summary>
		public bool LeaveJackpotKingGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3076;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3076);
		}
		/// <summary>
		/// Multi-host 3076, ID only.
		/// </summary>
		public bool LeaveJackpotKingGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3076;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3076);
		}
		/// <summary>
		/// ID 3077 writes i32StageID (int) and then btRoundID (byte).
		/// </summary>
		public bool JoinTournamentReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32StageID, byte btRoundID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3077;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32StageID );
			Nettention.Proud.Marshaler.Write( msg, btRoundID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3077);
		}
		/// <summary>
		/// Multi-host 3077 with the int-then-byte layout.
		/// </summary>
		public bool JoinTournamentReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32StageID, byte btRoundID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3077;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32StageID );
			Nettention.Proud.Marshaler.Write( msg, btRoundID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3077);
		}
		/// <summary>
		/// ID 3078, ID only.
		/// </summary>
		public bool NotifyThrowBallForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3078;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3078);
		}
		/// <summary>
		/// Multi-host 3078, ID only.
		/// </summary>
		public bool NotifyThrowBallForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3078;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3078);
		}
		/// <summary>
		/// ID 3079 writes i16TimeLine and then a CNewBowlingVector. Unlike 3043, no player int
		/// precedes them, so the layouts are not interchangeable.
		/// </summary>
		public bool NotifyThrowBallPathForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short i16TimeLine, BKNetworkFrameworkCS.CNewBowlingVector cThrowBallPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3079;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, cThrowBallPath );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3079);
		}
		/// <summary>
		/// Multi-host 3079 with the same short-then-vector order.
		/// </summary>
		public bool NotifyThrowBallPathForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short i16TimeLine, BKNetworkFrameworkCS.CNewBowlingVector cThrowBallPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3079;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, cThrowBallPath );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3079);
		}
		/// <summary>
		/// ID 3080 writes i16PathIndex and then a list of CBowlingVector. It is 3044 without the
		/// leading int.
		/// </summary>
		public bool NotifyFallPinPathForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short i16PathIndex, System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listFallPinPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3080;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i16PathIndex );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listFallPinPath );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3080);
		}
		/// <summary>
		/// Multi-host 3080.
		/// </summary>
		public bool NotifyFallPinPathForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short i16PathIndex, System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector> listFallPinPath)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3080;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i16PathIndex );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listFallPinPath );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3080);
		}
		/// <summary>
		/// ID 3081 writes btFallPinCnt, a bool list through CMyMarshaler, and bIsGutter. It follows
		/// the tail of 3011, without its player and turn fields.
		/// </summary>
		public bool NotifyTurnScoreForTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btFallPinCnt, System.Collections.Generic.List<bool> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3081;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btFallPinCnt );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3081);
		}
		/// <summary>
		/// Multi-host 3081 with the same byte, bool-list, bool order.
		/// </summary>
		public bool NotifyTurnScoreForTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btFallPinCnt, System.Collections.Generic.List<bool> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3081;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btFallPinCnt );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3081);
		}
		/// <summary>
		/// ID 3082 writes i32MatchID and then bLeaveTournament.
		/// </summary>
		public bool NotifyLeaveTournament(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32MatchID, bool bLeaveTournament)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3082;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32MatchID );
			Nettention.Proud.Marshaler.Write( msg, bLeaveTournament );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3082);
		}
		/// <summary>
		/// Multi-host 3082.
		/// </summary>
		public bool NotifyLeaveTournament(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32MatchID, bool bLeaveTournament)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3082;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32MatchID );
			Nettention.Proud.Marshaler.Write( msg, bLeaveTournament );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3082);
		}
		/// <summary>
		/// ID 3083 writes btGameMode (byte) and then i32AbusingCnt (int).
		/// </summary>
		public bool NotifyDetectAbusingUser(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btGameMode, int i32AbusingCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3083;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btGameMode );
			Nettention.Proud.Marshaler.Write( msg, i32AbusingCnt );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3083);
		}
		/// <summary>
		/// Multi-host 3083.
		/// </summary>
		public bool NotifyDetectAbusingUser(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btGameMode, int i32AbusingCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3083;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btGameMode );
			Nettention.Proud.Marshaler.Write( msg, i32AbusingCnt );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3083);
		}
		/// <summary>
		/// ID 3084 writes i32PID, i16TimeLine, a CNewBowlingVector, fAniTime and a
		/// CCollisionObstacle. It is the only call here that writes a float, and the two custom
		/// objects are separated by that float, so each custom write's length must be read back
		/// exactly.
		/// </summary>
		public bool NewSendBallPathForTrickShot(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32PID, short i16TimeLine, BKNetworkFrameworkCS.CNewBowlingVector vectorPosition, float fAniTime, BKNetworkFrameworkCS.CCollisionObstacle cCollisionObstacle)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3084;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32PID );
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, vectorPosition );
			Nettention.Proud.Marshaler.Write( msg, fAniTime );
			// The obstacle comes last and goes through its own CMyMarshaler overload; the reader
			// needs the matching read to finish the message.
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, cCollisionObstacle );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3084);
		}
		/// <summary>
		/// Multi-host 3084 with the same five-field order.
		/// </summary>
		public bool NewSendBallPathForTrickShot(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32PID, short i16TimeLine, BKNetworkFrameworkCS.CNewBowlingVector vectorPosition, float fAniTime, BKNetworkFrameworkCS.CCollisionObstacle cCollisionObstacle)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3084;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32PID );
			Nettention.Proud.Marshaler.Write( msg, i16TimeLine );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, vectorPosition );
			Nettention.Proud.Marshaler.Write( msg, fAniTime );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, cCollisionObstacle );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3084);
		}
		/// <summary>
		/// ID 3085, ID only.
		/// </summary>
		public bool RequestBowlingRushGameInfoReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3085;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3085);
		}
		/// <summary>
		/// Multi-host 3085, ID only.
		/// </summary>
		public bool RequestBowlingRushGameInfoReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3085;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3085);
		}
		/// <summary>
		/// ID 3086, ID only.
		/// </summary>
		public bool ContinueBowlingRushGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3086;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3086);
		}
		/// <summary>
		/// Multi-host 3086, ID only.
		/// </summary>
		public bool ContinueBowlingRushGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3086;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3086);
		}
		/// <summary>
		/// ID 3087 with one byte, btMiniGameCostType. It shares its layout with 3089.
		/// </summary>
		public bool JoinBowlingRushGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btMiniGameCostType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3087;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btMiniGameCostType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3087);
		}
		/// <summary>
		/// Multi-host 3087.
		/// </summary>
		public bool JoinBowlingRushGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btMiniGameCostType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3087;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btMiniGameCostType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3087);
		}
		/// <summary>
		/// ID 3088 writes five ints: total score, total chips, distance, fallen pin count and
		/// obtained chip count. Since all five have the same type, any reordering compiles;
		/// EndBowlingRushGameReq(h, ctx, 1, 2, 3, 4, 5) must reach the reader as 1, 2, 3, 4, 5.
		/// </summary>
		public bool EndBowlingRushGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32TotalScore, int i32TotalChip, int i32Distance, int i32FallPinCnt, int i32ObtainChipCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3088;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32TotalScore );
			Nettention.Proud.Marshaler.Write( msg, i32TotalChip );
			Nettention.Proud.Marshaler.Write( msg, i32Distance );
			Nettention.Proud.Marshaler.Write( msg, i32FallPinCnt );
			Nettention.Proud.Marshaler.Write( msg, i32ObtainChipCnt );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3088);
		}
		/// <summary>
		/// Multi-host 3088 with the same five ints in the same order.
		/// </summary>
		public bool EndBowlingRushGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32TotalScore, int i32TotalChip, int i32Distance, int i32FallPinCnt, int i32ObtainChipCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3088;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32TotalScore );
			Nettention.Proud.Marshaler.Write( msg, i32TotalChip );
			Nettention.Proud.Marshaler.Write( msg, i32Distance );
			Nettention.Proud.Marshaler.Write( msg, i32FallPinCnt );
			Nettention.Proud.Marshaler.Write( msg, i32ObtainChipCnt );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3088);
		}
		/// <summary>
		/// ID 3089 with one byte, btMiniGameCostType. It replaces the bool of 3074 with a byte but
		/// keeps a one-field layout.
		/// </summary>
		public bool JoinJackpotKingGameReqVer2(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  , byte btMiniGameCostType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3089;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btMiniGameCostType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3089);
		}
		/// <summary>
		/// Multi-host 3089.
		/// </summary>
		public bool JoinJackpotKingGameReqVer2(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext  , byte btMiniGameCostType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3089;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btMiniGameCostType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3089);
		}
		/// <summary>
		/// ID 3090 writes strTransactionID, a RewardType through CMyMarshaler, then i32ItemID and
		/// i32ItemCnt.
		/// </summary>
		public bool RewardFyberReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strTransactionID, BKNetworkFrameworkCS.RewardType rewardType, int i32ItemID, int i32ItemCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3090;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strTransactionID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rewardType );
			Nettention.Proud.Marshaler.Write( msg, i32ItemID );
			Nettention.Proud.Marshaler.Write( msg, i32ItemCnt );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3090);
		}
		/// <summary>
		/// Multi-host 3090 with the same string, enum, int, int order.
		/// </summary>
		public bool RewardFyberReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strTransactionID, BKNetworkFrameworkCS.RewardType rewardType, int i32ItemID, int i32ItemCnt)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3090;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strTransactionID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, rewardType );
			Nettention.Proud.Marshaler.Write( msg, i32ItemID );
			Nettention.Proud.Marshaler.Write( msg, i32ItemCnt );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3090);
		}
		/// <summary>
		/// ID 3091 carries a dictionary from EABTEST_TYPE to bool, written in one CMyMarshaler
		/// call. The entry order on the wire is whatever that overload's iteration yields.
		/// </summary>
		public bool NotifyABTestType(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.EABTEST_TYPE, bool> dicABTestConfig)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3091;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicABTestConfig );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3091);
		}
		/// <summary>
		/// Multi-host 3091.
		/// </summary>
		public bool NotifyABTestType(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.EABTEST_TYPE, bool> dicABTestConfig)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3091;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicABTestConfig );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3091);
		}
		/// <summary>
		/// ID 3092 carries one ECHANGE_SERVER_TYPE value, written through CMyMarshaler.
		/// </summary>
		public bool ChangeGameServerAck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3092;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, eChangeServerType );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3092);
		}
		/// <summary>
		/// Multi-host 3092.
		/// </summary>
		public bool ChangeGameServerAck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3092;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, eChangeServerType );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3092);
		}
		/// <summary>
		/// ID 3093 writes a list of ints and then one more int. The list comes first, so the reader
		/// must finish the list before it reaches the trailing ID.
		/// </summary>
		public bool ChallengeSagaSynchronizationReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> listOffLineClearChallengeSagaIDs, int i32OffLineClearLastChallengeSagaID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3093;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listOffLineClearChallengeSagaIDs );
			Nettention.Proud.Marshaler.Write( msg, i32OffLineClearLastChallengeSagaID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3093);
		}
		/// <summary>
		/// Multi-host 3093.
		/// </summary>
		public bool ChallengeSagaSynchronizationReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> listOffLineClearChallengeSagaIDs, int i32OffLineClearLastChallengeSagaID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3093;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listOffLineClearChallengeSagaIDs );
			Nettention.Proud.Marshaler.Write( msg, i32OffLineClearLastChallengeSagaID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3093);
		}
		/// <summary>
		/// ID 3094 with one int, i32ChallengeSagaID.
		/// </summary>
		public bool JoinChallengeSagaGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ChallengeSagaID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3094;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeSagaID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3094);
		}
		/// <summary>
		/// Multi-host 3094.
		/// </summary>
		public bool JoinChallengeSagaGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32ChallengeSagaID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3094;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeSagaID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3094);
		}
		/// <summary>
		/// ID 3095 writes i32ChallengeSagaID and then a dictionary keyed by
		/// ECHALLENGESAGA_ROUND_TPYE with byte values.
		/// </summary>
		public bool EndChallengeSagaGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ChallengeSagaID, System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE, byte> dicRoundInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3095;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeSagaID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicRoundInfo );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3095);
		}
		/// <summary>
		/// Multi-host 3095.
		/// </summary>
		public bool EndChallengeSagaGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32ChallengeSagaID, System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE, byte> dicRoundInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3095;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeSagaID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicRoundInfo );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3095);
		}
		/// <summary>
		/// ID 3096 writes i32ChallengeSagaID, eRoundID through CMyMarshaler, and then the same
		/// round dictionary type as 3095. The extra enum sits between the int and the dictionary.
		/// </summary>
		public bool ContinueChallengeSagaGameReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ChallengeSagaID, BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE eRoundID, System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE, byte> dicRoundInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3096;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeSagaID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, eRoundID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicRoundInfo );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3096);
		}
		/// <summary>
		/// Multi-host 3096 with the same int, enum, dictionary order.
		/// </summary>
		public bool ContinueChallengeSagaGameReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32ChallengeSagaID, BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE eRoundID, System.Collections.Generic.Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE, byte> dicRoundInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3096;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ChallengeSagaID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, eRoundID );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicRoundInfo );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3096);
		}
		/// <summary>
		/// ID 3097 writes i32BeginStageID and then i32EndStageID. No ordering between them is
		/// checked here.
		/// </summary>
		public bool SearchChallengeSagaMapInfoReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32BeginStageID, int i32EndStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3097;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32BeginStageID );
			Nettention.Proud.Marshaler.Write( msg, i32EndStageID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3097);
		}
		/// <summary>
		/// Multi-host 3097.
		/// </summary>
		public bool SearchChallengeSagaMapInfoReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32BeginStageID, int i32EndStageID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3097;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32BeginStageID );
			Nettention.Proud.Marshaler.Write( msg, i32EndStageID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3097);
		}
		/// <summary>
		/// ID 3098 writes i32ProductID, btStoreType, strPurchaseToken and strPurchaseInfo. This is
		/// 3065 without the leading strToUID, so the two readers cannot be shared.
		/// </summary>
		public bool RestoreReceiptReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3098;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.Marshaler.Write( msg, btStoreType );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseToken );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseInfo );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3098);
		}
		/// <summary>
		/// Multi-host 3098 with the same four-field order.
		/// </summary>
		public bool RestoreReceiptReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3098;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.Marshaler.Write( msg, btStoreType );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseToken );
			Nettention.Proud.Marshaler.Write( msg, strPurchaseInfo );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3098);
		}
		/// <summary>
		/// ID 3099 with one bool, bFreeForViewAD. It uses the same layout as 3074.
		/// </summary>
		public bool JoinJackpotKingGameReqVer3(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bFreeForViewAD)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3099;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, bFreeForViewAD );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3099);
		}
		/// <summary>
		/// Multi-host 3099.
		/// </summary>
		public bool JoinJackpotKingGameReqVer3(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , bool bFreeForViewAD)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3099;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, bFreeForViewAD );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3099);
		}
		/// <summary>
		/// ID 3100 with one int, i32GroupID.
		/// </summary>
		public bool BuyEquipGroupReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32GroupID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3100;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32GroupID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3100);
		}
		/// <summary>
		/// Multi-host 3100.
		/// </summary>
		public bool BuyEquipGroupReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32GroupID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3100;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32GroupID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3100);
		}
		/// <summary>
		/// ID 3101 with one int, i32PackageItemID. It has the same layout as 3100.
		/// </summary>
		public bool ChangeEquipGroupReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32PackageItemID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3101;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32PackageItemID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3101);
		}
		/// <summary>
		/// Multi-host 3101.
		/// </summary>
		public bool ChangeEquipGroupReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32PackageItemID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3101;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32PackageItemID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3101);
		}
		/// <summary>
		/// ID 3102 writes i32InteriorID and then bIsRelease.
		/// </summary>
		public bool ChangeEquipInteriorReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32InteriorID, bool bIsRelease)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3102;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32InteriorID );
			Nettention.Proud.Marshaler.Write( msg, bIsRelease );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3102);
		}
		/// <summary>
		/// Multi-host 3102.
		/// </summary>
		public bool ChangeEquipInteriorReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int i32InteriorID, bool bIsRelease)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3102;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, i32InteriorID );
			Nettention.Proud.Marshaler.Write( msg, bIsRelease );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3102);
		}
		/// <summary>
		/// ID 3103 writes btGameMode, a string list through CMyMarshaler, and bIsRooting. The list
		/// sits between two single values, so the reader must consume it fully before the final
		/// bool.
		/// </summary>
		public bool NotifyDetectAbusingApplication(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btGameMode, System.Collections.Generic.List<string> listApplicationName, bool bIsRooting)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3103;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btGameMode );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listApplicationName );
			Nettention.Proud.Marshaler.Write( msg, bIsRooting );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3103);
		}
		/// <summary>
		/// Multi-host 3103 with the same byte, string-list, bool order.
		/// </summary>
		public bool NotifyDetectAbusingApplication(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btGameMode, System.Collections.Generic.List<string> listApplicationName, bool bIsRooting)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3103;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btGameMode );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listApplicationName );
			Nettention.Proud.Marshaler.Write( msg, bIsRooting );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3103);
		}
		/// <summary>
		/// ID 3104 carries one list of strings, listTransactionID.
		/// </summary>
		public bool PayNonExpendableItemReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listTransactionID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3104;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listTransactionID );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3104);
		}
		/// <summary>
		/// Multi-host 3104.
		/// </summary>
		public bool PayNonExpendableItemReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listTransactionID)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3104;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listTransactionID );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3104);
		}
		/// <summary>
		/// ID 3105 with one byte, btProvider.
		/// </summary>
		public bool NotifyOfferwallClick(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btProvider)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3105;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btProvider );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3105);
		}
		/// <summary>
		/// Multi-host 3105.
		/// </summary>
		public bool NotifyOfferwallClick(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte btProvider)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3105;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, btProvider );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3105);
		}
		/// <summary>
		/// ID 3106 carries a dictionary from int to ELIBRA_GROUP_TYPE, written in one CMyMarshaler
		/// call.
		/// </summary>
		public bool NotifyLibraGroup(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.Dictionary<int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE> dicLibraGroup)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3106;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicLibraGroup );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3106);
		}
		/// <summary>
		/// Multi-host 3106.
		/// </summary>
		public bool NotifyLibraGroup(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.Dictionary<int, BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE> dicLibraGroup)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3106;
			msg.Write(rmiID);
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, dicLibraGroup );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3106);
		}
		/// <summary>
		/// ID 3107 writes strUserName, nToken and bIsReTurn. It is the 3001 layout with one bool
		/// added at the end, so a reader of 3001 cannot take this message.
		/// </summary>
		public bool RequestLoginVer2(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strUserName, int nToken, bool bIsReTurn)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3107;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strUserName );
			Nettention.Proud.Marshaler.Write( msg, nToken );
			Nettention.Proud.Marshaler.Write( msg, bIsReTurn );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3107);
		}
		/// <summary>
		/// Multi-host 3107 with the same string, int, bool order.
		/// </summary>
		public bool RequestLoginVer2(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strUserName, int nToken, bool bIsReTurn)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3107;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strUserName );
			Nettention.Proud.Marshaler.Write( msg, nToken );
			Nettention.Proud.Marshaler.Write( msg, bIsReTurn );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3107);
		}
		/// <summary>
		/// ID 3108 with one string, strFrameInfo, the same shape as 3015.
		/// </summary>
		public bool SendFrameInfo_PinExpansion(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFrameInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3108;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFrameInfo );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3108);
		}
		/// <summary>
		/// Multi-host 3108.
		/// </summary>
		public bool SendFrameInfo_PinExpansion(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strFrameInfo)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3108;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strFrameInfo );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3108);
		}
		/// <summary>
		/// ID 3109 follows the 3011 order (nPID, three bytes, pin list, bIsGutter), but the pin
		/// list holds bytes instead of bools, so it goes through a different CMyMarshaler overload.
		/// </summary>
		public bool SendScore_PinExpansion(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, byte btTurnType, byte btScore, byte btPinFallCount, System.Collections.Generic.List<byte> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3109;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, btTurnType );
			Nettention.Proud.Marshaler.Write( msg, btScore );
			Nettention.Proud.Marshaler.Write( msg, btPinFallCount );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3109);
		}
		/// <summary>
		/// Multi-host 3109 with the same six-field order.
		/// </summary>
		public bool SendScore_PinExpansion(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, byte btTurnType, byte btScore, byte btPinFallCount, System.Collections.Generic.List<byte> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3109;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, btTurnType );
			Nettention.Proud.Marshaler.Write( msg, btScore );
			Nettention.Proud.Marshaler.Write( msg, btPinFallCount );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3109);
		}
		/// <summary>
		/// ID 3110 writes nPID, btPinFallCount, a byte list and bIsGutter. It is 3109 without
		/// btTurnType and btScore.
		/// </summary>
		public bool SendScore_QuickFire(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID, byte btPinFallCount, System.Collections.Generic.List<byte> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3110;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, btPinFallCount );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3110);
		}
		/// <summary>
		/// Multi-host 3110.
		/// </summary>
		public bool SendScore_QuickFire(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int nPID, byte btPinFallCount, System.Collections.Generic.List<byte> listPinState, bool bIsGutter)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3110;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, nPID );
			Nettention.Proud.Marshaler.Write( msg, btPinFallCount );
			BKNetworkFrameworkCS.CMyMarshaler.Write( msg, listPinState );
			Nettention.Proud.Marshaler.Write( msg, bIsGutter );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3110);
		}
		/// <summary>
		/// ID 3111, ID only.
		/// </summary>
		public bool NotifyFirstPurchase(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3111;
			msg.Write(rmiID);
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3111);
		}
		/// <summary>
		/// Multi-host 3111, ID only.
		/// </summary>
		public bool NotifyFirstPurchase(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3111;
			msg.Write(rmiID);
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3111);
		}
		/// <summary>
		/// ID 3112 writes strToUID, i32ProductID and bBonusUser. It is the 3064 layout with one
		/// bool appended, which is why it has its own ID.
		/// </summary>
		public bool BuyCashStepCheckReqVer2(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strToUID, int i32ProductID, bool bBonusUser)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3112;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strToUID );
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.Marshaler.Write( msg, bBonusUser );
			Nettention.Proud.HostID[] remotes=new Nettention.Proud.HostID[1]{remote};
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3112);
		}
		/// <summary>
		/// Multi-host 3112 with the same string, int, bool order.
		/// </summary>
		public bool BuyCashStepCheckReqVer2(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string strToUID, int i32ProductID, bool bBonusUser)
		{
			Nettention.Proud.Message msg=new Nettention.Proud.Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)3112;
			msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write( msg, strToUID );
			Nettention.Proud.Marshaler.Write( msg, i32ProductID );
			Nettention.Proud.Marshaler.Write( msg, bBonusUser );
			return RmiSend(remotes, rmiContext, msg, string.Empty, (Nettention.Proud.RmiID)3112);
		}
		/// <summary>
		/// Overrides the base class query for this proxy's ID list and answers with
		/// Common.RmiIDList, which is declared outside this class.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
}
