using UnityEngine;
using Nettention.Proud;
using System.Security.Cryptography;

namespace BowlingKingC2GS
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Each constant names one client-to-game-server call and pairs with the handler slot of
		/// matching name further down. A const value is copied into every assembly that reads it
		/// when that assembly is built. Changing a value here therefore needs those callers rebuilt
		/// too, or they keep the old text.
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
		/// <summary>
		/// The New* path calls are separate from SendBallPath and SendPinPath. Each has its own
		/// name and handler slot, so a handler set for one never receives the other.
		/// </summary>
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
		/// <summary>
		/// The trick-shot ball path is a call of its own, apart from NewSendBallPath. Code that
		/// handles ball paths has to cover both slots.
		/// </summary>
		public const string RmiName_NewSendBallPathForTrickShot = "";
		public const string RmiName_RequestBowlingRushGameInfoReq = "";
		public const string RmiName_ContinueBowlingRushGameReq = "";
		public const string RmiName_JoinBowlingRushGameReq = "";
		public const string RmiName_EndBowlingRushGameReq = "";
		/// <summary>
		/// The Ver2 and Ver3 join calls sit beside the original JoinJackpotKingGameReq as three
		/// distinct calls. Each gets its own handler, and changing one leaves the others as they
		/// were.
		/// </summary>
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
		/// <summary>
		/// RequestLoginVer2 does not replace RequestLogin. Both stay declared with separate slots,
		/// so a client using either name reaches only the handler set for that name.
		/// </summary>
		public const string RmiName_RequestLoginVer2 = "";
		/// <summary>
		/// Pin-expansion and quick-fire frame and score reports are separate calls from SendScore
		/// and SendFrameInfo_Test. Each mode's report lands in its own handler slot.
		/// </summary>
		public const string RmiName_SendFrameInfo_PinExpansion = "";
		public const string RmiName_SendScore_PinExpansion = "";
		public const string RmiName_SendScore_QuickFire = "";
		public const string RmiName_NotifyFirstPurchase = "";
		/// <summary>
		/// The Ver2 check is a distinct call from BuyCashStepCheckReq. Both check slots exist at
		/// once, and BuyCashStepApplyReq has only the one slot.
		/// </summary>
		public const string RmiName_BuyCashStepCheckReqVer2 = "";
		public const string RmiName_First = "";

		/// <summary>
		/// Both hooks are static, so every Stub instance in the process shares one before-hook and
		/// one after-hook. Assigning with = drops any delegate already attached; += chains a
		/// further one. Their delegate types come from RmiStub, so ProudNet fixes their signatures.
		/// </summary>
		private static RmiStub.AfterRmiInvocationDelegate afterRmiInvocationHandler;
		private static RmiStub.BeforeRmiInvocationDelegate beforeRmiInvocationHandler;
		/// <summary>
		/// One static slot per call, shared by all Stub instances rather than held per connection.
		/// Setting a handler on behalf of one instance changes it for every other. Each slot stays
		/// null until something assigns it. Being private, it can be reached only from inside Stub,
		/// across all of its partial declarations.
		/// </summary>
		private static RequestLoginDelegate requestLoginHandler;
		private static LogoutNotifyDelegate logoutNotifyHandler;
		private static JoinLaneReqDelegate joinLaneReqHandler;
		private static NotifyCancelJoinLaneDelegate notifyCancelJoinLaneHandler;
		private static NotifyLeaveLaneDelegate notifyLeaveLaneHandler;
		private static ReBattleReqDelegate reBattleReqHandler;
		private static ReadyToStartAckDelegate readyToStartAckHandler;
		private static UseItemReqDelegate useItemReqHandler;
		private static SendBallPathDelegate sendBallPathHandler;
		private static SendPinPathDelegate sendPinPathHandler;
		private static SendScoreDelegate sendScoreHandler;
		private static SendChatDelegate sendChatHandler;
		private static StageUserCntReqDelegate stageUserCntReqHandler;
		private static RequestAutoTestClientLoginDelegate requestAutoTestClientLoginHandler;
		private static SendFrameInfo_TestDelegate sendFrameInfo_TestHandler;
		private static RefreshActorDataReqDelegate refreshActorDataReqHandler;
		private static PlaySlotMachineReqDelegate playSlotMachineReqHandler;
		private static CollectChipReqDelegate collectChipReqHandler;
		private static NotifyFacebookInviteFriendsDelegate notifyFacebookInviteFriendsHandler;
		private static NotifyStoreRateDelegate notifyStoreRateHandler;
		private static NotifyFacebookLoginDelegate notifyFacebookLoginHandler;
		private static NotifyFacebookLikeItDelegate notifyFacebookLikeItHandler;
		private static NotifyFacebookFeedMsgDelegate notifyFacebookFeedMsgHandler;
		private static NotifyAchievementDelegate notifyAchievementHandler;
		private static RequestFriendsInfoDelegate requestFriendsInfoHandler;
		private static InviteInGameFriendReqDelegate inviteInGameFriendReqHandler;
		private static AcceptInviteInGameFriendReqDelegate acceptInviteInGameFriendReqHandler;
		private static RefuseInviteInGameFriendReqDelegate refuseInviteInGameFriendReqHandler;
		private static BlockFriendReqDelegate blockFriendReqHandler;
		private static UnBlockFriendReqDelegate unBlockFriendReqHandler;
		private static JoinFriendBattleReqDelegate joinFriendBattleReqHandler;
		private static NotifyCancelFriendBattleDelegate notifyCancelFriendBattleHandler;
		private static AcceptFriendBattleReqDelegate acceptFriendBattleReqHandler;
		private static RefuseFriendBattleReqDelegate refuseFriendBattleReqHandler;
		private static NotifyTwitterLoginDelegate notifyTwitterLoginHandler;
		private static NotifyChangeStageDelegate notifyChangeStageHandler;
		private static RequestOnlineFriendStageInfoDelegate requestOnlineFriendStageInfoHandler;
		private static ChangeInGameEquipBallReqDelegate changeInGameEquipBallReqHandler;
		private static NotifyADRewardDelegate notifyADRewardHandler;
		private static RequestRankingListDelegate requestRankingListHandler;
		private static NotifyTwitterFeedMsgDelegate notifyTwitterFeedMsgHandler;
		private static RequestRankingRewardDelegate requestRankingRewardHandler;
		private static NewSendBallPathDelegate newSendBallPathHandler;
		private static NewSendPinPathDelegate newSendPinPathHandler;
		private static ReqeuestRouletteStartDelegate reqeuestRouletteStartHandler;
		private static BuyInGameEquipBallReqDelegate buyInGameEquipBallReqHandler;
		private static NotifyPickupQuestionBoxDelegate notifyPickupQuestionBoxHandler;
		/// <summary>
		/// StartRound has no Req or Notify marker, unlike most calls here. Its delegate type still
		/// fixes the argument list, so the name alone says nothing about the parameters.
		/// </summary>
		private static StartRoundDelegate startRoundHandler;
		private static ReqeuestSearchPlayerDelegate reqeuestSearchPlayerHandler;
		private static UserPingReqDelegate userPingReqHandler;
		private static RollBackFrameReqDelegate rollBackFrameReqHandler;
		private static ChangeInGameEquipPinReqDelegate changeInGameEquipPinReqHandler;
		private static BuyInGameEquipPinReqDelegate buyInGameEquipPinReqHandler;
		private static NotifyFacebookInviteQuiescenceFriendsDelegate notifyFacebookInviteQuiescenceFriendsHandler;
		private static ChangeActorOptionDelegate changeActorOptionHandler;
		private static ChangeInGameEquipLaneReqDelegate changeInGameEquipLaneReqHandler;
		private static BuyInGameEquipLaneReqDelegate buyInGameEquipLaneReqHandler;
		private static ReselectRewardPieceReqDelegate reselectRewardPieceReqHandler;
		private static MiniGameHiLowStartReqDelegate miniGameHiLowStartReqHandler;
		private static MiniGameHiLowPlayReqDelegate miniGameHiLowPlayReqHandler;
		private static MiniGameHiLowEndReqDelegate miniGameHiLowEndReqHandler;
		private static UseItemSkillReqDelegate useItemSkillReqHandler;
		private static WeeklyChallengeRewardReqDelegate weeklyChallengeRewardReqHandler;
		private static BuyCashStepCheckReqDelegate buyCashStepCheckReqHandler;
		private static BuyCashStepApplyReqDelegate buyCashStepApplyReqHandler;
		private static GiftBoxInfoReqDelegate giftBoxInfoReqHandler;
		private static GiftBoxRecvReqDelegate giftBoxRecvReqHandler;
		private static GiftBoxPesterReqDelegate giftBoxPesterReqHandler;
		private static GiftBoxSendReqDelegate giftBoxSendReqHandler;
		private static CashShopEventInfoReqDelegate cashShopEventInfoReqHandler;
		private static PeriodicRewardReqDelegate periodicRewardReqHandler;
		private static RequestJackpotKingTopRankingReqDelegate requestJackpotKingTopRankingReqHandler;
		private static RequestJackpotKingSeasonInfoReqDelegate requestJackpotKingSeasonInfoReqHandler;
		/// <summary>
		/// The original join, its Ver2 and Ver3 forms, the play notice and the leave call each have
		/// their own slot. A jackpot game session can involve several of these handlers, one for
		/// each step.
		/// </summary>
		private static JoinJackpotKingGameReqDelegate joinJackpotKingGameReqHandler;
		private static NotifyPlayJackpotKingGameDelegate notifyPlayJackpotKingGameHandler;
		private static LeaveJackpotKingGameReqDelegate leaveJackpotKingGameReqHandler;
		private static JoinTournamentReqDelegate joinTournamentReqHandler;
		private static NotifyThrowBallForTournamentDelegate notifyThrowBallForTournamentHandler;
		private static NotifyThrowBallPathForTournamentDelegate notifyThrowBallPathForTournamentHandler;
		private static NotifyFallPinPathForTournamentDelegate notifyFallPinPathForTournamentHandler;
		private static NotifyTurnScoreForTournamentDelegate notifyTurnScoreForTournamentHandler;
		private static NotifyLeaveTournamentDelegate notifyLeaveTournamentHandler;
		private static NotifyDetectAbusingUserDelegate notifyDetectAbusingUserHandler;
		private static NewSendBallPathForTrickShotDelegate newSendBallPathForTrickShotHandler;
		private static RequestBowlingRushGameInfoReqDelegate requestBowlingRushGameInfoReqHandler;
		private static ContinueBowlingRushGameReqDelegate continueBowlingRushGameReqHandler;
		private static JoinBowlingRushGameReqDelegate joinBowlingRushGameReqHandler;
		private static EndBowlingRushGameReqDelegate endBowlingRushGameReqHandler;
		private static JoinJackpotKingGameReqVer2Delegate joinJackpotKingGameReqVer2Handler;
		private static RewardFyberReqDelegate rewardFyberReqHandler;
		private static NotifyABTestTypeDelegate notifyABTestTypeHandler;
		/// <summary>
		/// This slot takes an acknowledgement sent by the client, not a request. Its delegate type,
		/// like every other here, sets the arguments the handler receives.
		/// </summary>
		private static ChangeGameServerAckDelegate changeGameServerAckHandler;
		private static ChallengeSagaSynchronizationReqDelegate challengeSagaSynchronizationReqHandler;
		private static JoinChallengeSagaGameReqDelegate joinChallengeSagaGameReqHandler;
		private static EndChallengeSagaGameReqDelegate endChallengeSagaGameReqHandler;
		private static ContinueChallengeSagaGameReqDelegate continueChallengeSagaGameReqHandler;
		private static SearchChallengeSagaMapInfoReqDelegate searchChallengeSagaMapInfoReqHandler;
		/// <summary>
		/// Purchase-related calls each have their own slot: RestoreReceiptReq, the cash-step check
		/// and apply pair, PayNonExpendableItemReq and NotifyFirstPurchase. Any purchase flow
		/// therefore spreads across several handlers.
		/// </summary>
		private static RestoreReceiptReqDelegate restoreReceiptReqHandler;
		private static JoinJackpotKingGameReqVer3Delegate joinJackpotKingGameReqVer3Handler;
		private static BuyEquipGroupReqDelegate buyEquipGroupReqHandler;
		private static ChangeEquipGroupReqDelegate changeEquipGroupReqHandler;
		private static ChangeEquipInteriorReqDelegate changeEquipInteriorReqHandler;
		private static NotifyDetectAbusingApplicationDelegate notifyDetectAbusingApplicationHandler;
		private static PayNonExpendableItemReqDelegate payNonExpendableItemReqHandler;
		private static NotifyOfferwallClickDelegate notifyOfferwallClickHandler;
		private static NotifyLibraGroupDelegate notifyLibraGroupHandler;
		private static RequestLoginVer2Delegate requestLoginVer2Handler;
		private static SendFrameInfo_PinExpansionDelegate sendFrameInfo_PinExpansionHandler;
		private static SendScore_PinExpansionDelegate sendScore_PinExpansionHandler;
		private static SendScore_QuickFireDelegate sendScore_QuickFireHandler;
		private static NotifyFirstPurchaseDelegate notifyFirstPurchaseHandler;
		private static BuyCashStepCheckReqVer2Delegate buyCashStepCheckReqVer2Handler;
	}
}
