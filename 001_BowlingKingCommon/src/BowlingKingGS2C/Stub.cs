using Nettention.Proud;

namespace BowlingKingGS2C
{
    /// <summary>
    /// User stub for BowlingKingGS2C
    /// </summary>
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// The rmiID of RMI RequestLoginAck.
        /// </summary>
        public const string RmiName_RequestLoginAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifySendChat.
        /// </summary>
        public const string RmiName_NotifySendChat = "";
        
        /// <summary>
        /// The rmiID of RMI JoinLaneAck.
        /// </summary>
        public const string RmiName_JoinLaneAck = "";
        
        /// <summary>
        /// The rmiID of RMI ReadyToStartReq.
        /// </summary>
        public const string RmiName_ReadyToStartReq = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartGame.
        /// </summary>
        public const string RmiName_NotifyStartGame = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredReadyTime.
        /// </summary>
        public const string RmiName_NotifyExpiredReadyTime = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredStartAckTime.
        /// </summary>
        public const string RmiName_NotifyExpiredStartAckTime = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayerLeave.
        /// </summary>
        public const string RmiName_NotifyPlayerLeave = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredRemainTime.
        /// </summary>
        public const string RmiName_NotifyExpiredRemainTime = "";
        
        /// <summary>
        /// The rmiID of RMI ReBattleAck.
        /// </summary>
        public const string RmiName_ReBattleAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredReBattleWaittingTime.
        /// </summary>
        public const string RmiName_NotifyExpiredReBattleWaittingTime = "";
        
        /// <summary>
        /// The rmiID of RMI UseItemAck.
        /// </summary>
        public const string RmiName_UseItemAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyBallPath.
        /// </summary>
        public const string RmiName_NotifyBallPath = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPinPath.
        /// </summary>
        public const string RmiName_NotifyPinPath = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayResult.
        /// </summary>
        public const string RmiName_NotifyPlayResult = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyNextPlayer.
        /// </summary>
        public const string RmiName_NotifyNextPlayer = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyGameResult.
        /// </summary>
        public const string RmiName_NotifyGameResult = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeChip.
        /// </summary>
        public const string RmiName_NotifyChangeChip = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeGold.
        /// </summary>
        public const string RmiName_NotifyChangeGold = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeExp.
        /// </summary>
        public const string RmiName_NotifyChangeExp = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyLevelUp.
        /// </summary>
        public const string RmiName_NotifyLevelUp = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeTicket.
        /// </summary>
        public const string RmiName_NotifyChangeTicket = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeLadderPoint.
        /// </summary>
        public const string RmiName_NotifyChangeLadderPoint = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeGrade.
        /// </summary>
        public const string RmiName_NotifyChangeGrade = "";
        
        /// <summary>
        /// The rmiID of RMI StageUserCntAck.
        /// </summary>
        public const string RmiName_StageUserCntAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryBallPath.
        /// </summary>
        public const string RmiName_NotifyBinaryBallPath = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryPinPath.
        /// </summary>
        public const string RmiName_NotifyBinaryPinPath = "";
        
        /// <summary>
        /// The rmiID of RMI RefreshActorDataAck.
        /// </summary>
        public const string RmiName_RefreshActorDataAck = "";
        
        /// <summary>
        /// The rmiID of RMI PlaySlotMachineAck.
        /// </summary>
        public const string RmiName_PlaySlotMachineAck = "";
        
        /// <summary>
        /// The rmiID of RMI CollectChipAck.
        /// </summary>
        public const string RmiName_CollectChipAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPayReward.
        /// </summary>
        public const string RmiName_NotifyPayReward = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyAchievementComplete.
        /// </summary>
        public const string RmiName_NotifyAchievementComplete = "";
        
        /// <summary>
        /// The rmiID of RMI SendFriendsInfo.
        /// </summary>
        public const string RmiName_SendFriendsInfo = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyOnlineFriends.
        /// </summary>
        public const string RmiName_NotifyOnlineFriends = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeFriendOnlineState.
        /// </summary>
        public const string RmiName_NotifyChangeFriendOnlineState = "";
        
        /// <summary>
        /// The rmiID of RMI InviteInGameFriendAck.
        /// </summary>
        public const string RmiName_InviteInGameFriendAck = "";
        
        /// <summary>
        /// The rmiID of RMI AcceptInviteInGameFriendAck.
        /// </summary>
        public const string RmiName_AcceptInviteInGameFriendAck = "";
        
        /// <summary>
        /// The rmiID of RMI RefuseInviteInGameFriendAck.
        /// </summary>
        public const string RmiName_RefuseInviteInGameFriendAck = "";
        
        /// <summary>
        /// The rmiID of RMI BlockFriendAck.
        /// </summary>
        public const string RmiName_BlockFriendAck = "";
        
        /// <summary>
        /// The rmiID of RMI UnBlockFriendAck.
        /// </summary>
        public const string RmiName_UnBlockFriendAck = "";
        
