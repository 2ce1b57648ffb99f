/*
 * Gives every client-to-server call of a ProudNet remote-method protocol its message number, both
 * as named compile-time constants and as one static array that gathers them. Each constant is an
 * integer cast to Nettention.Proud.RmiID. The array is filled from those same constants when the
 * class is first used, so each entry carries its constant's number. There are no methods or
 * instance state, and no call order applies: sending or dispatching code only reads these values.
 */
namespace BowlingKingC2GS
{
  /// <summary>
  /// Each value identifies one client-to-server call on the wire, 3001 through 3112, so it has to
  /// equal the number the server's stub dispatches on for that call.
  /// </summary>
  public class Common
  {
    /// <summary>
    /// Numbering starts here at 3001 and each later constant adds exactly one. A constant's number
    /// minus 3001 is therefore its index in RmiIDList: this one is at index 0, and
    /// RmiID_BuyCashStepCheckReqVer2 at 3112 is at index 111, giving 112 entries. Because these are
    /// const, C# copies the values into every assembly compiled against them. A changed number
    /// reaches those assemblies only when they are rebuilt, so a client and a server built on
    /// either side of such a change would use different numbers for the same call.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_RequestLogin = (Nettention.Proud.RmiID)3001;
    public const Nettention.Proud.RmiID RmiID_LogoutNotify = (Nettention.Proud.RmiID)3002;
    public const Nettention.Proud.RmiID RmiID_JoinLaneReq = (Nettention.Proud.RmiID)3003;
    public const Nettention.Proud.RmiID RmiID_NotifyCancelJoinLane = (Nettention.Proud.RmiID)3004;
    public const Nettention.Proud.RmiID RmiID_NotifyLeaveLane = (Nettention.Proud.RmiID)3005;
    /// <summary>
    /// At 3006 this is index 5 in RmiIDList. Every constant here is a distinct number, and that is
    /// what lets a receiver that switches on the number tell the calls apart.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_ReBattleReq = (Nettention.Proud.RmiID)3006;
    public const Nettention.Proud.RmiID RmiID_ReadyToStartAck = (Nettention.Proud.RmiID)3007;
    public const Nettention.Proud.RmiID RmiID_UseItemReq = (Nettention.Proud.RmiID)3008;
    /// <summary>
    /// RmiID_SendBallPath and RmiID_SendPinPath take 3009 and 3010. RmiID_NewSendBallPath and
    /// RmiID_NewSendPinPath further down take 3043 and 3044. Since all four numbers differ, a
    /// receiver dispatching on the number treats each as a separate call.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_SendBallPath = (Nettention.Proud.RmiID)3009;
    public const Nettention.Proud.RmiID RmiID_SendPinPath = (Nettention.Proud.RmiID)3010;
    /// <summary>
    /// RmiID_SendScore is 3011, at index 10. RmiID_SendScore_PinExpansion (3109) and
    /// RmiID_SendScore_QuickFire (3110) near the end are separate numbers, not offsets from this
    /// one.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_SendScore = (Nettention.Proud.RmiID)3011;
    public const Nettention.Proud.RmiID RmiID_SendChat = (Nettention.Proud.RmiID)3012;
    public const Nettention.Proud.RmiID RmiID_StageUserCntReq = (Nettention.Proud.RmiID)3013;
    /// <summary>
    /// 3014 sits between the lane calls and the frame-test call. Like every other entry, it is also
    /// listed in RmiIDList at index 13.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_RequestAutoTestClientLogin = (Nettention.Proud.RmiID)3014;
    /// <summary>
    /// RmiID_SendFrameInfo_Test is 3015. RmiID_SendFrameInfo_PinExpansion is 3108, so the two
    /// frame-info calls are 93 numbers apart and do not share an ID.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_SendFrameInfo_Test = (Nettention.Proud.RmiID)3015;
    public const Nettention.Proud.RmiID RmiID_RefreshActorDataReq = (Nettention.Proud.RmiID)3016;
    public const Nettention.Proud.RmiID RmiID_PlaySlotMachineReq = (Nettention.Proud.RmiID)3017;
    public const Nettention.Proud.RmiID RmiID_CollectChipReq = (Nettention.Proud.RmiID)3018;
    public const Nettention.Proud.RmiID RmiID_NotifyFacebookInviteFriends = (Nettention.Proud.RmiID)3019;
    public const Nettention.Proud.RmiID RmiID_NotifyStoreRate = (Nettention.Proud.RmiID)3020;
    /// <summary>
    /// RmiID_NotifyFacebookLogin takes 3021 and RmiID_NotifyTwitterLogin takes 3035. Each login
    /// notice has its own number, so the receiver can separate them without reading the payload.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_NotifyFacebookLogin = (Nettention.Proud.RmiID)3021;
    public const Nettention.Proud.RmiID RmiID_NotifyFacebookLikeIt = (Nettention.Proud.RmiID)3022;
    public const Nettention.Proud.RmiID RmiID_NotifyFacebookFeedMsg = (Nettention.Proud.RmiID)3023;
    public const Nettention.Proud.RmiID RmiID_NotifyAchievement = (Nettention.Proud.RmiID)3024;
    public const Nettention.Proud.RmiID RmiID_RequestFriendsInfo = (Nettention.Proud.RmiID)3025;
    public const Nettention.Proud.RmiID RmiID_InviteInGameFriendReq = (Nettention.Proud.RmiID)3026;
    public const Nettention.Proud.RmiID RmiID_AcceptInviteInGameFriendReq = (Nettention.Proud.RmiID)3027;
    public const Nettention.Proud.RmiID RmiID_RefuseInviteInGameFriendReq = (Nettention.Proud.RmiID)3028;
    public const Nettention.Proud.RmiID RmiID_BlockFriendReq = (Nettention.Proud.RmiID)3029;
    public const Nettention.Proud.RmiID RmiID_UnBlockFriendReq = (Nettention.Proud.RmiID)3030;
    /// <summary>
    /// The friend-battle calls run from 3031 to 3034, which is indexes 30 to 33. A join, a cancel,
    /// an accept and a refuse each get their own consecutive number.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_JoinFriendBattleReq = (Nettention.Proud.RmiID)3031;
    public const Nettention.Proud.RmiID RmiID_NotifyCancelFriendBattle = (Nettention.Proud.RmiID)3032;
    public const Nettention.Proud.RmiID RmiID_AcceptFriendBattleReq = (Nettention.Proud.RmiID)3033;
    public const Nettention.Proud.RmiID RmiID_RefuseFriendBattleReq = (Nettention.Proud.RmiID)3034;
    public const Nettention.Proud.RmiID RmiID_NotifyTwitterLogin = (Nettention.Proud.RmiID)3035;
    public const Nettention.Proud.RmiID RmiID_NotifyChangeStage = (Nettention.Proud.RmiID)3036;
    public const Nettention.Proud.RmiID RmiID_RequestOnlineFriendStageInfo = (Nettention.Proud.RmiID)3037;
    public const Nettention.Proud.RmiID RmiID_ChangeInGameEquipBallReq = (Nettention.Proud.RmiID)3038;
    public const Nettention.Proud.RmiID RmiID_NotifyADReward = (Nettention.Proud.RmiID)3039;
    public const Nettention.Proud.RmiID RmiID_RequestRankingList = (Nettention.Proud.RmiID)3040;
    public const Nettention.Proud.RmiID RmiID_NotifyTwitterFeedMsg = (Nettention.Proud.RmiID)3041;
    public const Nettention.Proud.RmiID RmiID_RequestRankingReward = (Nettention.Proud.RmiID)3042;
    public const Nettention.Proud.RmiID RmiID_NewSendBallPath = (Nettention.Proud.RmiID)3043;
    public const Nettention.Proud.RmiID RmiID_NewSendPinPath = (Nettention.Proud.RmiID)3044;
    /// <summary>
    /// At 3045 this is index 44. Names are used exactly as written here, so senders and receivers
    /// must refer to this spelling of the constant.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_ReqeuestRouletteStart = (Nettention.Proud.RmiID)3045;
    public const Nettention.Proud.RmiID RmiID_BuyInGameEquipBallReq = (Nettention.Proud.RmiID)3046;
    public const Nettention.Proud.RmiID RmiID_NotifyPickupQuestionBox = (Nettention.Proud.RmiID)3047;
    /// <summary>
    /// RmiID_StartRound is 3048, which puts it at index 47 in RmiIDList.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_StartRound = (Nettention.Proud.RmiID)3048;
    public const Nettention.Proud.RmiID RmiID_ReqeuestSearchPlayer = (Nettention.Proud.RmiID)3049;
    public const Nettention.Proud.RmiID RmiID_UserPingReq = (Nettention.Proud.RmiID)3050;
    public const Nettention.Proud.RmiID RmiID_RollBackFrameReq = (Nettention.Proud.RmiID)3051;
    public const Nettention.Proud.RmiID RmiID_ChangeInGameEquipPinReq = (Nettention.Proud.RmiID)3052;
    public const Nettention.Proud.RmiID RmiID_BuyInGameEquipPinReq = (Nettention.Proud.RmiID)3053;
    public const Nettention.Proud.RmiID RmiID_NotifyFacebookInviteQuiescenceFriends = (Nettention.Proud.RmiID)3054;
    public const Nettention.Proud.RmiID RmiID_ChangeActorOption = (Nettention.Proud.RmiID)3055;
    public const Nettention.Proud.RmiID RmiID_ChangeInGameEquipLaneReq = (Nettention.Proud.RmiID)3056;
    public const Nettention.Proud.RmiID RmiID_BuyInGameEquipLaneReq = (Nettention.Proud.RmiID)3057;
    public const Nettention.Proud.RmiID RmiID_ReselectRewardPieceReq = (Nettention.Proud.RmiID)3058;
    public const Nettention.Proud.RmiID RmiID_MiniGameHiLowStartReq = (Nettention.Proud.RmiID)3059;
    public const Nettention.Proud.RmiID RmiID_MiniGameHiLowPlayReq = (Nettention.Proud.RmiID)3060;
    public const Nettention.Proud.RmiID RmiID_MiniGameHiLowEndReq = (Nettention.Proud.RmiID)3061;
    public const Nettention.Proud.RmiID RmiID_UseItemSkillReq = (Nettention.Proud.RmiID)3062;
    public const Nettention.Proud.RmiID RmiID_WeeklyChallengeRewardReq = (Nettention.Proud.RmiID)3063;
    /// <summary>
    /// RmiID_BuyCashStepCheckReq is 3064 and RmiID_BuyCashStepApplyReq is 3065.
    /// RmiID_BuyCashStepCheckReqVer2 comes last at 3112, so the two check calls are told apart by
    /// number alone.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_BuyCashStepCheckReq = (Nettention.Proud.RmiID)3064;
    public const Nettention.Proud.RmiID RmiID_BuyCashStepApplyReq = (Nettention.Proud.RmiID)3065;
    public const Nettention.Proud.RmiID RmiID_GiftBoxInfoReq = (Nettention.Proud.RmiID)3066;
    public const Nettention.Proud.RmiID RmiID_GiftBoxRecvReq = (Nettention.Proud.RmiID)3067;
    public const Nettention.Proud.RmiID RmiID_GiftBoxPesterReq = (Nettention.Proud.RmiID)3068;
    public const Nettention.Proud.RmiID RmiID_GiftBoxSendReq = (Nettention.Proud.RmiID)3069;
    public const Nettention.Proud.RmiID RmiID_CashShopEventInfoReq = (Nettention.Proud.RmiID)3070;
    public const Nettention.Proud.RmiID RmiID_PeriodicRewardReq = (Nettention.Proud.RmiID)3071;
    public const Nettention.Proud.RmiID RmiID_RequestJackpotKingTopRankingReq = (Nettention.Proud.RmiID)3072;
    public const Nettention.Proud.RmiID RmiID_RequestJackpotKingSeasonInfoReq = (Nettention.Proud.RmiID)3073;
    /// <summary>
    /// RmiID_JoinJackpotKingGameReq (3074), RmiID_JoinJackpotKingGameReqVer2 (3089) and
    /// RmiID_JoinJackpotKingGameReqVer3 (3099) are three separate IDs. Each needs its own entry
    /// wherever calls are dispatched by number.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_JoinJackpotKingGameReq = (Nettention.Proud.RmiID)3074;
    public const Nettention.Proud.RmiID RmiID_NotifyPlayJackpotKingGame = (Nettention.Proud.RmiID)3075;
    public const Nettention.Proud.RmiID RmiID_LeaveJackpotKingGameReq = (Nettention.Proud.RmiID)3076;
    /// <summary>
    /// The tournament calls occupy 3077 through 3082, which is indexes 76 to 81.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_JoinTournamentReq = (Nettention.Proud.RmiID)3077;
    public const Nettention.Proud.RmiID RmiID_NotifyThrowBallForTournament = (Nettention.Proud.RmiID)3078;
    public const Nettention.Proud.RmiID RmiID_NotifyThrowBallPathForTournament = (Nettention.Proud.RmiID)3079;
    public const Nettention.Proud.RmiID RmiID_NotifyFallPinPathForTournament = (Nettention.Proud.RmiID)3080;
    public const Nettention.Proud.RmiID RmiID_NotifyTurnScoreForTournament = (Nettention.Proud.RmiID)3081;
    public const Nettention.Proud.RmiID RmiID_NotifyLeaveTournament = (Nettention.Proud.RmiID)3082;
    public const Nettention.Proud.RmiID RmiID_NotifyDetectAbusingUser = (Nettention.Proud.RmiID)3083;
    /// <summary>
    /// At 3084 this is a separate number from RmiID_NewSendBallPath at 3043, so it is dispatched as
    /// its own call.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_NewSendBallPathForTrickShot = (Nettention.Proud.RmiID)3084;
    public const Nettention.Proud.RmiID RmiID_RequestBowlingRushGameInfoReq = (Nettention.Proud.RmiID)3085;
    public const Nettention.Proud.RmiID RmiID_ContinueBowlingRushGameReq = (Nettention.Proud.RmiID)3086;
    public const Nettention.Proud.RmiID RmiID_JoinBowlingRushGameReq = (Nettention.Proud.RmiID)3087;
    public const Nettention.Proud.RmiID RmiID_EndBowlingRushGameReq = (Nettention.Proud.RmiID)3088;
    public const Nettention.Proud.RmiID RmiID_JoinJackpotKingGameReqVer2 = (Nettention.Proud.RmiID)3089;
    public const Nettention.Proud.RmiID RmiID_RewardFyberReq = (Nettention.Proud.RmiID)3090;
    public const Nettention.Proud.RmiID RmiID_NotifyABTestType = (Nettention.Proud.RmiID)3091;
    /// <summary>
    /// RmiID_ChangeGameServerAck is 3092, at index 91.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_ChangeGameServerAck = (Nettention.Proud.RmiID)3092;
    public const Nettention.Proud.RmiID RmiID_ChallengeSagaSynchronizationReq = (Nettention.Proud.RmiID)3093;
    public const Nettention.Proud.RmiID RmiID_JoinChallengeSagaGameReq = (Nettention.Proud.RmiID)3094;
    public const Nettention.Proud.RmiID RmiID_EndChallengeSagaGameReq = (Nettention.Proud.RmiID)3095;
    public const Nettention.Proud.RmiID RmiID_ContinueChallengeSagaGameReq = (Nettention.Proud.RmiID)3096;
    public const Nettention.Proud.RmiID RmiID_SearchChallengeSagaMapInfoReq = (Nettention.Proud.RmiID)3097;
    public const Nettention.Proud.RmiID RmiID_RestoreReceiptReq = (Nettention.Proud.RmiID)3098;
    public const Nettention.Proud.RmiID RmiID_JoinJackpotKingGameReqVer3 = (Nettention.Proud.RmiID)3099;
    public const Nettention.Proud.RmiID RmiID_BuyEquipGroupReq = (Nettention.Proud.RmiID)3100;
    public const Nettention.Proud.RmiID RmiID_ChangeEquipGroupReq = (Nettention.Proud.RmiID)3101;
    public const Nettention.Proud.RmiID RmiID_ChangeEquipInteriorReq = (Nettention.Proud.RmiID)3102;
    public const Nettention.Proud.RmiID RmiID_NotifyDetectAbusingApplication = (Nettention.Proud.RmiID)3103;
    public const Nettention.Proud.RmiID RmiID_PayNonExpendableItemReq = (Nettention.Proud.RmiID)3104;
    public const Nettention.Proud.RmiID RmiID_NotifyOfferwallClick = (Nettention.Proud.RmiID)3105;
    public const Nettention.Proud.RmiID RmiID_NotifyLibraGroup = (Nettention.Proud.RmiID)3106;
    /// <summary>
    /// RmiID_RequestLoginVer2 at 3107 (index 106) and RmiID_RequestLogin at 3001 (index 0) coexist
    /// as separate numbers. Both stay in RmiIDList.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_RequestLoginVer2 = (Nettention.Proud.RmiID)3107;
    public const Nettention.Proud.RmiID RmiID_SendFrameInfo_PinExpansion = (Nettention.Proud.RmiID)3108;
    public const Nettention.Proud.RmiID RmiID_SendScore_PinExpansion = (Nettention.Proud.RmiID)3109;
    public const Nettention.Proud.RmiID RmiID_SendScore_QuickFire = (Nettention.Proud.RmiID)3110;
    public const Nettention.Proud.RmiID RmiID_NotifyFirstPurchase = (Nettention.Proud.RmiID)3111;
    /// <summary>
    /// 3112 is the highest number and the last entry in RmiIDList. A constant added after it has a
    /// name and a number, but it does not appear in the array unless it is also listed there.
    /// Keeping it at 3113 preserves the rule that a number minus 3001 gives its index.
    /// </summary>
    public const Nettention.Proud.RmiID RmiID_BuyCashStepCheckReqVer2 = (Nettention.Proud.RmiID)3112;
    /// <summary>
    /// Every constant above in number order.
    /// </summary>
    public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
    {
      RmiID_RequestLogin,
      RmiID_LogoutNotify,
      RmiID_JoinLaneReq,
      RmiID_NotifyCancelJoinLane,
      RmiID_NotifyLeaveLane,
      RmiID_ReBattleReq,
      RmiID_ReadyToStartAck,
      RmiID_UseItemReq,
      RmiID_SendBallPath,
      RmiID_SendPinPath,
      RmiID_SendScore,
      RmiID_SendChat,
      RmiID_StageUserCntReq,
      RmiID_RequestAutoTestClientLogin,
      RmiID_SendFrameInfo_Test,
      RmiID_RefreshActorDataReq,
      RmiID_PlaySlotMachineReq,
      RmiID_CollectChipReq,
      RmiID_NotifyFacebookInviteFriends,
      RmiID_NotifyStoreRate,
      RmiID_NotifyFacebookLogin,
      RmiID_NotifyFacebookLikeIt,
      RmiID_NotifyFacebookFeedMsg,
      RmiID_NotifyAchievement,
      RmiID_RequestFriendsInfo,
      RmiID_InviteInGameFriendReq,
      RmiID_AcceptInviteInGameFriendReq,
      RmiID_RefuseInviteInGameFriendReq,
      RmiID_BlockFriendReq,
      RmiID_UnBlockFriendReq,
      RmiID_JoinFriendBattleReq,
      RmiID_NotifyCancelFriendBattle,
      RmiID_AcceptFriendBattleReq,
      RmiID_RefuseFriendBattleReq,
      RmiID_NotifyTwitterLogin,
      RmiID_NotifyChangeStage,
      RmiID_RequestOnlineFriendStageInfo,
      RmiID_ChangeInGameEquipBallReq,
      RmiID_NotifyADReward,
      RmiID_RequestRankingList,
      RmiID_NotifyTwitterFeedMsg,
      RmiID_RequestRankingReward,
      RmiID_NewSendBallPath,
      RmiID_NewSendPinPath,
      RmiID_ReqeuestRouletteStart,
      RmiID_BuyInGameEquipBallReq,
      RmiID_NotifyPickupQuestionBox,
      RmiID_StartRound,
      RmiID_ReqeuestSearchPlayer,
      RmiID_UserPingReq,
      RmiID_RollBackFrameReq,
      RmiID_ChangeInGameEquipPinReq,
      RmiID_BuyInGameEquipPinReq,
      RmiID_NotifyFacebookInviteQuiescenceFriends,
      RmiID_ChangeActorOption,
      RmiID_ChangeInGameEquipLaneReq,
      RmiID_BuyInGameEquipLaneReq,
      RmiID_ReselectRewardPieceReq,
      RmiID_MiniGameHiLowStartReq,
      RmiID_MiniGameHiLowPlayReq,
      RmiID_MiniGameHiLowEndReq,
      RmiID_UseItemSkillReq,
      RmiID_WeeklyChallengeRewardReq,
      RmiID_BuyCashStepCheckReq,
      RmiID_BuyCashStepApplyReq,
      RmiID_GiftBoxInfoReq,
      RmiID_GiftBoxRecvReq,
      RmiID_GiftBoxPesterReq,
      RmiID_GiftBoxSendReq,
      RmiID_CashShopEventInfoReq,
      RmiID_PeriodicRewardReq,
      RmiID_RequestJackpotKingTopRankingReq,
      RmiID_RequestJackpotKingSeasonInfoReq,
      RmiID_JoinJackpotKingGameReq,
      RmiID_NotifyPlayJackpotKingGame,
      RmiID_LeaveJackpotKingGameReq,
      RmiID_JoinTournamentReq,
      RmiID_NotifyThrowBallForTournament,
      RmiID_NotifyThrowBallPathForTournament,
      RmiID_NotifyFallPinPathForTournament,
      RmiID_NotifyTurnScoreForTournament,
      RmiID_NotifyLeaveTournament,
      RmiID_NotifyDetectAbusingUser,
      RmiID_NewSendBallPathForTrickShot,
      RmiID_RequestBowlingRushGameInfoReq,
      RmiID_ContinueBowlingRushGameReq,
      RmiID_JoinBowlingRushGameReq,
      RmiID_EndBowlingRushGameReq,
      RmiID_JoinJackpotKingGameReqVer2,
      RmiID_RewardFyberReq,
      RmiID_NotifyABTestType,
      RmiID_ChangeGameServerAck,
      RmiID_ChallengeSagaSynchronizationReq,
      RmiID_JoinChallengeSagaGameReq,
      RmiID_EndChallengeSagaGameReq,
      RmiID_ContinueChallengeSagaGameReq,
      RmiID_SearchChallengeSagaMapInfoReq,
      RmiID_RestoreReceiptReq,
      RmiID_JoinJackpotKingGameReqVer3,
      RmiID_BuyEquipGroupReq,
      RmiID_ChangeEquipGroupReq,
      RmiID_ChangeEquipInteriorReq,
      RmiID_NotifyDetectAbusingApplication,
      RmiID_PayNonExpendableItemReq,
      RmiID_NotifyOfferwallClick,
      RmiID_NotifyLibraGroup,
      RmiID_RequestLoginVer2,
      RmiID_SendFrameInfo_PinExpansion,
      RmiID_SendScore_PinExpansion,
      RmiID_SendScore_QuickFire,
      RmiID_NotifyFirstPurchase,
      RmiID_BuyCashStepCheckReqVer2,
    };
  }
}
