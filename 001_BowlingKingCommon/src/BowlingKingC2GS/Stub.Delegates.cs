/*
 * Declares the handler delegate types for the calls the client sends to the game server, nested in
 * the partial Stub class that derives from the networking library's RmiStub. Every delegate takes
 * the same first two arguments: the sender's HostID and the RmiContext of the call. After those
 * come that message's own arguments, and each returns a bool. Only types are declared here, so
 * there are no fields, no shared state and no required order of calls.
 */
using System.Collections.Generic;
using Nettention.Proud;
namespace BowlingKingC2GS
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Apart from the two common leading arguments, this carries only an ECHANGE_SERVER_TYPE
		/// value. Because remote is always the first argument, a handler can tell which connected
		/// host sent a call even when the message itself has no player ID.
		/// </summary>
		public delegate bool ChangeGameServerAckDelegate( HostID remote , RmiContext rmiContext , BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType );
		/// <summary>
		/// The three ChangeInGameEquip delegates share one shape: an int player ID, then an int
		/// item ID. A handler written for one of them therefore matches the others except for the
		/// meaning of the second int.
		/// </summary>
		public delegate bool ChangeInGameEquipBallReqDelegate( HostID remote , RmiContext rmiContext , int nPID , int nBallID );
		public delegate bool ChangeInGameEquipLaneReqDelegate( HostID remote , RmiContext rmiContext , int nPID , int nLaneID );
		public delegate bool ChangeInGameEquipPinReqDelegate( HostID remote , RmiContext rmiContext , int nPID , int nPinID );
		public delegate bool InviteInGameFriendReqDelegate( HostID remote , RmiContext rmiContext , int nFriendPID );
		/// <summary>
		/// The friend is identified twice here, by strFriendUID and by nFriendPID. bIsFriendBattle
		/// travels in the same call, so one delegate type serves both settings of that flag.
		/// </summary>
		public delegate bool JoinFriendBattleReqDelegate( HostID remote , RmiContext rmiContext , string strFriendUID , int nFriendPID , int nStageID , bool bIsFriendBattle );
		/// <summary>
		/// btGameType is a byte, so any game-type value a caller passes must fit in 0 to 255.
		/// nStageID, the two flags and i32ChallengeID all arrive together in one call.
		/// </summary>
		public delegate bool JoinLaneReqDelegate( HostID remote , RmiContext rmiContext , byte btGameType , int nStageID , bool bIsNewJoin , bool bIsPrePay, int i32ChallengeID );
		/// <summary>
		/// Only remote and rmiContext are available to a handler of this message, since it carries
		/// no payload.
		/// </summary>
		public delegate bool LogoutNotifyDelegate( HostID remote , RmiContext rmiContext  );
		/// <summary>
		/// The New- path delegates pair a CNewBowlingVector with i16TimeLine. SendBallPath and
		/// SendPinPath further down pair CBowlingVector with i16Index instead. Both counters are
		/// short, so they hold only -32768 to 32767.
		/// </summary>
		public delegate bool NewSendBallPathDelegate( HostID remote , RmiContext rmiContext , int nPID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector vectorPosition );
		/// <summary>
		/// A whole list of CBowlingVector points arrives in one call, tagged with a single
		/// i16TimeLine value. This is unlike the ball path above, which sends one vector per call.
		/// </summary>
		public delegate bool NewSendPinPathDelegate( HostID remote , RmiContext rmiContext , int nPID , short i16TimeLine , List<BKNetworkFrameworkCS.CBowlingVector> listPinPath );
		/// <summary>
		/// The dictionary is keyed by EABTEST_TYPE, so at most one bool can be present for each
		/// type in a single notification.
		/// </summary>
		public delegate bool NotifyABTestTypeDelegate( HostID remote , RmiContext rmiContext , Dictionary<BKNetworkFrameworkCS.EABTEST_TYPE,bool> dicABTestConfig );
		public delegate bool NotifyCancelFriendBattleDelegate( HostID remote , RmiContext rmiContext , string strFriendUID , int nStageID );
		public delegate bool NotifyCancelJoinLaneDelegate( HostID remote , RmiContext rmiContext , int nPID );
		public delegate bool NotifyChangeStageDelegate( HostID remote , RmiContext rmiContext , byte btState );
		public delegate bool NotifyFacebookFeedMsgDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool NotifyFacebookInviteFriendsDelegate( HostID remote , RmiContext rmiContext , List<string> listFacebookUID );
		public delegate bool NotifyFacebookInviteQuiescenceFriendsDelegate( HostID remote , RmiContext rmiContext , string FacebookUID );
		public delegate bool NotifyFacebookLikeItDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool NotifyFacebookLoginDelegate( HostID remote , RmiContext rmiContext , string strFacebookUID , string strNickName );
		public delegate bool NotifyLeaveLaneDelegate( HostID remote , RmiContext rmiContext , int nPID );
		public delegate bool NotifyOfferwallClickDelegate( HostID remote , RmiContext rmiContext , byte btProvider );
		public delegate bool NotifyTwitterFeedMsgDelegate( HostID remote , RmiContext rmiContext , byte btFeedType );
		public delegate bool NotifyTwitterLoginDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool PeriodicRewardReqDelegate( HostID remote , RmiContext rmiContext , byte btPeriodicRewardType );
		public delegate bool ReBattleReqDelegate( HostID remote , RmiContext rmiContext , int nPID );
		public delegate bool ReadyToStartAckDelegate( HostID remote , RmiContext rmiContext , int nPID , bool bResult );
		public delegate bool RefuseFriendBattleReqDelegate( HostID remote , RmiContext rmiContext , string strFriendUID , int nServerID , int nStageID );
		public delegate bool RefuseInviteInGameFriendReqDelegate( HostID remote , RmiContext rmiContext , string strFriendUID , int nFriendPID );
		/// <summary>
		/// The delegate names here are used exactly as spelled; a handler bound to them must use
		/// the same names.
		/// </summary>
		public delegate bool ReqeuestRouletteStartDelegate( HostID remote , RmiContext rmiContext , int i32SectionID , int i32AutoCount );
		public delegate bool ReqeuestSearchPlayerDelegate( HostID remote , RmiContext rmiContext , string strName );
		public delegate bool RequestAutoTestClientLoginDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool RequestOnlineFriendStageInfoDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool RequestFriendsInfoDelegate( HostID remote , RmiContext rmiContext , List<string> listFacebookFriends );
		/// <summary>
		/// RequestLoginVer2 below has the same arguments plus bIsReTurn. Both delegate types can
		/// exist side by side because they are distinct types.
		/// </summary>
		public delegate bool RequestLoginDelegate( HostID remote , RmiContext rmiContext , string strUserName , int nToken );
		public delegate bool RequestLoginVer2Delegate( HostID remote , RmiContext rmiContext , string strUserName , int nToken , bool bIsReTurn );
		/// <summary>
		/// startIndex and endIndex are plain ints. Nothing in this signature requires startIndex to
		/// be at most endIndex, or either to be non-negative.
		/// </summary>
		public delegate bool RequestRankingListDelegate( HostID remote , RmiContext rmiContext , BKNetworkFrameworkCS.RankingType rankingType , int startIndex , int endIndex );
		public delegate bool RequestRankingRewardDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool RollBackFrameReqDelegate( HostID remote , RmiContext rmiContext  );
		/// <summary>
		/// One vector per call, indexed by the short i16Index. For example, a path of 300 points
		/// would take 300 calls with indices that fit easily in a short.
		/// </summary>
		public delegate bool SendBallPathDelegate( HostID remote , RmiContext rmiContext , int nPID , short i16Index , BKNetworkFrameworkCS.CBowlingVector vectorPosition );
		public delegate bool SendChatDelegate( HostID remote , RmiContext rmiContext , int nPID , string strMessage );
		public delegate bool SendFrameInfo_PinExpansionDelegate( HostID remote , RmiContext rmiContext , string strFrameInfo );
		public delegate bool SendFrameInfo_TestDelegate( HostID remote , RmiContext rmiContext , string strFrameInfo );
		public delegate bool SendPinPathDelegate( HostID remote , RmiContext rmiContext , int nPID , short i16Index , List<BKNetworkFrameworkCS.CBowlingVector> listPinPath );
		/// <summary>
		/// Pin state comes as List&lt;bool&gt; here, while SendScore_PinExpansion below takes
		/// List&lt;byte&gt;. That lets each pin carry a value beyond true or false. The three byte
		/// fields limit turn type, score and fall count to 0 to 255 each.
		/// </summary>
		public delegate bool SendScoreDelegate( HostID remote , RmiContext rmiContext , int nPID , byte btTurnType , byte btScore , byte btPinFallCount , List<bool> listPinState , bool bIsGutter );
		public delegate bool SendScore_PinExpansionDelegate( HostID remote , RmiContext rmiContext , int nPID , byte btTurnType , byte btScore , byte btPinFallCount , List<byte> listPinState , bool bIsGutter );
		/// <summary>
		/// The QuickFire variant has no btTurnType or btScore, only the fall count, pin states as
		/// bytes and the gutter flag.
		/// </summary>
		public delegate bool SendScore_QuickFireDelegate( HostID remote , RmiContext rmiContext , int nPID , byte btPinFallCount , List<byte> listPinState , bool bIsGutter );
		public delegate bool StartRoundDelegate( HostID remote , RmiContext rmiContext  );
		/// <summary>
		/// The list carries int user identifiers, and a handler receives them all at once. An empty
		/// list is a valid value for the type.
		/// </summary>
		public delegate bool UserPingReqDelegate( HostID remote , RmiContext rmiContext , List<int> listUser );
		public delegate bool UnBlockFriendReqDelegate( HostID remote , RmiContext rmiContext , string strFriendUID );
		public delegate bool BlockFriendReqDelegate( HostID remote , RmiContext rmiContext , string strFriendUID );
		public delegate bool UseItemReqDelegate( HostID remote , RmiContext rmiContext , int nPID , int nItemID , bool bIsPurchase );
		/// <summary>
		/// Each byte in listActorDataType names one kind of actor data, so one call can cover
		/// several kinds.
		/// </summary>
		public delegate bool RefreshActorDataReqDelegate( HostID remote , RmiContext rmiContext , List<byte> listActorDataType );
        public delegate bool CashShopEventInfoReqDelegate(HostID remote, RmiContext rmiContext);
		public delegate bool ChangeEquipGroupReqDelegate( HostID remote , RmiContext rmiContext , int i32PackageItemID );
		public delegate bool BuyEquipGroupReqDelegate( HostID remote , RmiContext rmiContext , int i32GroupID );
		public delegate bool GiftBoxInfoReqDelegate( HostID remote , RmiContext rmiContext  );
		/// <summary>
		/// The gift index is a long, unlike most other identifiers here, which are int.
		/// </summary>
		public delegate bool GiftBoxRecvReqDelegate( HostID remote , RmiContext rmiContext , long i64GiftIDX );
		public delegate bool PayNonExpendableItemReqDelegate( HostID remote , RmiContext rmiContext , List<string> listTransactionID );
		public delegate bool GiftBoxSendReqDelegate( HostID remote , RmiContext rmiContext , string strRecvUID , BKNetworkFrameworkCS.RewardType rewardType );
		public delegate bool RewardFyberReqDelegate( HostID remote , RmiContext rmiContext , string strTransactionID , BKNetworkFrameworkCS.RewardType rewardType , int i32ItemID , int i32ItemCnt );
		/// <summary>
		/// The purchase token and info travel as strings next to a byte store type and an int
		/// product ID. RestoreReceiptReq below uses the same last four arguments but has no
		/// strToUID.
		/// </summary>
		public delegate bool BuyCashStepApplyReqDelegate( HostID remote , RmiContext rmiContext , string strToUID , int i32ProductID , byte btStoreType , string strPurchaseToken , string strPurchaseInfo );
		public delegate bool ChangeActorOptionDelegate( HostID remote , RmiContext rmiContext , byte btOptionType , string strValue );
		public delegate bool GiftBoxPesterReqDelegate( HostID remote , RmiContext rmiContext , string strTargetUID , BKNetworkFrameworkCS.RewardType rewardType );
		public delegate bool RequestJackpotKingSeasonInfoReqDelegate( HostID remote , RmiContext rmiContext  );
		/// <summary>
		/// JoinJackpotKingGameReq has three forms. This one and Ver3 take a bool, while Ver2 takes
		/// a byte btMiniGameCostType. Each is a separate delegate type.
		/// </summary>
		public delegate bool JoinJackpotKingGameReqDelegate( HostID remote , RmiContext rmiContext , bool bFreeForVideoAD );
		public delegate bool LeaveJackpotKingGameReqDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool RequestJackpotKingTopRankingReqDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool NotifyPlayJackpotKingGameDelegate( HostID remote , RmiContext rmiContext , byte btFallPinCnt );
		/// <summary>
		/// The pin and lane purchase delegates include bDirectBuy, but the ball purchase delegate
		/// below does not. All three end with a byte btPurchaseSpot.
		/// </summary>
		public delegate bool BuyInGameEquipPinReqDelegate( HostID remote , RmiContext rmiContext , int i32PinID , bool bDirectBuy , byte btPurchaseSpot );
		public delegate bool BuyInGameEquipBallReqDelegate( HostID remote , RmiContext rmiContext , int i32BallID , byte btPurchaseSpot );
		public delegate bool BuyInGameEquipLaneReqDelegate( HostID remote , RmiContext rmiContext , int i32LaneID , bool bDirectBuy , byte btPurchaseSpot );
		public delegate bool ChangeEquipInteriorReqDelegate( HostID remote , RmiContext rmiContext , int i32InteriorID , bool bIsRelease );
		public delegate bool PlaySlotMachineReqDelegate( HostID remote , RmiContext rmiContext , byte btTicketType );
		/// <summary>
		/// All five results of a finished game arrive as ints in one call: total score, total
		/// chips, distance, fallen pins and obtained chips.
		/// </summary>
		public delegate bool EndBowlingRushGameReqDelegate( HostID remote , RmiContext rmiContext , int i32TotalScore , int i32TotalChip , int i32Distance , int i32FallPinCnt , int i32ObtainChipCnt );
		public delegate bool RequestBowlingRushGameInfoReqDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool ContinueBowlingRushGameReqDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool JoinBowlingRushGameReqDelegate( HostID remote , RmiContext rmiContext , byte btMiniGameCostType );
		public delegate bool BuyCashStepCheckReqDelegate( HostID remote , RmiContext rmiContext , string strToUID , int i32ProductID );
		/// <summary>
		/// Same as BuyCashStepCheckReq above with an added bBonusUser flag.
		/// </summary>
		public delegate bool BuyCashStepCheckReqVer2Delegate( HostID remote , RmiContext rmiContext , string strToUID , int i32ProductID , bool bBonusUser );
		public delegate bool StageUserCntReqDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool MiniGameHiLowPlayReqDelegate( HostID remote , RmiContext rmiContext , byte btChoiceRule );
		public delegate bool MiniGameHiLowStartReqDelegate( HostID remote , RmiContext rmiContext , byte btSectionID );
		public delegate bool MiniGameHiLowEndReqDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool NotifyAchievementDelegate( HostID remote , RmiContext rmiContext , byte btAchievementType );
		/// <summary>
		/// btRoundID is a byte, so round values are limited to 0 to 255.
		/// </summary>
		public delegate bool JoinTournamentReqDelegate( HostID remote , RmiContext rmiContext , int i32StageID , byte btRoundID );
		public delegate bool NotifyThrowBallForTournamentDelegate( HostID remote , RmiContext rmiContext  );
		public delegate bool CollectChipReqDelegate( HostID remote , RmiContext rmiContext , byte btCollectType );
		public delegate bool UseItemSkillReqDelegate( HostID remote , RmiContext rmiContext , int i32ItemID , int i32EffectID );
		public delegate bool NotifyLeaveTournamentDelegate( HostID remote , RmiContext rmiContext , int i32MatchID , bool bLeaveTournament );
		/// <summary>
		/// The tournament path and score delegates mirror the lane ones but carry no player ID. The
		/// sender is known only from remote.
		/// </summary>
		public delegate bool NotifyThrowBallPathForTournamentDelegate( HostID remote , RmiContext rmiContext , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector cThrowBallPath );
		public delegate bool NotifyFallPinPathForTournamentDelegate( HostID remote , RmiContext rmiContext , short i16PathIndex , List<BKNetworkFrameworkCS.CBowlingVector> listFallPinPath );
		/// <summary>
		/// Pin state is List&lt;bool&gt; here, as in SendScore, rather than the byte list of the
		/// expansion variants.
		/// </summary>
		public delegate bool NotifyTurnScoreForTournamentDelegate( HostID remote , RmiContext rmiContext , byte btFallPinCnt , List<bool> listPinState , bool bIsGutter );
		public delegate bool ReselectRewardPieceReqDelegate( HostID remote , RmiContext rmiContext , int i32StageID , int i32EquipID , byte btReselectCnt );
		public delegate bool JoinJackpotKingGameReqVer2Delegate( HostID remote , RmiContext rmiContext , byte btMiniGameCostType );
		public delegate bool JoinJackpotKingGameReqVer3Delegate( HostID remote , RmiContext rmiContext , bool bFreeForViewAD );
		/// <summary>
		/// Keys are int and values are ELIBRA_GROUP_TYPE, so each int key maps to exactly one group
		/// type in a call.
		/// </summary>
		public delegate bool NotifyLibraGroupDelegate( HostID remote , RmiContext rmiContext , Dictionary<int,BKNetworkFrameworkCS.ELIBRA_GROUP_TYPE> dicLibraGroup );
		public delegate bool NotifyPickupQuestionBoxDelegate( HostID remote , RmiContext rmiContext , int i32BoxItemID );
		public delegate bool SearchChallengeSagaMapInfoReqDelegate( HostID remote , RmiContext rmiContext , int i32BeginStageID , int i32EndStageID );
		public delegate bool JoinChallengeSagaGameReqDelegate( HostID remote , RmiContext rmiContext , int i32ChallengeSagaID );
		/// <summary>
		/// dicRoundInfo holds at most one byte per ECHALLENGESAGA_ROUND_TPYE round. The continue
		/// message below sends the same dictionary plus the round eRoundID to resume from.
		/// </summary>
		public delegate bool EndChallengeSagaGameReqDelegate( HostID remote , RmiContext rmiContext , int i32ChallengeSagaID , Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE,byte> dicRoundInfo );
		public delegate bool ContinueChallengeSagaGameReqDelegate( HostID remote , RmiContext rmiContext , int i32ChallengeSagaID , BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE eRoundID , Dictionary<BKNetworkFrameworkCS.ECHALLENGESAGA_ROUND_TPYE,byte> dicRoundInfo );
		/// <summary>
		/// A list of challenge-saga IDs comes together with a separate single ID,
		/// i32OffLineClearLastChallengeSagaID. The signature does not require that ID to appear in
		/// the list.
		/// </summary>
		public delegate bool ChallengeSagaSynchronizationReqDelegate( HostID remote , RmiContext rmiContext , List<int> listOffLineClearChallengeSagaIDs , int i32OffLineClearLastChallengeSagaID );
		public delegate bool RestoreReceiptReqDelegate( HostID remote , RmiContext rmiContext , int i32ProductID , byte btStoreType , string strPurchaseToken , string strPurchaseInfo );
		public delegate bool WeeklyChallengeRewardReqDelegate( HostID remote , RmiContext rmiContext , int i32ChallengeID );
		/// <summary>
		/// Compared with NewSendBallPath, this adds a float animation time and a
		/// CCollisionObstacle, alongside the same short timeline and CNewBowlingVector.
		/// </summary>
		public delegate bool NewSendBallPathForTrickShotDelegate( HostID remote , RmiContext rmiContext , int i32PID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector vectorPosition , float fAniTime , BKNetworkFrameworkCS.CCollisionObstacle cCollisionObstacle );
		public delegate bool NotifyDetectAbusingUserDelegate( HostID remote , RmiContext rmiContext , byte btGameMode , int i32AbusingCnt );
		/// <summary>
		/// A list of application names and bIsRooting come with the byte game mode. An empty name
		/// list is still a valid argument.
		/// </summary>
		public delegate bool NotifyDetectAbusingApplicationDelegate( HostID remote , RmiContext rmiContext , byte btGameMode , List<string> listApplicationName , bool bIsRooting );
		public delegate bool NotifyADRewardDelegate( HostID remote , RmiContext rmiContext , int i32Type );
		public delegate bool NotifyStoreRateDelegate( HostID remote , RmiContext rmiContext  );
		/// <summary>
		/// Like the other payload-free delegates, this notification gives its handler only the
		/// sender and the call context.
		/// </summary>
		public delegate bool NotifyFirstPurchaseDelegate( HostID remote , RmiContext rmiContext  );
		
	}
}