        /// <summary>
        /// The rmiID of RMI JoinFriendBattleAck.
        /// </summary>
        public const string RmiName_JoinFriendBattleAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyReceiveFriendBattle.
        /// </summary>
        public const string RmiName_NotifyReceiveFriendBattle = "";
        
        /// <summary>
        /// The rmiID of RMI AcceptFriendBattleAck.
        /// </summary>
        public const string RmiName_AcceptFriendBattleAck = "";
        
        /// <summary>
        /// The rmiID of RMI RefuseFriendBattleAck.
        /// </summary>
        public const string RmiName_RefuseFriendBattleAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyRefuseFriendBattle.
        /// </summary>
        public const string RmiName_NotifyRefuseFriendBattle = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredFriendBattleWaittingTime.
        /// </summary>
        public const string RmiName_NotifyExpiredFriendBattleWaittingTime = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyCancelFriendBattleByRequester.
        /// </summary>
        public const string RmiName_NotifyCancelFriendBattleByRequester = "";
        
        /// <summary>
        /// The rmiID of RMI ChangeInGameEquipBallAck.
        /// </summary>
        public const string RmiName_ChangeInGameEquipBallAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyRankingSeasonInfoAck.
        /// </summary>
        public const string RmiName_NotifyRankingSeasonInfoAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayerRankingInfoAck.
        /// </summary>
        public const string RmiName_NotifyPlayerRankingInfoAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyRankingList.
        /// </summary>
        public const string RmiName_NotifyRankingList = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayerRankingHistoryAck.
        /// </summary>
        public const string RmiName_NotifyPlayerRankingHistoryAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPayPeriodicReward.
        /// </summary>
        public const string RmiName_NotifyPayPeriodicReward = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyNewBallPath.
        /// </summary>
        public const string RmiName_NotifyNewBallPath = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyNewPinPath.
        /// </summary>
        public const string RmiName_NotifyNewPinPath = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryRoundPath.
        /// </summary>
        public const string RmiName_NotifyBinaryRoundPath = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyMoveGameServer.
        /// </summary>
        public const string RmiName_NotifyMoveGameServer = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyRoulette.
        /// </summary>
        public const string RmiName_NotifyRoulette = "";
        
        /// <summary>
        /// The rmiID of RMI NotifySingleStagePlayInfo.
        /// </summary>
        public const string RmiName_NotifySingleStagePlayInfo = "";
        
        /// <summary>
        /// The rmiID of RMI BuyInGameEquipBallAck.
        /// </summary>
        public const string RmiName_BuyInGameEquipBallAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeConsumeItem.
        /// </summary>
        public const string RmiName_NotifyChangeConsumeItem = "";
        
        /// <summary>
        /// The rmiID of RMI NotifySystemPopUp.
        /// </summary>
        public const string RmiName_NotifySystemPopUp = "";
        
        /// <summary>
        /// The rmiID of RMI NotifySearchPlayer.
        /// </summary>
        public const string RmiName_NotifySearchPlayer = "";
        
        /// <summary>
        /// The rmiID of RMI UserPingAck.
        /// </summary>
        public const string RmiName_UserPingAck = "";
        
        /// <summary>
        /// The rmiID of RMI RollBackFrameAck.
        /// </summary>
        public const string RmiName_RollBackFrameAck = "";
        
        /// <summary>
        /// The rmiID of RMI ChangeInGameEquipPinAck.
        /// </summary>
        public const string RmiName_ChangeInGameEquipPinAck = "";
        
        /// <summary>
        /// The rmiID of RMI BuyInGameEquipPinAck.
        /// </summary>
        public const string RmiName_BuyInGameEquipPinAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyMissionProgress.
        /// </summary>
        public const string RmiName_NotifyMissionProgress = "";
        
        /// <summary>
        /// The rmiID of RMI ChangeInGameEquipLaneAck.
        /// </summary>
        public const string RmiName_ChangeInGameEquipLaneAck = "";
        
        /// <summary>
        /// The rmiID of RMI BuyInGameEquipLaneAck.
        /// </summary>
        public const string RmiName_BuyInGameEquipLaneAck = "";
        
        /// <summary>
        /// The rmiID of RMI RewardPinPieceAck.
        /// </summary>
        public const string RmiName_RewardPinPieceAck = "";
        
        /// <summary>
        /// The rmiID of RMI RewardLanePieceAck.
        /// </summary>
        public const string RmiName_RewardLanePieceAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeDiamond.
        /// </summary>
        public const string RmiName_NotifyChangeDiamond = "";
        
        /// <summary>
        /// The rmiID of RMI MiniGameHiLowStartAck.
        /// </summary>
        public const string RmiName_MiniGameHiLowStartAck = "";
        
