/*
 * Defines the fixed numeric message identifiers for the BowlingKingGS2C set of remote calls, typed
 * as Nettention.Proud.RmiID from the Nettention.Proud networking library, plus one array that
 * gathers them all. Each identifier is a compile-time constant cast from an integer. The values
 * run without gaps from 4001 to 4147, one per declared name, and no value is used twice. RmiIDList
 * repeats every constant in declaration order, so position i in the array holds identifier 4001 +
 * i. Code that needs one message uses its named constant, while code that needs the whole set
 * walks the array, and the two have to be kept in step by hand.
 */
namespace BowlingKingGS2C
{
  /// <summary>
  /// Holds only static members and no instance state. Because these identifiers are const, C#
  /// copies their numbers into every assembly that compiles against them. Changing a value
  /// therefore takes effect only in assemblies rebuilt afterwards, and a stale assembly keeps the
  /// old number for the same name.
  /// </summary>
  public class Common
  {
    /// <summary>
    /// Numbering starts at 4001, and each later constant is exactly one higher than the one before
    /// it. Blank lines and section labels do not reset or skip the sequence.
    /// </summary>
    public const Nettention.Proud.RmiID RequestLoginAck = (Nettention.Proud.RmiID)4001;
    public const Nettention.Proud.RmiID NotifySendChat = (Nettention.Proud.RmiID)4002;
    public const Nettention.Proud.RmiID JoinLaneAck = (Nettention.Proud.RmiID)4003;
    public const Nettention.Proud.RmiID ReadyToStartReq = (Nettention.Proud.RmiID)4004;
    /// <summary>
    /// NotifyStartGame holds 4005 and sits at RmiIDList[4], because 4005 - 4001 = 4. The same
    /// subtraction gives the array index of any constant in this class.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyStartGame = (Nettention.Proud.RmiID)4005;
    public const Nettention.Proud.RmiID NotifyExpiredReadyTime = (Nettention.Proud.RmiID)4006;
    public const Nettention.Proud.RmiID NotifyExpiredStartAckTime = (Nettention.Proud.RmiID)4007;
    public const Nettention.Proud.RmiID NotifyPlayerLeave = (Nettention.Proud.RmiID)4008;
    public const Nettention.Proud.RmiID NotifyExpiredRemainTime = (Nettention.Proud.RmiID)4009;
    public const Nettention.Proud.RmiID ReBattleAck = (Nettention.Proud.RmiID)4010;
    public const Nettention.Proud.RmiID NotifyExpiredReBattleWaittingTime = (Nettention.Proud.RmiID)4011;
    public const Nettention.Proud.RmiID UseItemAck = (Nettention.Proud.RmiID)4012;
    public const Nettention.Proud.RmiID NotifyBallPath = (Nettention.Proud.RmiID)4013;
    public const Nettention.Proud.RmiID NotifyPinPath = (Nettention.Proud.RmiID)4014;
    public const Nettention.Proud.RmiID NotifyPlayResult = (Nettention.Proud.RmiID)4015;
    public const Nettention.Proud.RmiID NotifyNextPlayer = (Nettention.Proud.RmiID)4016;
    public const Nettention.Proud.RmiID NotifyGameResult = (Nettention.Proud.RmiID)4017;
    public const Nettention.Proud.RmiID NotifyChangeChip = (Nettention.Proud.RmiID)4018;
    public const Nettention.Proud.RmiID NotifyChangeGold = (Nettention.Proud.RmiID)4019;
    public const Nettention.Proud.RmiID NotifyChangeExp = (Nettention.Proud.RmiID)4020;
    public const Nettention.Proud.RmiID NotifyLevelUp = (Nettention.Proud.RmiID)4021;
    public const Nettention.Proud.RmiID NotifyChangeTicket = (Nettention.Proud.RmiID)4022;
    public const Nettention.Proud.RmiID NotifyChangeLadderPoint = (Nettention.Proud.RmiID)4023;
    public const Nettention.Proud.RmiID NotifyChangeGrade = (Nettention.Proud.RmiID)4024;
    public const Nettention.Proud.RmiID StageUserCntAck = (Nettention.Proud.RmiID)4025;

