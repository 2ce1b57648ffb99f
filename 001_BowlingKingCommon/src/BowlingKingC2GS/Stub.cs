/*
 * Sets up the call table of a subclass of the Nettention.Proud RmiStub base. It holds a const
 * string per RMI call, a public handler field per call, and two private static invocation hooks.
 * The handler fields belong to each instance, and each starts as an anonymous method that returns
 * false, so a new Stub does nothing useful until real handlers are assigned. Constants and handler
 * fields share the suffix after RmiName_ and run in the same order, forming 112 pairs, with
 * RmiName_First as the one constant left over. The two hooks are static, so every Stub instance
 * shares them, and they start as null.
 */
using Nettention.Proud;
using System.Security.Cryptography;

namespace BowlingKingC2GS
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Each constant pairs with the handler field of the same suffix, at the same position in
		/// the field list below. For example, RmiName_RequestLogin goes with RequestLogin, and
		/// RmiName_ChangeGameServerAck goes with ChangeGameServerAck. Because these are const, the
		/// compiler copies each value into any assembly that reads it. Changing a value therefore
		/// only reaches those users once they are rebuilt.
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
		/// <summary>
		/// The spelling Reqeuest here matches the handler field and delegate type
		/// ReqeuestRouletteStart exactly. Renaming only one side would break the suffix pairing
		/// that the two lists follow.
		/// </summary>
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
		/// <summary>
		/// RmiName_RequestLoginVer2 is a separate entry beside RmiName_RequestLogin, not a
		/// replacement for it. Both constants keep their own handler fields further down.
		/// </summary>
		public const string RmiName_RequestLoginVer2 = "";
		public const string RmiName_SendFrameInfo_PinExpansion = "";
		public const string RmiName_SendScore_PinExpansion = "";
		public const string RmiName_SendScore_QuickFire = "";
		public const string RmiName_NotifyFirstPurchase = "";
		public const string RmiName_BuyCashStepCheckReqVer2 = "";
		/// <summary>
		/// This is the only constant without a handler field of the same suffix. The 112 constants
		/// above it each match exactly one field below, in order, and this one sits after the last
		/// of them.
		/// </summary>
		public const string RmiName_First = "";

		/// <summary>
		/// Unlike the handler fields, this is static. One value is shared by every Stub in the
		/// process, so setting it while handling one connection changes it for all of them. As a
		/// static reference field it starts as null. Its delegate type is taken from RmiStub.
		/// </summary>
		private static RmiStub.AfterRmiInvocationDelegate afterRmiInvocationHandler;
		/// <summary>
		/// This follows the same sharing rule as the after hook. The before and after hooks are
		/// independent fields, so assigning one leaves the other at null.
		/// </summary>
		private static RmiStub.BeforeRmiInvocationDelegate beforeRmiInvocationHandler;
		/// <summary>
		/// One public handler per call, held by each Stub instance, so every connection's stub can
		/// have its own. The decoder of the same name calls it. Until the server assigns it, it
		/// returns false and the decoder only raises the not-implemented warning.
		/// </summary>
		public RequestLoginDelegate RequestLogin = delegate { return false; };
		/// <summary>
		/// Each default is an anonymous method written without a parameter list. C# converts such a
		/// method to any delegate type whose parameters have no out modifier. That lets one body
		/// fit all these differing delegate signatures. It also means each delegate type here must
		/// have a return type that false converts to.
		/// </summary>
		public LogoutNotifyDelegate LogoutNotify = delegate { return false; };
		public JoinLaneReqDelegate JoinLaneReq = delegate { return false; };
		public NotifyCancelJoinLaneDelegate NotifyCancelJoinLane = delegate { return false; };
		public NotifyLeaveLaneDelegate NotifyLeaveLane = delegate { return false; };
		public ReBattleReqDelegate ReBattleReq = delegate { return false; };
		public ReadyToStartAckDelegate ReadyToStartAck = delegate { return false; };
		public UseItemReqDelegate UseItemReq = delegate { return false; };
		/// <summary>
		/// These fields are public and not readonly, so any code holding the stub can replace a
		/// handler at any time. Assigning with = swaps out the default. Using += keeps the
		/// false-returning default in the invocation list, and a multicast delegate returns the
		/// value of the last handler it runs.
		/// </summary>
		public SendBallPathDelegate SendBallPath = delegate { return false; };
		public SendPinPathDelegate SendPinPath = delegate { return false; };
		public SendScoreDelegate SendScore = delegate { return false; };
		public SendChatDelegate SendChat = delegate { return false; };
		public StageUserCntReqDelegate StageUserCntReq = delegate { return false; };
		public RequestAutoTestClientLoginDelegate RequestAutoTestClientLogin = delegate { return false; };
		public SendFrameInfo_TestDelegate SendFrameInfo_Test = delegate { return false; };
		/// <summary>
		/// The defaults ignore all their arguments. A call whose handler is never assigned
		/// therefore reads none of its parameters and has no effect beyond returning false.
		/// </summary>
		public RefreshActorDataReqDelegate RefreshActorDataReq = delegate { return false; };
		public PlaySlotMachineReqDelegate PlaySlotMachineReq = delegate { return false; };
		public CollectChipReqDelegate CollectChipReq = delegate { return false; };
		public NotifyFacebookInviteFriendsDelegate NotifyFacebookInviteFriends = delegate { return false; };
		public NotifyStoreRateDelegate NotifyStoreRate = delegate { return false; };
		public NotifyFacebookLoginDelegate NotifyFacebookLogin = delegate { return false; };
		public NotifyFacebookLikeItDelegate NotifyFacebookLikeIt = delegate { return false; };
		public NotifyFacebookFeedMsgDelegate NotifyFacebookFeedMsg = delegate { return false; };
		public NotifyAchievementDelegate NotifyAchievement = delegate { return false; };
		public RequestFriendsInfoDelegate RequestFriendsInfo = delegate { return false; };
		public InviteInGameFriendReqDelegate InviteInGameFriendReq = delegate { return false; };
		public AcceptInviteInGameFriendReqDelegate AcceptInviteInGameFriendReq = delegate { return false; };
		public RefuseInviteInGameFriendReqDelegate RefuseInviteInGameFriendReq = delegate { return false; };
		public BlockFriendReqDelegate BlockFriendReq = delegate { return false; };
		public UnBlockFriendReqDelegate UnBlockFriendReq = delegate { return false; };
		public JoinFriendBattleReqDelegate JoinFriendBattleReq = delegate { return false; };
		public NotifyCancelFriendBattleDelegate NotifyCancelFriendBattle = delegate { return false; };
		public AcceptFriendBattleReqDelegate AcceptFriendBattleReq = delegate { return false; };
		public RefuseFriendBattleReqDelegate RefuseFriendBattleReq = delegate { return false; };
		public NotifyTwitterLoginDelegate NotifyTwitterLogin = delegate { return false; };
		public NotifyChangeStageDelegate NotifyChangeStage = delegate { return false; };
		public RequestOnlineFriendStageInfoDelegate RequestOnlineFriendStageInfo = delegate { return false; };
		public ChangeInGameEquipBallReqDelegate ChangeInGameEquipBallReq = delegate { return false; };
		public NotifyADRewardDelegate NotifyADReward = delegate { return false; };
		public RequestRankingListDelegate RequestRankingList = delegate { return false; };
		public NotifyTwitterFeedMsgDelegate NotifyTwitterFeedMsg = delegate { return false; };
		public RequestRankingRewardDelegate RequestRankingReward = delegate { return false; };
		/// <summary>
		/// NewSendBallPath and SendBallPath are distinct fields with distinct delegate types, and
		/// so are NewSendPinPath and SendPinPath. A handler set on one of a pair does not cover the
		/// other, which keeps returning false.
		/// </summary>
		public NewSendBallPathDelegate NewSendBallPath = delegate { return false; };
		public NewSendPinPathDelegate NewSendPinPath = delegate { return false; };
		public ReqeuestRouletteStartDelegate ReqeuestRouletteStart = delegate { return false; };
		public BuyInGameEquipBallReqDelegate BuyInGameEquipBallReq = delegate { return false; };
		public NotifyPickupQuestionBoxDelegate NotifyPickupQuestionBox = delegate { return false; };
		public StartRoundDelegate StartRound = delegate { return false; };
		public ReqeuestSearchPlayerDelegate ReqeuestSearchPlayer = delegate { return false; };
		/// <summary>
		/// Assigning null to any of these fields removes the default entirely. The field then holds
		/// null rather than a method returning false.
		/// </summary>
		public UserPingReqDelegate UserPingReq = delegate { return false; };
		public RollBackFrameReqDelegate RollBackFrameReq = delegate { return false; };
		public ChangeInGameEquipPinReqDelegate ChangeInGameEquipPinReq = delegate { return false; };
		public BuyInGameEquipPinReqDelegate BuyInGameEquipPinReq = delegate { return false; };
		public NotifyFacebookInviteQuiescenceFriendsDelegate NotifyFacebookInviteQuiescenceFriends = delegate { return false; };
		public ChangeActorOptionDelegate ChangeActorOption = delegate { return false; };
		public ChangeInGameEquipLaneReqDelegate ChangeInGameEquipLaneReq = delegate { return false; };
		public BuyInGameEquipLaneReqDelegate BuyInGameEquipLaneReq = delegate { return false; };
		public ReselectRewardPieceReqDelegate ReselectRewardPieceReq = delegate { return false; };
		public MiniGameHiLowStartReqDelegate MiniGameHiLowStartReq = delegate { return false; };
		public MiniGameHiLowPlayReqDelegate MiniGameHiLowPlayReq = delegate { return false; };
		public MiniGameHiLowEndReqDelegate MiniGameHiLowEndReq = delegate { return false; };
		public UseItemSkillReqDelegate UseItemSkillReq = delegate { return false; };
		public WeeklyChallengeRewardReqDelegate WeeklyChallengeRewardReq = delegate { return false; };
		public BuyCashStepCheckReqDelegate BuyCashStepCheckReq = delegate { return false; };
		public BuyCashStepApplyReqDelegate BuyCashStepApplyReq = delegate { return false; };
		public GiftBoxInfoReqDelegate GiftBoxInfoReq = delegate { return false; };
		public GiftBoxRecvReqDelegate GiftBoxRecvReq = delegate { return false; };
		public GiftBoxPesterReqDelegate GiftBoxPesterReq = delegate { return false; };
		public GiftBoxSendReqDelegate GiftBoxSendReq = delegate { return false; };
		public CashShopEventInfoReqDelegate CashShopEventInfoReq = delegate { return false; };
		public PeriodicRewardReqDelegate PeriodicRewardReq = delegate { return false; };
		public RequestJackpotKingTopRankingReqDelegate RequestJackpotKingTopRankingReq = delegate { return false; };
		public RequestJackpotKingSeasonInfoReqDelegate RequestJackpotKingSeasonInfoReq = delegate { return false; };
		public JoinJackpotKingGameReqDelegate JoinJackpotKingGameReq = delegate { return false; };
		public NotifyPlayJackpotKingGameDelegate NotifyPlayJackpotKingGame = delegate { return false; };
		public LeaveJackpotKingGameReqDelegate LeaveJackpotKingGameReq = delegate { return false; };
		/// <summary>
		/// JoinTournamentReq and the tournament notification fields that follow are set one by one.
		/// Giving a handler to the join call leaves the throw, path, score and leave fields at
		/// their false defaults until each is assigned.
		/// </summary>
		public JoinTournamentReqDelegate JoinTournamentReq = delegate { return false; };
		public NotifyThrowBallForTournamentDelegate NotifyThrowBallForTournament = delegate { return false; };
		public NotifyThrowBallPathForTournamentDelegate NotifyThrowBallPathForTournament = delegate { return false; };
		public NotifyFallPinPathForTournamentDelegate NotifyFallPinPathForTournament = delegate { return false; };
		public NotifyTurnScoreForTournamentDelegate NotifyTurnScoreForTournament = delegate { return false; };
		public NotifyLeaveTournamentDelegate NotifyLeaveTournament = delegate { return false; };
		public NotifyDetectAbusingUserDelegate NotifyDetectAbusingUser = delegate { return false; };
		public NewSendBallPathForTrickShotDelegate NewSendBallPathForTrickShot = delegate { return false; };
		public RequestBowlingRushGameInfoReqDelegate RequestBowlingRushGameInfoReq = delegate { return false; };
		public ContinueBowlingRushGameReqDelegate ContinueBowlingRushGameReq = delegate { return false; };
		public JoinBowlingRushGameReqDelegate JoinBowlingRushGameReq = delegate { return false; };
		public EndBowlingRushGameReqDelegate EndBowlingRushGameReq = delegate { return false; };
		/// <summary>
		/// JoinJackpotKingGameReq, JoinJackpotKingGameReqVer2 and JoinJackpotKingGameReqVer3 each
		/// start with their own default. Assigning a handler to one of the three leaves the other
		/// two returning false.
		/// </summary>
		public JoinJackpotKingGameReqVer2Delegate JoinJackpotKingGameReqVer2 = delegate { return false; };
		public RewardFyberReqDelegate RewardFyberReq = delegate { return false; };
		public NotifyABTestTypeDelegate NotifyABTestType = delegate { return false; };
		public ChangeGameServerAckDelegate ChangeGameServerAck = delegate { return false; };
		public ChallengeSagaSynchronizationReqDelegate ChallengeSagaSynchronizationReq = delegate { return false; };
		public JoinChallengeSagaGameReqDelegate JoinChallengeSagaGameReq = delegate { return false; };
		public EndChallengeSagaGameReqDelegate EndChallengeSagaGameReq = delegate { return false; };
		public ContinueChallengeSagaGameReqDelegate ContinueChallengeSagaGameReq = delegate { return false; };
		public SearchChallengeSagaMapInfoReqDelegate SearchChallengeSagaMapInfoReq = delegate { return false; };
		public RestoreReceiptReqDelegate RestoreReceiptReq = delegate { return false; };
		public JoinJackpotKingGameReqVer3Delegate JoinJackpotKingGameReqVer3 = delegate { return false; };
		public BuyEquipGroupReqDelegate BuyEquipGroupReq = delegate { return false; };
		public ChangeEquipGroupReqDelegate ChangeEquipGroupReq = delegate { return false; };
		public ChangeEquipInteriorReqDelegate ChangeEquipInteriorReq = delegate { return false; };
		public NotifyDetectAbusingApplicationDelegate NotifyDetectAbusingApplication = delegate { return false; };
		public PayNonExpendableItemReqDelegate PayNonExpendableItemReq = delegate { return false; };
		public NotifyOfferwallClickDelegate NotifyOfferwallClick = delegate { return false; };
		public NotifyLibraGroupDelegate NotifyLibraGroup = delegate { return false; };
		/// <summary>
		/// This login field is independent of RequestLogin near the top. Each has its own delegate
		/// type and its own default, so setting one does not set the other.
		/// </summary>
		public RequestLoginVer2Delegate RequestLoginVer2 = delegate { return false; };
		/// <summary>
		/// SendFrameInfo_PinExpansion is separate from SendFrameInfo_Test. Likewise,
		/// SendScore_PinExpansion and SendScore_QuickFire are separate from SendScore. Each keeps
		/// the false default until assigned on its own.
		/// </summary>
		public SendFrameInfo_PinExpansionDelegate SendFrameInfo_PinExpansion = delegate { return false; };
		public SendScore_PinExpansionDelegate SendScore_PinExpansion = delegate { return false; };
		public SendScore_QuickFireDelegate SendScore_QuickFire = delegate { return false; };
		public NotifyFirstPurchaseDelegate NotifyFirstPurchase = delegate { return false; };
		/// <summary>
		/// This is the last handler field. It pairs with the constant just before RmiName_First. It
		/// is independent of BuyCashStepCheckReq, so each of the two keeps its own default until
		/// assigned.
		/// </summary>
		public BuyCashStepCheckReqVer2Delegate BuyCashStepCheckReqVer2 = delegate { return false; };
	}
}