        /// <summary>
        /// The rmiID of RMI MiniGameHiLowPlayAck.
        /// </summary>
        public const string RmiName_MiniGameHiLowPlayAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyMiniGameHiLowRewardAck.
        /// </summary>
        public const string RmiName_NotifyMiniGameHiLowRewardAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyUseItemSkillAck.
        /// </summary>
        public const string RmiName_NotifyUseItemSkillAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeStaminaAck.
        /// </summary>
        public const string RmiName_NotifyChangeStaminaAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeInfo.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeInfo = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeState.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeState = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeReward.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeReward = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeJoinWait.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeJoinWait = "";
        
        /// <summary>
        /// The rmiID of RMI BuyCashStepCheckAck.
        /// </summary>
        public const string RmiName_BuyCashStepCheckAck = "";
        
        /// <summary>
        /// The rmiID of RMI BuyCashStepApplyAck.
        /// </summary>
        public const string RmiName_BuyCashStepApplyAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyGiftBoxAck.
        /// </summary>
        public const string RmiName_NotifyGiftBoxAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyInsertGift.
        /// </summary>
        public const string RmiName_NotifyInsertGift = "";
        
        /// <summary>
        /// The rmiID of RMI GiftBoxRecvAck.
        /// </summary>
        public const string RmiName_GiftBoxRecvAck = "";
        
        /// <summary>
        /// The rmiID of RMI GiftBoxSendAck.
        /// </summary>
        public const string RmiName_GiftBoxSendAck = "";
        
        /// <summary>
        /// The rmiID of RMI GiftBoxPesterAck.
        /// </summary>
        public const string RmiName_GiftBoxPesterAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeExpireTimeAck.
        /// </summary>
        public const string RmiName_NotifyChangeExpireTimeAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeFriendState.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeFriendState = "";
        
        /// <summary>
        /// The rmiID of RMI CashShopEventInfoAck.
        /// </summary>
        public const string RmiName_CashShopEventInfoAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyFacebookInviteFriendResult.
        /// </summary>
        public const string RmiName_NotifyFacebookInviteFriendResult = "";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingTopRankingAck.
        /// </summary>
        public const string RmiName_RequestJackpotKingTopRankingAck = "";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingSeasonInfoAck.
        /// </summary>
        public const string RmiName_RequestJackpotKingSeasonInfoAck = "";
        
        /// <summary>
        /// The rmiID of RMI JoinJackpotKingGameAck.
        /// </summary>
        public const string RmiName_JoinJackpotKingGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyNextPlayJackpotKingGame.
        /// </summary>
        public const string RmiName_NotifyNextPlayJackpotKingGame = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyEndJackpotKingGame.
        /// </summary>
        public const string RmiName_NotifyEndJackpotKingGame = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyJackpotKingEntityRecord.
        /// </summary>
        public const string RmiName_NotifyJackpotKingEntityRecord = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartJackpotKingSeason.
        /// </summary>
        public const string RmiName_NotifyStartJackpotKingSeason = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyEndJackpotKingSeason.
        /// </summary>
        public const string RmiName_NotifyEndJackpotKingSeason = "";
        
        /// <summary>
        /// The rmiID of RMI LeaveJackpotKingGameAck.
        /// </summary>
        public const string RmiName_LeaveJackpotKingGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartTournamentMatch.
        /// </summary>
        public const string RmiName_NotifyStartTournamentMatch = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryTurnPathForTournament.
        /// </summary>
        public const string RmiName_NotifyBinaryTurnPathForTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyResultTurnForTournament.
        /// </summary>
        public const string RmiName_NotifyResultTurnForTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartDeathMatchForTournament.
        /// </summary>
        public const string RmiName_NotifyStartDeathMatchForTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyResultMatchForTournament.
        /// </summary>
        public const string RmiName_NotifyResultMatchForTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyResultTournament.
        /// </summary>
        public const string RmiName_NotifyResultTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyEndTournament.
        /// </summary>
        public const string RmiName_NotifyEndTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyReadyToStartTournamentMatch.
        /// </summary>
        public const string RmiName_NotifyReadyToStartTournamentMatch = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyThrowBallPathForTournament.
        /// </summary>
        public const string RmiName_NotifyThrowBallPathForTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyFallPinPathForTournament.
        /// </summary>
        public const string RmiName_NotifyFallPinPathForTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyTournamentMatchHistory.
        /// </summary>
        public const string RmiName_NotifyTournamentMatchHistory = "";
        
        /// <summary>
        /// The rmiID of RMI JoinTournamentAck.
        /// </summary>
        public const string RmiName_JoinTournamentAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyCompleteJoinTournament.
        /// </summary>
        public const string RmiName_NotifyCompleteJoinTournament = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeTournament2RoundTicket.
        /// </summary>
        public const string RmiName_NotifyChangeTournament2RoundTicket = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyNewBallPathForTrickShot.
        /// </summary>
        public const string RmiName_NotifyNewBallPathForTrickShot = "";
        