    /// <summary>
    /// The sequence continues at 4026, one past StageUserCntAck's 4025. The blank line above only
    /// groups the declarations visually and changes no value.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyBinaryBallPath = (Nettention.Proud.RmiID)4026;
    public const Nettention.Proud.RmiID NotifyBinaryPinPath = (Nettention.Proud.RmiID)4027;
    public const Nettention.Proud.RmiID RefreshActorDataAck = (Nettention.Proud.RmiID)4028;

    public const Nettention.Proud.RmiID PlaySlotMachineAck = (Nettention.Proud.RmiID)4029;
    public const Nettention.Proud.RmiID CollectChipAck = (Nettention.Proud.RmiID)4030;

    public const Nettention.Proud.RmiID NotifyPayReward = (Nettention.Proud.RmiID)4031;
    public const Nettention.Proud.RmiID NotifyAchievementComplete = (Nettention.Proud.RmiID)4032;

//Friend
    public const Nettention.Proud.RmiID SendFriendsInfo = (Nettention.Proud.RmiID)4033;
    /// <summary>
    /// SendFriendsInfo, just above, takes 4033, so the friend group spans 4033 to 4035.
    /// NotifyOnlineFriends at 4034 lands at RmiIDList[33].
    /// </summary>
    public const Nettention.Proud.RmiID NotifyOnlineFriends = (Nettention.Proud.RmiID)4034;
    public const Nettention.Proud.RmiID NotifyChangeFriendOnlineState = (Nettention.Proud.RmiID)4035;

// InGameFriend
    public const Nettention.Proud.RmiID InviteInGameFriendAck = (Nettention.Proud.RmiID)4036;
    public const Nettention.Proud.RmiID AcceptInviteInGameFriendAck = (Nettention.Proud.RmiID)4037;
    public const Nettention.Proud.RmiID RefuseInviteInGameFriendAck = (Nettention.Proud.RmiID)4038;
    public const Nettention.Proud.RmiID BlockFriendAck = (Nettention.Proud.RmiID)4039;
    public const Nettention.Proud.RmiID UnBlockFriendAck = (Nettention.Proud.RmiID)4040;
    public const Nettention.Proud.RmiID JoinFriendBattleAck = (Nettention.Proud.RmiID)4041;
    public const Nettention.Proud.RmiID NotifyReceiveFriendBattle = (Nettention.Proud.RmiID)4042;
    public const Nettention.Proud.RmiID AcceptFriendBattleAck = (Nettention.Proud.RmiID)4043;
    public const Nettention.Proud.RmiID RefuseFriendBattleAck = (Nettention.Proud.RmiID)4044;
    public const Nettention.Proud.RmiID NotifyRefuseFriendBattle = (Nettention.Proud.RmiID)4045;
    public const Nettention.Proud.RmiID NotifyExpiredFriendBattleWaittingTime = (Nettention.Proud.RmiID)4046;
    public const Nettention.Proud.RmiID NotifyCancelFriendBattleByRequester = (Nettention.Proud.RmiID)4047;

    public const Nettention.Proud.RmiID ChangeInGameEquipBallAck = (Nettention.Proud.RmiID)4048;

// Ranking
    public const Nettention.Proud.RmiID NotifyRankingSeasonInfoAck = (Nettention.Proud.RmiID)4049;
    public const Nettention.Proud.RmiID NotifyPlayerRankingInfoAck = (Nettention.Proud.RmiID)4050;
    public const Nettention.Proud.RmiID NotifyRankingList = (Nettention.Proud.RmiID)4051;
    public const Nettention.Proud.RmiID NotifyPlayerRankingHistoryAck = (Nettention.Proud.RmiID)4052;
    
    public const Nettention.Proud.RmiID NotifyPayPeriodicReward = (Nettention.Proud.RmiID)4053;

