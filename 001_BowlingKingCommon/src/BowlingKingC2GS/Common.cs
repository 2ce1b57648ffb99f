namespace BowlingKingC2GS
{
  /// <summary>
  /// Each value identifies one client-to-server call on the wire, 3001 through 3112, so it has to
  /// equal the number the server's stub dispatches on for that call.
  /// </summary>
  public class Common
  {
    public const Nettention.Proud.RmiID RequestLogin = (Nettention.Proud.RmiID)3001;
    public const Nettention.Proud.RmiID LogoutNotify = (Nettention.Proud.RmiID)3002;
    public const Nettention.Proud.RmiID JoinLaneReq = (Nettention.Proud.RmiID)3003;
    public const Nettention.Proud.RmiID NotifyCancelJoinLane = (Nettention.Proud.RmiID)3004;
    public const Nettention.Proud.RmiID NotifyLeaveLane = (Nettention.Proud.RmiID)3005;
    public const Nettention.Proud.RmiID ReBattleReq = (Nettention.Proud.RmiID)3006;
    public const Nettention.Proud.RmiID ReadyToStartAck = (Nettention.Proud.RmiID)3007;
    public const Nettention.Proud.RmiID UseItemReq = (Nettention.Proud.RmiID)3008;
    public const Nettention.Proud.RmiID SendBallPath = (Nettention.Proud.RmiID)3009;
    public const Nettention.Proud.RmiID SendPinPath = (Nettention.Proud.RmiID)3010;
    public const Nettention.Proud.RmiID SendScore = (Nettention.Proud.RmiID)3011;
    public const Nettention.Proud.RmiID SendChat = (Nettention.Proud.RmiID)3012;
    public const Nettention.Proud.RmiID StageUserCntReq = (Nettention.Proud.RmiID)3013;
    public const Nettention.Proud.RmiID RequestAutoTestClientLogin = (Nettention.Proud.RmiID)3014;
    public const Nettention.Proud.RmiID SendFrameInfo_Test = (Nettention.Proud.RmiID)3015;
    public const Nettention.Proud.RmiID RefreshActorDataReq = (Nettention.Proud.RmiID)3016;
    public const Nettention.Proud.RmiID PlaySlotMachineReq = (Nettention.Proud.RmiID)3017;
    public const Nettention.Proud.RmiID CollectChipReq = (Nettention.Proud.RmiID)3018;
    public const Nettention.Proud.RmiID NotifyFacebookInviteFriends = (Nettention.Proud.RmiID)3019;
    public const Nettention.Proud.RmiID NotifyStoreRate = (Nettention.Proud.RmiID)3020;
    public const Nettention.Proud.RmiID NotifyFacebookLogin = (Nettention.Proud.RmiID)3021;
    public const Nettention.Proud.RmiID NotifyFacebookLikeIt = (Nettention.Proud.RmiID)3022;
    public const Nettention.Proud.RmiID NotifyFacebookFeedMsg = (Nettention.Proud.RmiID)3023;
    public const Nettention.Proud.RmiID NotifyAchievement = (Nettention.Proud.RmiID)3024;
    public const Nettention.Proud.RmiID RequestFriendsInfo = (Nettention.Proud.RmiID)3025;
    public const Nettention.Proud.RmiID InviteInGameFriendReq = (Nettention.Proud.RmiID)3026;
    public const Nettention.Proud.RmiID AcceptInviteInGameFriendReq = (Nettention.Proud.RmiID)3027;
    public const Nettention.Proud.RmiID RefuseInviteInGameFriendReq = (Nettention.Proud.RmiID)3028;
    public const Nettention.Proud.RmiID BlockFriendReq = (Nettention.Proud.RmiID)3029;
    public const Nettention.Proud.RmiID UnBlockFriendReq = (Nettention.Proud.RmiID)3030;
    public const Nettention.Proud.RmiID JoinFriendBattleReq = (Nettention.Proud.RmiID)3031;
    public const Nettention.Proud.RmiID NotifyCancelFriendBattle = (Nettention.Proud.RmiID)3032;
    public const Nettention.Proud.RmiID AcceptFriendBattleReq = (Nettention.Proud.RmiID)3033;
    public const Nettention.Proud.RmiID RefuseFriendBattleReq = (Nettention.Proud.RmiID)3034;
    public const Nettention.Proud.RmiID NotifyTwitterLogin = (Nettention.Proud.RmiID)3035;
    public const Nettention.Proud.RmiID NotifyChangeStage = (Nettention.Proud.RmiID)3036;
    public const Nettention.Proud.RmiID RequestOnlineFriendStageInfo = (Nettention.Proud.RmiID)3037;
    public const Nettention.Proud.RmiID ChangeInGameEquipBallReq = (Nettention.Proud.RmiID)3038;
    public const Nettention.Proud.RmiID NotifyADReward = (Nettention.Proud.RmiID)3039;
    public const Nettention.Proud.RmiID RequestRankingList = (Nettention.Proud.RmiID)3040;
    public const Nettention.Proud.RmiID NotifyTwitterFeedMsg = (Nettention.Proud.RmiID)3041;
    public const Nettention.Proud.RmiID RequestRankingReward = (Nettention.Proud.RmiID)3042;
    public const Nettention.Proud.RmiID NewSendBallPath = (Nettention.Proud.RmiID)3043;
    public const Nettention.Proud.RmiID NewSendPinPath = (Nettention.Proud.RmiID)3044;
    public const Nettention.Proud.RmiID ReqeuestRouletteStart = (Nettention.Proud.RmiID)3045;
    public const Nettention.Proud.RmiID BuyInGameEquipBallReq = (Nettention.Proud.RmiID)3046;
    public const Nettention.Proud.RmiID NotifyPickupQuestionBox = (Nettention.Proud.RmiID)3047;
    public const Nettention.Proud.RmiID StartRound = (Nettention.Proud.RmiID)3048;
    public const Nettention.Proud.RmiID ReqeuestSearchPlayer = (Nettention.Proud.RmiID)3049;
    public const Nettention.Proud.RmiID UserPingReq = (Nettention.Proud.RmiID)3050;
    public const Nettention.Proud.RmiID RollBackFrameReq = (Nettention.Proud.RmiID)3051;
    public const Nettention.Proud.RmiID ChangeInGameEquipPinReq = (Nettention.Proud.RmiID)3052;
    public const Nettention.Proud.RmiID BuyInGameEquipPinReq = (Nettention.Proud.RmiID)3053;
    public const Nettention.Proud.RmiID NotifyFacebookInviteQuiescenceFriends = (Nettention.Proud.RmiID)3054;
    public const Nettention.Proud.RmiID ChangeActorOption = (Nettention.Proud.RmiID)3055;
    public const Nettention.Proud.RmiID ChangeInGameEquipLaneReq = (Nettention.Proud.RmiID)3056;
    public const Nettention.Proud.RmiID BuyInGameEquipLaneReq = (Nettention.Proud.RmiID)3057;
    public const Nettention.Proud.RmiID ReselectRewardPieceReq = (Nettention.Proud.RmiID)3058;
    public const Nettention.Proud.RmiID MiniGameHiLowStartReq = (Nettention.Proud.RmiID)3059;
    public const Nettention.Proud.RmiID MiniGameHiLowPlayReq = (Nettention.Proud.RmiID)3060;
    public const Nettention.Proud.RmiID MiniGameHiLowEndReq = (Nettention.Proud.RmiID)3061;
    public const Nettention.Proud.RmiID UseItemSkillReq = (Nettention.Proud.RmiID)3062;
    public const Nettention.Proud.RmiID WeeklyChallengeRewardReq = (Nettention.Proud.RmiID)3063;
    public const Nettention.Proud.RmiID BuyCashStepCheckReq = (Nettention.Proud.RmiID)3064;
    public const Nettention.Proud.RmiID BuyCashStepApplyReq = (Nettention.Proud.RmiID)3065;
    public const Nettention.Proud.RmiID GiftBoxInfoReq = (Nettention.Proud.RmiID)3066;
    public const Nettention.Proud.RmiID GiftBoxRecvReq = (Nettention.Proud.RmiID)3067;
    public const Nettention.Proud.RmiID GiftBoxPesterReq = (Nettention.Proud.RmiID)3068;
    public const Nettention.Proud.RmiID GiftBoxSendReq = (Nettention.Proud.RmiID)3069;
    public const Nettention.Proud.RmiID CashShopEventInfoReq = (Nettention.Proud.RmiID)3070;
    public const Nettention.Proud.RmiID PeriodicRewardReq = (Nettention.Proud.RmiID)3071;
    public const Nettention.Proud.RmiID RequestJackpotKingTopRankingReq = (Nettention.Proud.RmiID)3072;
    public const Nettention.Proud.RmiID RequestJackpotKingSeasonInfoReq = (Nettention.Proud.RmiID)3073;
    public const Nettention.Proud.RmiID JoinJackpotKingGameReq = (Nettention.Proud.RmiID)3074;
    public const Nettention.Proud.RmiID NotifyPlayJackpotKingGame = (Nettention.Proud.RmiID)3075;
    public const Nettention.Proud.RmiID LeaveJackpotKingGameReq = (Nettention.Proud.RmiID)3076;
    public const Nettention.Proud.RmiID JoinTournamentReq = (Nettention.Proud.RmiID)3077;
    public const Nettention.Proud.RmiID NotifyThrowBallForTournament = (Nettention.Proud.RmiID)3078;
    public const Nettention.Proud.RmiID NotifyThrowBallPathForTournament = (Nettention.Proud.RmiID)3079;
    public const Nettention.Proud.RmiID NotifyFallPinPathForTournament = (Nettention.Proud.RmiID)3080;
    public const Nettention.Proud.RmiID NotifyTurnScoreForTournament = (Nettention.Proud.RmiID)3081;
    public const Nettention.Proud.RmiID NotifyLeaveTournament = (Nettention.Proud.RmiID)3082;
    public const Nettention.Proud.RmiID NotifyDetectAbusingUser = (Nettention.Proud.RmiID)3083;
    public const Nettention.Proud.RmiID NewSendBallPathForTrickShot = (Nettention.Proud.RmiID)3084;
    public const Nettention.Proud.RmiID RequestBowlingRushGameInfoReq = (Nettention.Proud.RmiID)3085;
    public const Nettention.Proud.RmiID ContinueBowlingRushGameReq = (Nettention.Proud.RmiID)3086;
    public const Nettention.Proud.RmiID JoinBowlingRushGameReq = (Nettention.Proud.RmiID)3087;
    public const Nettention.Proud.RmiID EndBowlingRushGameReq = (Nettention.Proud.RmiID)3088;
    public const Nettention.Proud.RmiID JoinJackpotKingGameReqVer2 = (Nettention.Proud.RmiID)3089;
    public const Nettention.Proud.RmiID RewardFyberReq = (Nettention.Proud.RmiID)3090;
    public const Nettention.Proud.RmiID NotifyABTestType = (Nettention.Proud.RmiID)3091;
    public const Nettention.Proud.RmiID ChangeGameServerAck = (Nettention.Proud.RmiID)3092;
    public const Nettention.Proud.RmiID ChallengeSagaSynchronizationReq = (Nettention.Proud.RmiID)3093;
    public const Nettention.Proud.RmiID JoinChallengeSagaGameReq = (Nettention.Proud.RmiID)3094;
    public const Nettention.Proud.RmiID EndChallengeSagaGameReq = (Nettention.Proud.RmiID)3095;
    public const Nettention.Proud.RmiID ContinueChallengeSagaGameReq = (Nettention.Proud.RmiID)3096;
    public const Nettention.Proud.RmiID SearchChallengeSagaMapInfoReq = (Nettention.Proud.RmiID)3097;
    public const Nettention.Proud.RmiID RestoreReceiptReq = (Nettention.Proud.RmiID)3098;
    public const Nettention.Proud.RmiID JoinJackpotKingGameReqVer3 = (Nettention.Proud.RmiID)3099;
    public const Nettention.Proud.RmiID BuyEquipGroupReq = (Nettention.Proud.RmiID)3100;
    public const Nettention.Proud.RmiID ChangeEquipGroupReq = (Nettention.Proud.RmiID)3101;
    public const Nettention.Proud.RmiID ChangeEquipInteriorReq = (Nettention.Proud.RmiID)3102;
    public const Nettention.Proud.RmiID NotifyDetectAbusingApplication = (Nettention.Proud.RmiID)3103;
    public const Nettention.Proud.RmiID PayNonExpendableItemReq = (Nettention.Proud.RmiID)3104;
    public const Nettention.Proud.RmiID NotifyOfferwallClick = (Nettention.Proud.RmiID)3105;
    public const Nettention.Proud.RmiID NotifyLibraGroup = (Nettention.Proud.RmiID)3106;
    public const Nettention.Proud.RmiID RequestLoginVer2 = (Nettention.Proud.RmiID)3107;
    public const Nettention.Proud.RmiID SendFrameInfo_PinExpansion = (Nettention.Proud.RmiID)3108;
    public const Nettention.Proud.RmiID SendScore_PinExpansion = (Nettention.Proud.RmiID)3109;
    public const Nettention.Proud.RmiID SendScore_QuickFire = (Nettention.Proud.RmiID)3110;
    public const Nettention.Proud.RmiID NotifyFirstPurchase = (Nettention.Proud.RmiID)3111;
    public const Nettention.Proud.RmiID BuyCashStepCheckReqVer2 = (Nettention.Proud.RmiID)3112;
    /// <summary>
    /// Every constant above in number order.
    /// </summary>
    public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
    {
      RequestLogin,
      LogoutNotify,
      JoinLaneReq,
      NotifyCancelJoinLane,
      NotifyLeaveLane,
      ReBattleReq,
      ReadyToStartAck,
      UseItemReq,
      SendBallPath,
      SendPinPath,
      SendScore,
      SendChat,
      StageUserCntReq,
      RequestAutoTestClientLogin,
      SendFrameInfo_Test,
      RefreshActorDataReq,
      PlaySlotMachineReq,
      CollectChipReq,
      NotifyFacebookInviteFriends,
      NotifyStoreRate,
      NotifyFacebookLogin,
      NotifyFacebookLikeIt,
      NotifyFacebookFeedMsg,
      NotifyAchievement,
      RequestFriendsInfo,
      InviteInGameFriendReq,
      AcceptInviteInGameFriendReq,
      RefuseInviteInGameFriendReq,
      BlockFriendReq,
      UnBlockFriendReq,
      JoinFriendBattleReq,
      NotifyCancelFriendBattle,
      AcceptFriendBattleReq,
      RefuseFriendBattleReq,
      NotifyTwitterLogin,
      NotifyChangeStage,
      RequestOnlineFriendStageInfo,
      ChangeInGameEquipBallReq,
      NotifyADReward,
      RequestRankingList,
      NotifyTwitterFeedMsg,
      RequestRankingReward,
      NewSendBallPath,
      NewSendPinPath,
      ReqeuestRouletteStart,
      BuyInGameEquipBallReq,
      NotifyPickupQuestionBox,
      StartRound,
      ReqeuestSearchPlayer,
      UserPingReq,
      RollBackFrameReq,
      ChangeInGameEquipPinReq,
      BuyInGameEquipPinReq,
      NotifyFacebookInviteQuiescenceFriends,
      ChangeActorOption,
      ChangeInGameEquipLaneReq,
      BuyInGameEquipLaneReq,
      ReselectRewardPieceReq,
      MiniGameHiLowStartReq,
      MiniGameHiLowPlayReq,
      MiniGameHiLowEndReq,
      UseItemSkillReq,
      WeeklyChallengeRewardReq,
      BuyCashStepCheckReq,
      BuyCashStepApplyReq,
      GiftBoxInfoReq,
      GiftBoxRecvReq,
      GiftBoxPesterReq,
      GiftBoxSendReq,
      CashShopEventInfoReq,
      PeriodicRewardReq,
      RequestJackpotKingTopRankingReq,
      RequestJackpotKingSeasonInfoReq,
      JoinJackpotKingGameReq,
      NotifyPlayJackpotKingGame,
      LeaveJackpotKingGameReq,
      JoinTournamentReq,
      NotifyThrowBallForTournament,
      NotifyThrowBallPathForTournament,
      NotifyFallPinPathForTournament,
      NotifyTurnScoreForTournament,
      NotifyLeaveTournament,
      NotifyDetectAbusingUser,
      NewSendBallPathForTrickShot,
      RequestBowlingRushGameInfoReq,
      ContinueBowlingRushGameReq,
      JoinBowlingRushGameReq,
      EndBowlingRushGameReq,
      JoinJackpotKingGameReqVer2,
      RewardFyberReq,
      NotifyABTestType,
      ChangeGameServerAck,
      ChallengeSagaSynchronizationReq,
      JoinChallengeSagaGameReq,
      EndChallengeSagaGameReq,
      ContinueChallengeSagaGameReq,
      SearchChallengeSagaMapInfoReq,
      RestoreReceiptReq,
      JoinJackpotKingGameReqVer3,
      BuyEquipGroupReq,
      ChangeEquipGroupReq,
      ChangeEquipInteriorReq,
      NotifyDetectAbusingApplication,
      PayNonExpendableItemReq,
      NotifyOfferwallClick,
      NotifyLibraGroup,
      RequestLoginVer2,
      SendFrameInfo_PinExpansion,
      SendScore_PinExpansion,
      SendScore_QuickFire,
      NotifyFirstPurchase,
      BuyCashStepCheckReqVer2,
    };
  }
}