        /// <summary>
        /// The rmiID of RMI RequestBowlingRushGameInfoAck.
        /// </summary>
        public const string RmiName_RequestBowlingRushGameInfoAck = "";
        
        /// <summary>
        /// The rmiID of RMI ContinueBowlingRushGameAck.
        /// </summary>
        public const string RmiName_ContinueBowlingRushGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI JoinBowlingRushGameAck.
        /// </summary>
        public const string RmiName_JoinBowlingRushGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI EndBowlingRushGameAck.
        /// </summary>
        public const string RmiName_EndBowlingRushGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingSeasonInfoAckVer2.
        /// </summary>
        public const string RmiName_RequestJackpotKingSeasonInfoAckVer2 = "";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingTopRankingAckVer2.
        /// </summary>
        public const string RmiName_RequestJackpotKingTopRankingAckVer2 = "";
        
        /// <summary>
        /// The rmiID of RMI RewardFyberAck.
        /// </summary>
        public const string RmiName_RewardFyberAck = "";
        
        /// <summary>
        /// The rmiID of RMI ChangeGameServerReq.
        /// </summary>
        public const string RmiName_ChangeGameServerReq = "";
        
        /// <summary>
        /// The rmiID of RMI ChallengeSagaSynchronizationAck.
        /// </summary>
        public const string RmiName_ChallengeSagaSynchronizationAck = "";
        
        /// <summary>
        /// The rmiID of RMI JoinChallengeSagaGameAck.
        /// </summary>
        public const string RmiName_JoinChallengeSagaGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI EndChallengeSagaGameAck.
        /// </summary>
        public const string RmiName_EndChallengeSagaGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI ContinueChallengeSagaGameAck.
        /// </summary>
        public const string RmiName_ContinueChallengeSagaGameAck = "";
        
        /// <summary>
        /// The rmiID of RMI SearchChallengeSagaMapInfoAck.
        /// </summary>
        public const string RmiName_SearchChallengeSagaMapInfoAck = "";
        
        /// <summary>
        /// The rmiID of RMI RestoreReceiptAck.
        /// </summary>
        public const string RmiName_RestoreReceiptAck = "";
        
        /// <summary>
        /// The rmiID of RMI ReadyToStartVer2Req.
        /// </summary>
        public const string RmiName_ReadyToStartVer2Req = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartTournamentMatchVer2.
        /// </summary>
        public const string RmiName_NotifyStartTournamentMatchVer2 = "";
        
        /// <summary>
        /// The rmiID of RMI BuyEquipGroupAck.
        /// </summary>
        public const string RmiName_BuyEquipGroupAck = "";
        
        /// <summary>
        /// The rmiID of RMI ChangeEquipGroupAck.
        /// </summary>
        public const string RmiName_ChangeEquipGroupAck = "";
        
        /// <summary>
        /// The rmiID of RMI ChangeEquipInteriorAck.
        /// </summary>
        public const string RmiName_ChangeEquipInteriorAck = "";
        
        /// <summary>
        /// The rmiID of RMI PayNonExpendableItemAck.
        /// </summary>
        public const string RmiName_PayNonExpendableItemAck = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeStage.
        /// </summary>
        public const string RmiName_NotifyChangeStage = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyLoginPushToFBFriend.
        /// </summary>
        public const string RmiName_NotifyLoginPushToFBFriend = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyOnlineFriendsVer2.
        /// </summary>
        public const string RmiName_NotifyOnlineFriendsVer2 = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyAbsentMessageFriend.
        /// </summary>
        public const string RmiName_NotifyAbsentMessageFriend = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayPinExpansionResult.
        /// </summary>
        public const string RmiName_NotifyPlayPinExpansionResult = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartQuickFireGame.
        /// </summary>
        public const string RmiName_NotifyStartQuickFireGame = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayQuickFireResult.
        /// </summary>
        public const string RmiName_NotifyPlayQuickFireResult = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyOpponentPlayQuickFireResult.
        /// </summary>
        public const string RmiName_NotifyOpponentPlayQuickFireResult = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyQuickFireGameResult.
        /// </summary>
        public const string RmiName_NotifyQuickFireGameResult = "";
        
        /// <summary>
        /// The rmiID of RMI NotifyFirstPurchaseState.
        /// </summary>
        public const string RmiName_NotifyFirstPurchaseState = "";
        
        /// <summary>
        /// The rmiID of RMI First.
        /// </summary>
        public const string RmiName_First = "";
        
        /// <summary>
        /// Both invocation hooks and every handler slot below are private static fields. There is
        /// one copy per process, shared by every Stub instance. A value stored through one instance
        /// replaces the value that all others see, so two stubs in the same process cannot hold
        /// different handlers for the same message. This hook's type comes from the RmiStub base
        /// class rather than from this class.
        /// </summary>
        private static RmiStub.AfterRmiInvocationDelegate m_afterInvocation;
        