    /// <summary>
    /// These two take the new values 4054 and 4055 instead of reusing 4013 and 4014 or the binary
    /// 4026 and 4027. All of the similarly named path identifiers therefore stay distinct numbers.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyNewBallPath = (Nettention.Proud.RmiID)4054;
    public const Nettention.Proud.RmiID NotifyNewPinPath = (Nettention.Proud.RmiID)4055;
    public const Nettention.Proud.RmiID NotifyBinaryRoundPath = (Nettention.Proud.RmiID)4056;

    public const Nettention.Proud.RmiID NotifyMoveGameServer = (Nettention.Proud.RmiID)4057;
    public const Nettention.Proud.RmiID NotifyRoulette = (Nettention.Proud.RmiID)4058;

    public const Nettention.Proud.RmiID NotifySingleStagePlayInfo = (Nettention.Proud.RmiID)4059;

    public const Nettention.Proud.RmiID BuyInGameEquipBallAck = (Nettention.Proud.RmiID)4060;

    public const Nettention.Proud.RmiID NotifyChangeConsumeItem = (Nettention.Proud.RmiID)4061;

    public const Nettention.Proud.RmiID NotifySystemPopUp = (Nettention.Proud.RmiID)4062;

    public const Nettention.Proud.RmiID NotifySearchPlayer = (Nettention.Proud.RmiID)4063;

    /// <summary>
    /// UserPingAck through BuyInGameEquipPinAck take four consecutive values, 4064 to 4067, with no
    /// gap between them.
    /// </summary>
    public const Nettention.Proud.RmiID UserPingAck = (Nettention.Proud.RmiID)4064;
    public const Nettention.Proud.RmiID RollBackFrameAck = (Nettention.Proud.RmiID)4065;
    public const Nettention.Proud.RmiID ChangeInGameEquipPinAck = (Nettention.Proud.RmiID)4066;
    public const Nettention.Proud.RmiID BuyInGameEquipPinAck = (Nettention.Proud.RmiID)4067;

    public const Nettention.Proud.RmiID NotifyMissionProgress = (Nettention.Proud.RmiID)4068;

    public const Nettention.Proud.RmiID ChangeInGameEquipLaneAck = (Nettention.Proud.RmiID)4069;
    public const Nettention.Proud.RmiID BuyInGameEquipLaneAck = (Nettention.Proud.RmiID)4070;

    public const Nettention.Proud.RmiID RewardPinPieceAck = (Nettention.Proud.RmiID)4071;
    public const Nettention.Proud.RmiID RewardLanePieceAck = (Nettention.Proud.RmiID)4072;
    /// <summary>
    /// NotifyChangeDiamond is 4073, so it sits at RmiIDList[72]. The MiniGameHiLow group just below
    /// starts one higher, at 4074.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyChangeDiamond = (Nettention.Proud.RmiID)4073;

// MiniGameHiLow
    public const Nettention.Proud.RmiID MiniGameHiLowStartAck = (Nettention.Proud.RmiID)4074;
    /// <summary>
    /// The MiniGameHiLow group covers 4074 to 4076. Its first member, MiniGameHiLowStartAck, is
    /// declared on the line above.
    /// </summary>
    public const Nettention.Proud.RmiID MiniGameHiLowPlayAck = (Nettention.Proud.RmiID)4075;
    public const Nettention.Proud.RmiID NotifyMiniGameHiLowRewardAck = (Nettention.Proud.RmiID)4076;

    public const Nettention.Proud.RmiID NotifyUseItemSkillAck = (Nettention.Proud.RmiID)4077;
    public const Nettention.Proud.RmiID NotifyChangeStaminaAck = (Nettention.Proud.RmiID)4078;

    public const Nettention.Proud.RmiID NotifyWeeklyChallengeInfo = (Nettention.Proud.RmiID)4079;
    public const Nettention.Proud.RmiID NotifyWeeklyChallengeState = (Nettention.Proud.RmiID)4080;
    public const Nettention.Proud.RmiID NotifyWeeklyChallengeReward = (Nettention.Proud.RmiID)4081;
    public const Nettention.Proud.RmiID NotifyWeeklyChallengeJoinWait = (Nettention.Proud.RmiID)4082;