        /// <summary>
        /// Same static sharing as the after hook. Its type also comes from the RmiStub base class,
        /// so it stays in step with the base class and not with the message list here.
        /// </summary>
        private static RmiStub.BeforeRmiInvocationDelegate m_beforeInvocation;
        
        /// <summary>
        /// One slot per received message, in the same order as the RmiName constants above. That
        /// gives 147 slots, and every constant except RmiName_First has one. As static reference
        /// fields they start out null and stay null until something assigns them. Keeping this
        /// order matched to the constants makes a missing or extra slot easy to spot when a message
        /// is added.
        /// </summary>
        private static RequestLoginAckDelegate m_RequestLoginAck;
        
        private static NotifySendChatDelegate m_NotifySendChat;
        
        private static JoinLaneAckDelegate m_JoinLaneAck;
        
        /// <summary>
        /// The name ends in Req, but this slot still handles a message arriving from the server,
        /// like every slot in this stub. It is separate from m_ReadyToStartVer2Req, so a handler
        /// set on one never sees the other's messages.
        /// </summary>
        private static ReadyToStartReqDelegate m_ReadyToStartReq;
        
        private static NotifyStartGameDelegate m_NotifyStartGame;
        
        private static NotifyExpiredReadyTimeDelegate m_NotifyExpiredReadyTime;
        
        private static NotifyExpiredStartAckTimeDelegate m_NotifyExpiredStartAckTime;
        
        private static NotifyPlayerLeaveDelegate m_NotifyPlayerLeave;
        
        private static NotifyExpiredRemainTimeDelegate m_NotifyExpiredRemainTime;
        
        private static ReBattleAckDelegate m_ReBattleAck;
        
        private static NotifyExpiredReBattleWaittingTimeDelegate m_NotifyExpiredReBattleWaittingTime;
        
        private static UseItemAckDelegate m_UseItemAck;
        
        /// <summary>
        /// Ball and pin paths arrive through several distinct messages: plain, Binary, New, round,
        /// turn and tournament forms, plus a trick-shot ball form. Each has its own slot. A handler
        /// stored here receives only this one form, so code that must react to every path update
        /// has to be set on each slot it needs.
        /// </summary>
        private static NotifyBallPathDelegate m_NotifyBallPath;
        
        private static NotifyPinPathDelegate m_NotifyPinPath;
        
        private static NotifyPlayResultDelegate m_NotifyPlayResult;
        
        private static NotifyNextPlayerDelegate m_NotifyNextPlayer;
        
        private static NotifyGameResultDelegate m_NotifyGameResult;
        
        /// <summary>
        /// Each balance change has its own slot: chip, gold, exp, ticket, ladder point and grade
        /// here, with level-up between them. Diamond, stamina, consumable items and the tournament
        /// round ticket have slots further down. No single slot covers all currency changes.
        /// </summary>
        private static NotifyChangeChipDelegate m_NotifyChangeChip;
        
        private static NotifyChangeGoldDelegate m_NotifyChangeGold;
        
        private static NotifyChangeExpDelegate m_NotifyChangeExp;
        
        private static NotifyLevelUpDelegate m_NotifyLevelUp;
        
        private static NotifyChangeTicketDelegate m_NotifyChangeTicket;
        
        private static NotifyChangeLadderPointDelegate m_NotifyChangeLadderPoint;
        
        private static NotifyChangeGradeDelegate m_NotifyChangeGrade;
        
        private static StageUserCntAckDelegate m_StageUserCntAck;
        
        /// <summary>
        /// The Binary path slots are separate from the plain NotifyBallPath and NotifyPinPath slots
        /// above. Filling one pair leaves the other pair null.
        /// </summary>
        private static NotifyBinaryBallPathDelegate m_NotifyBinaryBallPath;
        
        private static NotifyBinaryPinPathDelegate m_NotifyBinaryPinPath;
        
        private static RefreshActorDataAckDelegate m_RefreshActorDataAck;
        
        private static PlaySlotMachineAckDelegate m_PlaySlotMachineAck;
        
        private static CollectChipAckDelegate m_CollectChipAck;
        
        private static NotifyPayRewardDelegate m_NotifyPayReward;
        
        private static NotifyAchievementCompleteDelegate m_NotifyAchievementComplete;
        
        private static SendFriendsInfoDelegate m_SendFriendsInfo;
        
        /// <summary>
        /// Kept apart from m_NotifyOnlineFriendsVer2. The two are independent fields, and setting
        /// one has no effect on the other.
        /// </summary>
        private static NotifyOnlineFriendsDelegate m_NotifyOnlineFriends;
        
        private static NotifyChangeFriendOnlineStateDelegate m_NotifyChangeFriendOnlineState;
        
        private static InviteInGameFriendAckDelegate m_InviteInGameFriendAck;
        
        private static AcceptInviteInGameFriendAckDelegate m_AcceptInviteInGameFriendAck;
        
        private static RefuseInviteInGameFriendAckDelegate m_RefuseInviteInGameFriendAck;
        
        private static BlockFriendAckDelegate m_BlockFriendAck;
        
        private static UnBlockFriendAckDelegate m_UnBlockFriendAck;
        
        /// <summary>
        /// The friend-battle messages each get their own slot, from the join acknowledgement
        /// through the accept, refuse, expiry and requester-cancel notices. A flow that waits for
        /// an outcome has to cover every one of these slots it relies on, because each ending
        /// arrives through a different field.
        /// </summary>
        private static JoinFriendBattleAckDelegate m_JoinFriendBattleAck;
        
        private static NotifyReceiveFriendBattleDelegate m_NotifyReceiveFriendBattle;
        
        private static AcceptFriendBattleAckDelegate m_AcceptFriendBattleAck;
        
        private static RefuseFriendBattleAckDelegate m_RefuseFriendBattleAck;
        
        private static NotifyRefuseFriendBattleDelegate m_NotifyRefuseFriendBattle;
        
        private static NotifyExpiredFriendBattleWaittingTimeDelegate m_NotifyExpiredFriendBattleWaittingTime;
        
        private static NotifyCancelFriendBattleByRequesterDelegate m_NotifyCancelFriendBattleByRequester;
        
        private static ChangeInGameEquipBallAckDelegate m_ChangeInGameEquipBallAck;
        
        private static NotifyRankingSeasonInfoAckDelegate m_NotifyRankingSeasonInfoAck;
        
        private static NotifyPlayerRankingInfoAckDelegate m_NotifyPlayerRankingInfoAck;
        
        private static NotifyRankingListDelegate m_NotifyRankingList;
        
        private static NotifyPlayerRankingHistoryAckDelegate m_NotifyPlayerRankingHistoryAck;
        
        private static NotifyPayPeriodicRewardDelegate m_NotifyPayPeriodicReward;
        
        /// <summary>
        /// The New path slots are a third pair, beside the plain and Binary ones. Each pair is
        /// stored and replaced on its own.
        /// </summary>
        private static NotifyNewBallPathDelegate m_NotifyNewBallPath;
        
        private static NotifyNewPinPathDelegate m_NotifyNewPinPath;
        
        private static NotifyBinaryRoundPathDelegate m_NotifyBinaryRoundPath;
        
        /// <summary>
        /// This is distinct from m_ChangeGameServerReq further down. The two server-move messages
        /// never share a handler through these fields.
        /// </summary>
        private static NotifyMoveGameServerDelegate m_NotifyMoveGameServer;
        
        private static NotifyRouletteDelegate m_NotifyRoulette;
        
        private static NotifySingleStagePlayInfoDelegate m_NotifySingleStagePlayInfo;
        
        private static BuyInGameEquipBallAckDelegate m_BuyInGameEquipBallAck;
        
        private static NotifyChangeConsumeItemDelegate m_NotifyChangeConsumeItem;
        
        private static NotifySystemPopUpDelegate m_NotifySystemPopUp;
        
        private static NotifySearchPlayerDelegate m_NotifySearchPlayer;
        
        private static UserPingAckDelegate m_UserPingAck;
        
        private static RollBackFrameAckDelegate m_RollBackFrameAck;
        
        private static ChangeInGameEquipPinAckDelegate m_ChangeInGameEquipPinAck;
        
        private static BuyInGameEquipPinAckDelegate m_BuyInGameEquipPinAck;
        
        private static NotifyMissionProgressDelegate m_NotifyMissionProgress;
        
        private static ChangeInGameEquipLaneAckDelegate m_ChangeInGameEquipLaneAck;
        
        private static BuyInGameEquipLaneAckDelegate m_BuyInGameEquipLaneAck;
        
        private static RewardPinPieceAckDelegate m_RewardPinPieceAck;
        
        private static RewardLanePieceAckDelegate m_RewardLanePieceAck;
        
        /// <summary>
        /// The diamond change sits apart from the chip, gold and exp slots above. A balance view
        /// has to be set here too if it should track diamonds.
        /// </summary>
        private static NotifyChangeDiamondDelegate m_NotifyChangeDiamond;
        
        /// <summary>
        /// The HiLow mini-game uses three separate slots: start, play and reward. Each one holds
        /// its own handler.
        /// </summary>
        private static MiniGameHiLowStartAckDelegate m_MiniGameHiLowStartAck;
        
        private static MiniGameHiLowPlayAckDelegate m_MiniGameHiLowPlayAck;
        
        private static NotifyMiniGameHiLowRewardAckDelegate m_NotifyMiniGameHiLowRewardAck;
        
        private static NotifyUseItemSkillAckDelegate m_NotifyUseItemSkillAck;
        
        private static NotifyChangeStaminaAckDelegate m_NotifyChangeStaminaAck;
        
        private static NotifyWeeklyChallengeInfoDelegate m_NotifyWeeklyChallengeInfo;
        