    public const Nettention.Proud.RmiID BuyCashStepCheckAck = (Nettention.Proud.RmiID)4083;
    public const Nettention.Proud.RmiID BuyCashStepApplyAck = (Nettention.Proud.RmiID)4084;

    public const Nettention.Proud.RmiID NotifyGiftBoxAck = (Nettention.Proud.RmiID)4085;
    public const Nettention.Proud.RmiID NotifyInsertGift = (Nettention.Proud.RmiID)4086;
    public const Nettention.Proud.RmiID GiftBoxRecvAck = (Nettention.Proud.RmiID)4087;
    public const Nettention.Proud.RmiID GiftBoxSendAck = (Nettention.Proud.RmiID)4088;
    public const Nettention.Proud.RmiID GiftBoxPesterAck = (Nettention.Proud.RmiID)4089;

    public const Nettention.Proud.RmiID NotifyChangeExpireTimeAck = (Nettention.Proud.RmiID)4090;

    public const Nettention.Proud.RmiID NotifyWeeklyChallengeFriendState = (Nettention.Proud.RmiID)4091;

    public const Nettention.Proud.RmiID CashShopEventInfoAck = (Nettention.Proud.RmiID)4092;

// Facebook Invite reward
    public const Nettention.Proud.RmiID NotifyFacebookInviteFriendResult = (Nettention.Proud.RmiID)4093;

    /// <summary>
    /// This line opens a run of nine identifiers, from 4094 to 4102, that share the JackpotKing
    /// wording. Nothing in the class marks them as a group except their names and adjacent values.
    /// </summary>
    public const Nettention.Proud.RmiID RequestJackpotKingTopRankingAck = (Nettention.Proud.RmiID)4094;
    public const Nettention.Proud.RmiID RequestJackpotKingSeasonInfoAck = (Nettention.Proud.RmiID)4095;
    public const Nettention.Proud.RmiID JoinJackpotKingGameAck = (Nettention.Proud.RmiID)4096;
    public const Nettention.Proud.RmiID NotifyNextPlayJackpotKingGame = (Nettention.Proud.RmiID)4097;
    public const Nettention.Proud.RmiID NotifyEndJackpotKingGame = (Nettention.Proud.RmiID)4098;
    public const Nettention.Proud.RmiID NotifyJackpotKingEntityRecord = (Nettention.Proud.RmiID)4099;
    public const Nettention.Proud.RmiID NotifyStartJackpotKingSeason = (Nettention.Proud.RmiID)4100;
    public const Nettention.Proud.RmiID NotifyEndJackpotKingSeason = (Nettention.Proud.RmiID)4101;
    public const Nettention.Proud.RmiID LeaveJackpotKingGameAck = (Nettention.Proud.RmiID)4102;

    /// <summary>
    /// From 4103 the next 31 declarations run straight through to 4133 with no blank line, mixing
    /// several kinds of names. Each constant's value comes from its place in this run, not from its
    /// name.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyStartTournamentMatch = (Nettention.Proud.RmiID)4103;
    public const Nettention.Proud.RmiID NotifyBinaryTurnPathForTournament = (Nettention.Proud.RmiID)4104;
    public const Nettention.Proud.RmiID NotifyResultTurnForTournament = (Nettention.Proud.RmiID)4105;
    public const Nettention.Proud.RmiID NotifyStartDeathMatchForTournament = (Nettention.Proud.RmiID)4106;
    public const Nettention.Proud.RmiID NotifyResultMatchForTournament = (Nettention.Proud.RmiID)4107;
    public const Nettention.Proud.RmiID NotifyResultTournament = (Nettention.Proud.RmiID)4108;
    public const Nettention.Proud.RmiID NotifyEndTournament = (Nettention.Proud.RmiID)4109;
    public const Nettention.Proud.RmiID NotifyReadyToStartTournamentMatch = (Nettention.Proud.RmiID)4110;
    public const Nettention.Proud.RmiID NotifyThrowBallPathForTournament = (Nettention.Proud.RmiID)4111;
    public const Nettention.Proud.RmiID NotifyFallPinPathForTournament = (Nettention.Proud.RmiID)4112;
    public const Nettention.Proud.RmiID NotifyTournamentMatchHistory = (Nettention.Proud.RmiID)4113;
    public const Nettention.Proud.RmiID JoinTournamentAck = (Nettention.Proud.RmiID)4114;
    public const Nettention.Proud.RmiID NotifyCompleteJoinTournament = (Nettention.Proud.RmiID)4115;
    public const Nettention.Proud.RmiID NotifyChangeTournament2RoundTicket = (Nettention.Proud.RmiID)4116;
    public const Nettention.Proud.RmiID NotifyNewBallPathForTrickShot = (Nettention.Proud.RmiID)4117;
    public const Nettention.Proud.RmiID RequestBowlingRushGameInfoAck = (Nettention.Proud.RmiID)4118;
    public const Nettention.Proud.RmiID ContinueBowlingRushGameAck = (Nettention.Proud.RmiID)4119;
    public const Nettention.Proud.RmiID JoinBowlingRushGameAck = (Nettention.Proud.RmiID)4120;
    public const Nettention.Proud.RmiID EndBowlingRushGameAck = (Nettention.Proud.RmiID)4121;
    /// <summary>
    /// The Ver2 identifiers get new values of their own, 4122 and 4123, rather than sharing 4095
    /// and 4094. The older and newer names therefore stay separate entries in RmiIDList.
    /// </summary>
    public const Nettention.Proud.RmiID RequestJackpotKingSeasonInfoAckVer2 = (Nettention.Proud.RmiID)4122;
    public const Nettention.Proud.RmiID RequestJackpotKingTopRankingAckVer2 = (Nettention.Proud.RmiID)4123;
    public const Nettention.Proud.RmiID RewardFyberAck = (Nettention.Proud.RmiID)4124;
    public const Nettention.Proud.RmiID ChangeGameServerReq = (Nettention.Proud.RmiID)4125;
    public const Nettention.Proud.RmiID ChallengeSagaSynchronizationAck = (Nettention.Proud.RmiID)4126;
    public const Nettention.Proud.RmiID JoinChallengeSagaGameAck = (Nettention.Proud.RmiID)4127;
    public const Nettention.Proud.RmiID EndChallengeSagaGameAck = (Nettention.Proud.RmiID)4128;
    public const Nettention.Proud.RmiID ContinueChallengeSagaGameAck = (Nettention.Proud.RmiID)4129;
    public const Nettention.Proud.RmiID SearchChallengeSagaMapInfoAck = (Nettention.Proud.RmiID)4130;
    public const Nettention.Proud.RmiID RestoreReceiptAck = (Nettention.Proud.RmiID)4131;
    /// <summary>
    /// ReadyToStartVer2Req holds 4132, a different value from ReadyToStartReq's 4004, so the two
    /// never compare equal.
    /// </summary>
    public const Nettention.Proud.RmiID ReadyToStartVer2Req = (Nettention.Proud.RmiID)4132;
    public const Nettention.Proud.RmiID NotifyStartTournamentMatchVer2 = (Nettention.Proud.RmiID)4133;

    /// <summary>
    /// After the blank line the sequence resumes at 4134, one past NotifyStartTournamentMatchVer2's
    /// 4133.
    /// </summary>
    public const Nettention.Proud.RmiID BuyEquipGroupAck = (Nettention.Proud.RmiID)4134;
    public const Nettention.Proud.RmiID ChangeEquipGroupAck = (Nettention.Proud.RmiID)4135;
    public const Nettention.Proud.RmiID ChangeEquipInteriorAck = (Nettention.Proud.RmiID)4136;
    public const Nettention.Proud.RmiID PayNonExpendableItemAck = (Nettention.Proud.RmiID)4137;
    public const Nettention.Proud.RmiID NotifyChangeStage = (Nettention.Proud.RmiID)4138;