        private static NotifyWeeklyChallengeStateDelegate m_NotifyWeeklyChallengeState;
        
        private static NotifyWeeklyChallengeRewardDelegate m_NotifyWeeklyChallengeReward;
        
        private static NotifyWeeklyChallengeJoinWaitDelegate m_NotifyWeeklyChallengeJoinWait;
        
        /// <summary>
        /// The check step and the apply step of a cash purchase are separate slots. A handler set
        /// on the check slot does not receive the apply result.
        /// </summary>
        private static BuyCashStepCheckAckDelegate m_BuyCashStepCheckAck;
        
        private static BuyCashStepApplyAckDelegate m_BuyCashStepApplyAck;
        
        /// <summary>
        /// The gift-box list, new-gift notice, receive, send and pester acknowledgements each have
        /// their own slot. None of them forwards to another.
        /// </summary>
        private static NotifyGiftBoxAckDelegate m_NotifyGiftBoxAck;
        
        private static NotifyInsertGiftDelegate m_NotifyInsertGift;
        
        private static GiftBoxRecvAckDelegate m_GiftBoxRecvAck;
        
        private static GiftBoxSendAckDelegate m_GiftBoxSendAck;
        
        private static GiftBoxPesterAckDelegate m_GiftBoxPesterAck;
        
        private static NotifyChangeExpireTimeAckDelegate m_NotifyChangeExpireTimeAck;
        
        private static NotifyWeeklyChallengeFriendStateDelegate m_NotifyWeeklyChallengeFriendState;
        
        private static CashShopEventInfoAckDelegate m_CashShopEventInfoAck;
        
        private static NotifyFacebookInviteFriendResultDelegate m_NotifyFacebookInviteFriendResult;
        
        /// <summary>
        /// The first-version jackpot ranking and season slots are independent of the Ver2 slots
        /// further down. Assigning the Ver2 handlers leaves these two unchanged.
        /// </summary>
        private static RequestJackpotKingTopRankingAckDelegate m_RequestJackpotKingTopRankingAck;
        
        private static RequestJackpotKingSeasonInfoAckDelegate m_RequestJackpotKingSeasonInfoAck;
        
        /// <summary>
        /// The jackpot game and season slots run from join to leave. Each start or end notice
        /// arrives through a different field.
        /// </summary>
        private static JoinJackpotKingGameAckDelegate m_JoinJackpotKingGameAck;
        
        private static NotifyNextPlayJackpotKingGameDelegate m_NotifyNextPlayJackpotKingGame;
        
        private static NotifyEndJackpotKingGameDelegate m_NotifyEndJackpotKingGame;
        
        private static NotifyJackpotKingEntityRecordDelegate m_NotifyJackpotKingEntityRecord;
        
        private static NotifyStartJackpotKingSeasonDelegate m_NotifyStartJackpotKingSeason;
        
        private static NotifyEndJackpotKingSeasonDelegate m_NotifyEndJackpotKingSeason;
        
        private static LeaveJackpotKingGameAckDelegate m_LeaveJackpotKingGameAck;
        
        /// <summary>
        /// This is separate from m_NotifyStartTournamentMatchVer2. Setting one leaves the other
        /// unchanged.
        /// </summary>
        private static NotifyStartTournamentMatchDelegate m_NotifyStartTournamentMatch;
        
        /// <summary>
        /// The tournament turn, throw and fall path slots are separate from the general ball and
        /// pin path slots above. A match-path handler set earlier in the list does not see
        /// tournament paths.
        /// </summary>
        private static NotifyBinaryTurnPathForTournamentDelegate m_NotifyBinaryTurnPathForTournament;
        
        private static NotifyResultTurnForTournamentDelegate m_NotifyResultTurnForTournament;
        
        /// <summary>
        /// Tournament results come in three levels, each with its own slot: per turn, per match and
        /// for the whole tournament. The end notice is a fourth, separate slot.
        /// </summary>
        private static NotifyStartDeathMatchForTournamentDelegate m_NotifyStartDeathMatchForTournament;
        
        private static NotifyResultMatchForTournamentDelegate m_NotifyResultMatchForTournament;
        
        private static NotifyResultTournamentDelegate m_NotifyResultTournament;
        
        private static NotifyEndTournamentDelegate m_NotifyEndTournament;
        
        private static NotifyReadyToStartTournamentMatchDelegate m_NotifyReadyToStartTournamentMatch;
        
        private static NotifyThrowBallPathForTournamentDelegate m_NotifyThrowBallPathForTournament;
        
        private static NotifyFallPinPathForTournamentDelegate m_NotifyFallPinPathForTournament;
        
        private static NotifyTournamentMatchHistoryDelegate m_NotifyTournamentMatchHistory;
        
        private static JoinTournamentAckDelegate m_JoinTournamentAck;
        
        private static NotifyCompleteJoinTournamentDelegate m_NotifyCompleteJoinTournament;
        