    public const Nettention.Proud.RmiID NotifyLoginPushToFBFriend = (Nettention.Proud.RmiID)4139;
    public const Nettention.Proud.RmiID NotifyOnlineFriendsVer2 = (Nettention.Proud.RmiID)4140;
    public const Nettention.Proud.RmiID NotifyAbsentMessageFriend = (Nettention.Proud.RmiID)4141;

    public const Nettention.Proud.RmiID NotifyPlayPinExpansionResult = (Nettention.Proud.RmiID)4142;

//QuickFire
    public const Nettention.Proud.RmiID NotifyStartQuickFireGame = (Nettention.Proud.RmiID)4143;
    /// <summary>
    /// The QuickFire group spans 4143 to 4146. NotifyStartQuickFireGame, declared just above, takes
    /// 4143, one past NotifyPlayPinExpansionResult's 4142.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyPlayQuickFireResult = (Nettention.Proud.RmiID)4144;
    public const Nettention.Proud.RmiID NotifyOpponentPlayQuickFireResult = (Nettention.Proud.RmiID)4145;
    public const Nettention.Proud.RmiID NotifyQuickFireGameResult = (Nettention.Proud.RmiID)4146;

    /// <summary>
    /// NotifyFirstPurchaseState is the last and highest value, 4147, which makes 147 identifiers in
    /// all. A constant added after it keeps the gap-free pattern only if it takes 4148. It must
    /// also be appended at the end of RmiIDList, or the array will not contain it.
    /// </summary>
    public const Nettention.Proud.RmiID NotifyFirstPurchaseState = (Nettention.Proud.RmiID)4147;
    /// <summary>
    /// Collects all 147 constants in the order they are declared, so RmiIDList[0] is 4001 and
    /// RmiIDList[146] is 4147. The initializer lists the names, not the numbers, so it always picks
    /// up each constant's current value. A constant declared above but left out here is simply
    /// absent from the array. Because the field is static, a single array is shared by all code in
    /// the process. The trailing comma after the last entry is allowed by C# and adds no element.
    /// </summary>
    public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
    {
      RequestLoginAck,
      NotifySendChat,
      JoinLaneAck,
      ReadyToStartReq,
      NotifyStartGame,
      NotifyExpiredReadyTime,
      NotifyExpiredStartAckTime,
      NotifyPlayerLeave,
      NotifyExpiredRemainTime,
      ReBattleAck,
      NotifyExpiredReBattleWaittingTime,
      UseItemAck,
      NotifyBallPath,
      NotifyPinPath,
      NotifyPlayResult,
      NotifyNextPlayer,
      NotifyGameResult,
      NotifyChangeChip,
      NotifyChangeGold,
      NotifyChangeExp,
      NotifyLevelUp,
      NotifyChangeTicket,
      NotifyChangeLadderPoint,
      NotifyChangeGrade,
      StageUserCntAck,
      NotifyBinaryBallPath,
      NotifyBinaryPinPath,
      RefreshActorDataAck,
      PlaySlotMachineAck,
      CollectChipAck,
      NotifyPayReward,
      NotifyAchievementComplete,
      SendFriendsInfo,
      NotifyOnlineFriends,
      NotifyChangeFriendOnlineState,
      InviteInGameFriendAck,
      AcceptInviteInGameFriendAck,
      RefuseInviteInGameFriendAck,
      BlockFriendAck,
      UnBlockFriendAck,
      JoinFriendBattleAck,
      NotifyReceiveFriendBattle,
      AcceptFriendBattleAck,
      RefuseFriendBattleAck,
      NotifyRefuseFriendBattle,
      NotifyExpiredFriendBattleWaittingTime,
      NotifyCancelFriendBattleByRequester,
      ChangeInGameEquipBallAck,
      NotifyRankingSeasonInfoAck,
      NotifyPlayerRankingInfoAck,
      NotifyRankingList,
      NotifyPlayerRankingHistoryAck,
      NotifyPayPeriodicReward,
      NotifyNewBallPath,
      NotifyNewPinPath,
      NotifyBinaryRoundPath,
      NotifyMoveGameServer,
      NotifyRoulette,
      NotifySingleStagePlayInfo,
      BuyInGameEquipBallAck,
      NotifyChangeConsumeItem,
      NotifySystemPopUp,
      NotifySearchPlayer,
      UserPingAck,
      RollBackFrameAck,
      ChangeInGameEquipPinAck,
      BuyInGameEquipPinAck,
      NotifyMissionProgress,
      ChangeInGameEquipLaneAck,
      BuyInGameEquipLaneAck,
      RewardPinPieceAck,
      RewardLanePieceAck,
      NotifyChangeDiamond,
      MiniGameHiLowStartAck,
      MiniGameHiLowPlayAck,
      NotifyMiniGameHiLowRewardAck,
      NotifyUseItemSkillAck,
      NotifyChangeStaminaAck,
      NotifyWeeklyChallengeInfo,
      NotifyWeeklyChallengeState,
      NotifyWeeklyChallengeReward,
      NotifyWeeklyChallengeJoinWait,
      BuyCashStepCheckAck,
      BuyCashStepApplyAck,
      NotifyGiftBoxAck,
      NotifyInsertGift,
      GiftBoxRecvAck,
      GiftBoxSendAck,
      GiftBoxPesterAck,
      NotifyChangeExpireTimeAck,
      NotifyWeeklyChallengeFriendState,
      CashShopEventInfoAck,
      NotifyFacebookInviteFriendResult,
      RequestJackpotKingTopRankingAck,
      RequestJackpotKingSeasonInfoAck,
      JoinJackpotKingGameAck,
      NotifyNextPlayJackpotKingGame,
      NotifyEndJackpotKingGame,
      NotifyJackpotKingEntityRecord,
      NotifyStartJackpotKingSeason,
      NotifyEndJackpotKingSeason,
      LeaveJackpotKingGameAck,
      NotifyStartTournamentMatch,
      NotifyBinaryTurnPathForTournament,
      NotifyResultTurnForTournament,
      NotifyStartDeathMatchForTournament,
      NotifyResultMatchForTournament,
      NotifyResultTournament,
      NotifyEndTournament,
      NotifyReadyToStartTournamentMatch,
      NotifyThrowBallPathForTournament,
      NotifyFallPinPathForTournament,
      NotifyTournamentMatchHistory,
      JoinTournamentAck,
      NotifyCompleteJoinTournament,
      NotifyChangeTournament2RoundTicket,
      NotifyNewBallPathForTrickShot,
      RequestBowlingRushGameInfoAck,
      ContinueBowlingRushGameAck,
      JoinBowlingRushGameAck,
      EndBowlingRushGameAck,
      RequestJackpotKingSeasonInfoAckVer2,
      RequestJackpotKingTopRankingAckVer2,
      RewardFyberAck,
      ChangeGameServerReq,
      ChallengeSagaSynchronizationAck,
      JoinChallengeSagaGameAck,
      EndChallengeSagaGameAck,
      ContinueChallengeSagaGameAck,
      SearchChallengeSagaMapInfoAck,
      RestoreReceiptAck,
      ReadyToStartVer2Req,
      NotifyStartTournamentMatchVer2,
      BuyEquipGroupAck,
      ChangeEquipGroupAck,
      ChangeEquipInteriorAck,
      PayNonExpendableItemAck,
      NotifyChangeStage,
      NotifyLoginPushToFBFriend,
      NotifyOnlineFriendsVer2,
      NotifyAbsentMessageFriend,
      NotifyPlayPinExpansionResult,
      NotifyStartQuickFireGame,
      NotifyPlayQuickFireResult,
      NotifyOpponentPlayQuickFireResult,
      NotifyQuickFireGameResult,
      NotifyFirstPurchaseState,
    };
  }
}