        private static NotifyChangeTournament2RoundTicketDelegate m_NotifyChangeTournament2RoundTicket;
        
        /// <summary>
        /// The trick-shot ball path is one more path form with its own slot, apart from the other
        /// New path slots.
        /// </summary>
        private static NotifyNewBallPathForTrickShotDelegate m_NotifyNewBallPathForTrickShot;
        
        /// <summary>
        /// The rush game uses four slots, for info, continue, join and end. Each one is assigned on
        /// its own.
        /// </summary>
        private static RequestBowlingRushGameInfoAckDelegate m_RequestBowlingRushGameInfoAck;
        
        private static ContinueBowlingRushGameAckDelegate m_ContinueBowlingRushGameAck;
        
        private static JoinBowlingRushGameAckDelegate m_JoinBowlingRushGameAck;
        
        private static EndBowlingRushGameAckDelegate m_EndBowlingRushGameAck;
        
        /// <summary>
        /// The Ver2 jackpot season and ranking slots are independent of the earlier first-version
        /// pair. Each pair is only filled if it is assigned directly.
        /// </summary>
        private static RequestJackpotKingSeasonInfoAckVer2Delegate m_RequestJackpotKingSeasonInfoAckVer2;
        
        private static RequestJackpotKingTopRankingAckVer2Delegate m_RequestJackpotKingTopRankingAckVer2;
        
        private static RewardFyberAckDelegate m_RewardFyberAck;
        
        /// <summary>
        /// Despite the Req name, this slot handles an incoming message, just like
        /// m_ReadyToStartReq.
        /// </summary>
        private static ChangeGameServerReqDelegate m_ChangeGameServerReq;
        
        /// <summary>
        /// The saga game uses separate slots for sync, join, end, continue and map search. None of
        /// them shares a handler with the others.
        /// </summary>
        private static ChallengeSagaSynchronizationAckDelegate m_ChallengeSagaSynchronizationAck;
        
        private static JoinChallengeSagaGameAckDelegate m_JoinChallengeSagaGameAck;
        
        private static EndChallengeSagaGameAckDelegate m_EndChallengeSagaGameAck;
        
        private static ContinueChallengeSagaGameAckDelegate m_ContinueChallengeSagaGameAck;
        
        private static SearchChallengeSagaMapInfoAckDelegate m_SearchChallengeSagaMapInfoAck;
        
        private static RestoreReceiptAckDelegate m_RestoreReceiptAck;
        
        /// <summary>
        /// This is kept apart from m_ReadyToStartReq. Both slots may need handlers when either
        /// message can arrive.
        /// </summary>
        private static ReadyToStartVer2ReqDelegate m_ReadyToStartVer2Req;
        
        private static NotifyStartTournamentMatchVer2Delegate m_NotifyStartTournamentMatchVer2;
        
        /// <summary>
        /// Buying and changing an equip group use two separate slots. The interior change has its
        /// own slot as well.
        /// </summary>
        private static BuyEquipGroupAckDelegate m_BuyEquipGroupAck;
        
        private static ChangeEquipGroupAckDelegate m_ChangeEquipGroupAck;
        
        private static ChangeEquipInteriorAckDelegate m_ChangeEquipInteriorAck;
        
        private static PayNonExpendableItemAckDelegate m_PayNonExpendableItemAck;
        
        private static NotifyChangeStageDelegate m_NotifyChangeStage;
        
        private static NotifyLoginPushToFBFriendDelegate m_NotifyLoginPushToFBFriend;
        
        /// <summary>
        /// This is independent of the earlier m_NotifyOnlineFriends slot, so a handler stored there
        /// is not reused for this message.
        /// </summary>
        private static NotifyOnlineFriendsVer2Delegate m_NotifyOnlineFriendsVer2;
        
        private static NotifyAbsentMessageFriendDelegate m_NotifyAbsentMessageFriend;
        
        private static NotifyPlayPinExpansionResultDelegate m_NotifyPlayPinExpansionResult;
        
        /// <summary>
        /// The quick-fire game uses four slots: start, own result, opponent result and game result.
        /// The opponent's result never arrives through the own-result slot.
        /// </summary>
        private static NotifyStartQuickFireGameDelegate m_NotifyStartQuickFireGame;
        
        private static NotifyPlayQuickFireResultDelegate m_NotifyPlayQuickFireResult;
        
        private static NotifyOpponentPlayQuickFireResultDelegate m_NotifyOpponentPlayQuickFireResult;
        
        private static NotifyQuickFireGameResultDelegate m_NotifyQuickFireGameResult;
        
        /// <summary>
        /// This is the last slot, and it lines up with the last named message before RmiName_First.
        /// A newly added message keeps the one-to-one order only if its slot is added in the
        /// matching position.
        /// </summary>
        private static NotifyFirstPurchaseStateDelegate m_NotifyFirstPurchaseState;
    }
}
