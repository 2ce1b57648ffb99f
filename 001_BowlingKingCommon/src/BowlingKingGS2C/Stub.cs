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
        public const string RmiName_RequestLoginAck = "RequestLoginAck";
        
        /// <summary>
        /// The rmiID of RMI NotifySendChat.
        /// </summary>
        public const string RmiName_NotifySendChat = "NotifySendChat";
        
        /// <summary>
        /// The rmiID of RMI JoinLaneAck.
        /// </summary>
        public const string RmiName_JoinLaneAck = "JoinLaneAck";
        
        /// <summary>
        /// The rmiID of RMI ReadyToStartReq.
        /// </summary>
        public const string RmiName_ReadyToStartReq = "ReadyToStartReq";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartGame.
        /// </summary>
        public const string RmiName_NotifyStartGame = "NotifyStartGame";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredReadyTime.
        /// </summary>
        public const string RmiName_NotifyExpiredReadyTime = "NotifyExpiredReadyTime";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredStartAckTime.
        /// </summary>
        public const string RmiName_NotifyExpiredStartAckTime = "NotifyExpiredStartAckTime";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayerLeave.
        /// </summary>
        public const string RmiName_NotifyPlayerLeave = "NotifyPlayerLeave";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredRemainTime.
        /// </summary>
        public const string RmiName_NotifyExpiredRemainTime = "NotifyExpiredRemainTime";
        
        /// <summary>
        /// The rmiID of RMI ReBattleAck.
        /// </summary>
        public const string RmiName_ReBattleAck = "ReBattleAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredReBattleWaittingTime.
        /// </summary>
        public const string RmiName_NotifyExpiredReBattleWaittingTime = "NotifyExpiredReBattleWaittingTime";
        
        /// <summary>
        /// The rmiID of RMI UseItemAck.
        /// </summary>
        public const string RmiName_UseItemAck = "UseItemAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyBallPath.
        /// </summary>
        public const string RmiName_NotifyBallPath = "NotifyBallPath";
        
        /// <summary>
        /// The rmiID of RMI NotifyPinPath.
        /// </summary>
        public const string RmiName_NotifyPinPath = "NotifyPinPath";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayResult.
        /// </summary>
        public const string RmiName_NotifyPlayResult = "NotifyPlayResult";
        
        /// <summary>
        /// The rmiID of RMI NotifyNextPlayer.
        /// </summary>
        public const string RmiName_NotifyNextPlayer = "NotifyNextPlayer";
        
        /// <summary>
        /// The rmiID of RMI NotifyGameResult.
        /// </summary>
        public const string RmiName_NotifyGameResult = "NotifyGameResult";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeChip.
        /// </summary>
        public const string RmiName_NotifyChangeChip = "NotifyChangeChip";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeGold.
        /// </summary>
        public const string RmiName_NotifyChangeGold = "NotifyChangeGold";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeExp.
        /// </summary>
        public const string RmiName_NotifyChangeExp = "NotifyChangeExp";
        
        /// <summary>
        /// The rmiID of RMI NotifyLevelUp.
        /// </summary>
        public const string RmiName_NotifyLevelUp = "NotifyLevelUp";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeTicket.
        /// </summary>
        public const string RmiName_NotifyChangeTicket = "NotifyChangeTicket";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeLadderPoint.
        /// </summary>
        public const string RmiName_NotifyChangeLadderPoint = "NotifyChangeLadderPoint";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeGrade.
        /// </summary>
        public const string RmiName_NotifyChangeGrade = "NotifyChangeGrade";
        
        /// <summary>
        /// The rmiID of RMI StageUserCntAck.
        /// </summary>
        public const string RmiName_StageUserCntAck = "StageUserCntAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryBallPath.
        /// </summary>
        public const string RmiName_NotifyBinaryBallPath = "NotifyBinaryBallPath";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryPinPath.
        /// </summary>
        public const string RmiName_NotifyBinaryPinPath = "NotifyBinaryPinPath";
        
        /// <summary>
        /// The rmiID of RMI RefreshActorDataAck.
        /// </summary>
        public const string RmiName_RefreshActorDataAck = "RefreshActorDataAck";
        
        /// <summary>
        /// The rmiID of RMI PlaySlotMachineAck.
        /// </summary>
        public const string RmiName_PlaySlotMachineAck = "PlaySlotMachineAck";
        
        /// <summary>
        /// The rmiID of RMI CollectChipAck.
        /// </summary>
        public const string RmiName_CollectChipAck = "CollectChipAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyPayReward.
        /// </summary>
        public const string RmiName_NotifyPayReward = "NotifyPayReward";
        
        /// <summary>
        /// The rmiID of RMI NotifyAchievementComplete.
        /// </summary>
        public const string RmiName_NotifyAchievementComplete = "NotifyAchievementComplete";
        
        /// <summary>
        /// The rmiID of RMI SendFriendsInfo.
        /// </summary>
        public const string RmiName_SendFriendsInfo = "SendFriendsInfo";
        
        /// <summary>
        /// The rmiID of RMI NotifyOnlineFriends.
        /// </summary>
        public const string RmiName_NotifyOnlineFriends = "NotifyOnlineFriends";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeFriendOnlineState.
        /// </summary>
        public const string RmiName_NotifyChangeFriendOnlineState = "NotifyChangeFriendOnlineState";
        
        /// <summary>
        /// The rmiID of RMI InviteInGameFriendAck.
        /// </summary>
        public const string RmiName_InviteInGameFriendAck = "InviteInGameFriendAck";
        
        /// <summary>
        /// The rmiID of RMI AcceptInviteInGameFriendAck.
        /// </summary>
        public const string RmiName_AcceptInviteInGameFriendAck = "AcceptInviteInGameFriendAck";
        
        /// <summary>
        /// The rmiID of RMI RefuseInviteInGameFriendAck.
        /// </summary>
        public const string RmiName_RefuseInviteInGameFriendAck = "RefuseInviteInGameFriendAck";
        
        /// <summary>
        /// The rmiID of RMI BlockFriendAck.
        /// </summary>
        public const string RmiName_BlockFriendAck = "BlockFriendAck";
        
        /// <summary>
        /// The rmiID of RMI UnBlockFriendAck.
        /// </summary>
        public const string RmiName_UnBlockFriendAck = "UnBlockFriendAck";
        
        /// <summary>
        /// The rmiID of RMI JoinFriendBattleAck.
        /// </summary>
        public const string RmiName_JoinFriendBattleAck = "JoinFriendBattleAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyReceiveFriendBattle.
        /// </summary>
        public const string RmiName_NotifyReceiveFriendBattle = "NotifyReceiveFriendBattle";
        
        /// <summary>
        /// The rmiID of RMI AcceptFriendBattleAck.
        /// </summary>
        public const string RmiName_AcceptFriendBattleAck = "AcceptFriendBattleAck";
        
        /// <summary>
        /// The rmiID of RMI RefuseFriendBattleAck.
        /// </summary>
        public const string RmiName_RefuseFriendBattleAck = "RefuseFriendBattleAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyRefuseFriendBattle.
        /// </summary>
        public const string RmiName_NotifyRefuseFriendBattle = "NotifyRefuseFriendBattle";
        
        /// <summary>
        /// The rmiID of RMI NotifyExpiredFriendBattleWaittingTime.
        /// </summary>
        public const string RmiName_NotifyExpiredFriendBattleWaittingTime = "NotifyExpiredFriendBattleWaittingTime";
        
        /// <summary>
        /// The rmiID of RMI NotifyCancelFriendBattleByRequester.
        /// </summary>
        public const string RmiName_NotifyCancelFriendBattleByRequester = "NotifyCancelFriendBattleByRequester";
        
        /// <summary>
        /// The rmiID of RMI ChangeInGameEquipBallAck.
        /// </summary>
        public const string RmiName_ChangeInGameEquipBallAck = "ChangeInGameEquipBallAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyRankingSeasonInfoAck.
        /// </summary>
        public const string RmiName_NotifyRankingSeasonInfoAck = "NotifyRankingSeasonInfoAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayerRankingInfoAck.
        /// </summary>
        public const string RmiName_NotifyPlayerRankingInfoAck = "NotifyPlayerRankingInfoAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyRankingList.
        /// </summary>
        public const string RmiName_NotifyRankingList = "NotifyRankingList";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayerRankingHistoryAck.
        /// </summary>
        public const string RmiName_NotifyPlayerRankingHistoryAck = "NotifyPlayerRankingHistoryAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyPayPeriodicReward.
        /// </summary>
        public const string RmiName_NotifyPayPeriodicReward = "NotifyPayPeriodicReward";
        
        /// <summary>
        /// The rmiID of RMI NotifyNewBallPath.
        /// </summary>
        public const string RmiName_NotifyNewBallPath = "NotifyNewBallPath";
        
        /// <summary>
        /// The rmiID of RMI NotifyNewPinPath.
        /// </summary>
        public const string RmiName_NotifyNewPinPath = "NotifyNewPinPath";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryRoundPath.
        /// </summary>
        public const string RmiName_NotifyBinaryRoundPath = "NotifyBinaryRoundPath";
        
        /// <summary>
        /// The rmiID of RMI NotifyMoveGameServer.
        /// </summary>
        public const string RmiName_NotifyMoveGameServer = "NotifyMoveGameServer";
        
        /// <summary>
        /// The rmiID of RMI NotifyRoulette.
        /// </summary>
        public const string RmiName_NotifyRoulette = "NotifyRoulette";
        
        /// <summary>
        /// The rmiID of RMI NotifySingleStagePlayInfo.
        /// </summary>
        public const string RmiName_NotifySingleStagePlayInfo = "NotifySingleStagePlayInfo";
        
        /// <summary>
        /// The rmiID of RMI BuyInGameEquipBallAck.
        /// </summary>
        public const string RmiName_BuyInGameEquipBallAck = "BuyInGameEquipBallAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeConsumeItem.
        /// </summary>
        public const string RmiName_NotifyChangeConsumeItem = "NotifyChangeConsumeItem";
        
        /// <summary>
        /// The rmiID of RMI NotifySystemPopUp.
        /// </summary>
        public const string RmiName_NotifySystemPopUp = "NotifySystemPopUp";
        
        /// <summary>
        /// The rmiID of RMI NotifySearchPlayer.
        /// </summary>
        public const string RmiName_NotifySearchPlayer = "NotifySearchPlayer";
        
        /// <summary>
        /// The rmiID of RMI UserPingAck.
        /// </summary>
        public const string RmiName_UserPingAck = "UserPingAck";
        
        /// <summary>
        /// The rmiID of RMI RollBackFrameAck.
        /// </summary>
        public const string RmiName_RollBackFrameAck = "RollBackFrameAck";
        
        /// <summary>
        /// The rmiID of RMI ChangeInGameEquipPinAck.
        /// </summary>
        public const string RmiName_ChangeInGameEquipPinAck = "ChangeInGameEquipPinAck";
        
        /// <summary>
        /// The rmiID of RMI BuyInGameEquipPinAck.
        /// </summary>
        public const string RmiName_BuyInGameEquipPinAck = "BuyInGameEquipPinAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyMissionProgress.
        /// </summary>
        public const string RmiName_NotifyMissionProgress = "NotifyMissionProgress";
        
        /// <summary>
        /// The rmiID of RMI ChangeInGameEquipLaneAck.
        /// </summary>
        public const string RmiName_ChangeInGameEquipLaneAck = "ChangeInGameEquipLaneAck";
        
        /// <summary>
        /// The rmiID of RMI BuyInGameEquipLaneAck.
        /// </summary>
        public const string RmiName_BuyInGameEquipLaneAck = "BuyInGameEquipLaneAck";
        
        /// <summary>
        /// The rmiID of RMI RewardPinPieceAck.
        /// </summary>
        public const string RmiName_RewardPinPieceAck = "RewardPinPieceAck";
        
        /// <summary>
        /// The rmiID of RMI RewardLanePieceAck.
        /// </summary>
        public const string RmiName_RewardLanePieceAck = "RewardLanePieceAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeDiamond.
        /// </summary>
        public const string RmiName_NotifyChangeDiamond = "NotifyChangeDiamond";
        
        /// <summary>
        /// The rmiID of RMI MiniGameHiLowStartAck.
        /// </summary>
        public const string RmiName_MiniGameHiLowStartAck = "MiniGameHiLowStartAck";
        
        /// <summary>
        /// The rmiID of RMI MiniGameHiLowPlayAck.
        /// </summary>
        public const string RmiName_MiniGameHiLowPlayAck = "MiniGameHiLowPlayAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyMiniGameHiLowRewardAck.
        /// </summary>
        public const string RmiName_NotifyMiniGameHiLowRewardAck = "NotifyMiniGameHiLowRewardAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyUseItemSkillAck.
        /// </summary>
        public const string RmiName_NotifyUseItemSkillAck = "NotifyUseItemSkillAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeStaminaAck.
        /// </summary>
        public const string RmiName_NotifyChangeStaminaAck = "NotifyChangeStaminaAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeInfo.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeInfo = "NotifyWeeklyChallengeInfo";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeState.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeState = "NotifyWeeklyChallengeState";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeReward.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeReward = "NotifyWeeklyChallengeReward";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeJoinWait.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeJoinWait = "NotifyWeeklyChallengeJoinWait";
        
        /// <summary>
        /// The rmiID of RMI BuyCashStepCheckAck.
        /// </summary>
        public const string RmiName_BuyCashStepCheckAck = "BuyCashStepCheckAck";
        
        /// <summary>
        /// The rmiID of RMI BuyCashStepApplyAck.
        /// </summary>
        public const string RmiName_BuyCashStepApplyAck = "BuyCashStepApplyAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyGiftBoxAck.
        /// </summary>
        public const string RmiName_NotifyGiftBoxAck = "NotifyGiftBoxAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyInsertGift.
        /// </summary>
        public const string RmiName_NotifyInsertGift = "NotifyInsertGift";
        
        /// <summary>
        /// The rmiID of RMI GiftBoxRecvAck.
        /// </summary>
        public const string RmiName_GiftBoxRecvAck = "GiftBoxRecvAck";
        
        /// <summary>
        /// The rmiID of RMI GiftBoxSendAck.
        /// </summary>
        public const string RmiName_GiftBoxSendAck = "GiftBoxSendAck";
        
        /// <summary>
        /// The rmiID of RMI GiftBoxPesterAck.
        /// </summary>
        public const string RmiName_GiftBoxPesterAck = "GiftBoxPesterAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeExpireTimeAck.
        /// </summary>
        public const string RmiName_NotifyChangeExpireTimeAck = "NotifyChangeExpireTimeAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyWeeklyChallengeFriendState.
        /// </summary>
        public const string RmiName_NotifyWeeklyChallengeFriendState = "NotifyWeeklyChallengeFriendState";
        
        /// <summary>
        /// The rmiID of RMI CashShopEventInfoAck.
        /// </summary>
        public const string RmiName_CashShopEventInfoAck = "CashShopEventInfoAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyFacebookInviteFriendResult.
        /// </summary>
        public const string RmiName_NotifyFacebookInviteFriendResult = "NotifyFacebookInviteFriendResult";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingTopRankingAck.
        /// </summary>
        public const string RmiName_RequestJackpotKingTopRankingAck = "RequestJackpotKingTopRankingAck";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingSeasonInfoAck.
        /// </summary>
        public const string RmiName_RequestJackpotKingSeasonInfoAck = "RequestJackpotKingSeasonInfoAck";
        
        /// <summary>
        /// The rmiID of RMI JoinJackpotKingGameAck.
        /// </summary>
        public const string RmiName_JoinJackpotKingGameAck = "JoinJackpotKingGameAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyNextPlayJackpotKingGame.
        /// </summary>
        public const string RmiName_NotifyNextPlayJackpotKingGame = "NotifyNextPlayJackpotKingGame";
        
        /// <summary>
        /// The rmiID of RMI NotifyEndJackpotKingGame.
        /// </summary>
        public const string RmiName_NotifyEndJackpotKingGame = "NotifyEndJackpotKingGame";
        
        /// <summary>
        /// The rmiID of RMI NotifyJackpotKingEntityRecord.
        /// </summary>
        public const string RmiName_NotifyJackpotKingEntityRecord = "NotifyJackpotKingEntityRecord";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartJackpotKingSeason.
        /// </summary>
        public const string RmiName_NotifyStartJackpotKingSeason = "NotifyStartJackpotKingSeason";
        
        /// <summary>
        /// The rmiID of RMI NotifyEndJackpotKingSeason.
        /// </summary>
        public const string RmiName_NotifyEndJackpotKingSeason = "NotifyEndJackpotKingSeason";
        
        /// <summary>
        /// The rmiID of RMI LeaveJackpotKingGameAck.
        /// </summary>
        public const string RmiName_LeaveJackpotKingGameAck = "LeaveJackpotKingGameAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartTournamentMatch.
        /// </summary>
        public const string RmiName_NotifyStartTournamentMatch = "NotifyStartTournamentMatch";
        
        /// <summary>
        /// The rmiID of RMI NotifyBinaryTurnPathForTournament.
        /// </summary>
        public const string RmiName_NotifyBinaryTurnPathForTournament = "NotifyBinaryTurnPathForTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyResultTurnForTournament.
        /// </summary>
        public const string RmiName_NotifyResultTurnForTournament = "NotifyResultTurnForTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartDeathMatchForTournament.
        /// </summary>
        public const string RmiName_NotifyStartDeathMatchForTournament = "NotifyStartDeathMatchForTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyResultMatchForTournament.
        /// </summary>
        public const string RmiName_NotifyResultMatchForTournament = "NotifyResultMatchForTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyResultTournament.
        /// </summary>
        public const string RmiName_NotifyResultTournament = "NotifyResultTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyEndTournament.
        /// </summary>
        public const string RmiName_NotifyEndTournament = "NotifyEndTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyReadyToStartTournamentMatch.
        /// </summary>
        public const string RmiName_NotifyReadyToStartTournamentMatch = "NotifyReadyToStartTournamentMatch";
        
        /// <summary>
        /// The rmiID of RMI NotifyThrowBallPathForTournament.
        /// </summary>
        public const string RmiName_NotifyThrowBallPathForTournament = "NotifyThrowBallPathForTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyFallPinPathForTournament.
        /// </summary>
        public const string RmiName_NotifyFallPinPathForTournament = "NotifyFallPinPathForTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyTournamentMatchHistory.
        /// </summary>
        public const string RmiName_NotifyTournamentMatchHistory = "NotifyTournamentMatchHistory";
        
        /// <summary>
        /// The rmiID of RMI JoinTournamentAck.
        /// </summary>
        public const string RmiName_JoinTournamentAck = "JoinTournamentAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyCompleteJoinTournament.
        /// </summary>
        public const string RmiName_NotifyCompleteJoinTournament = "NotifyCompleteJoinTournament";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeTournament2RoundTicket.
        /// </summary>
        public const string RmiName_NotifyChangeTournament2RoundTicket = "NotifyChangeTournament2RoundTicket";
        
        /// <summary>
        /// The rmiID of RMI NotifyNewBallPathForTrickShot.
        /// </summary>
        public const string RmiName_NotifyNewBallPathForTrickShot = "NotifyNewBallPathForTrickShot";
        
        /// <summary>
        /// The rmiID of RMI RequestBowlingRushGameInfoAck.
        /// </summary>
        public const string RmiName_RequestBowlingRushGameInfoAck = "RequestBowlingRushGameInfoAck";
        
        /// <summary>
        /// The rmiID of RMI ContinueBowlingRushGameAck.
        /// </summary>
        public const string RmiName_ContinueBowlingRushGameAck = "ContinueBowlingRushGameAck";
        
        /// <summary>
        /// The rmiID of RMI JoinBowlingRushGameAck.
        /// </summary>
        public const string RmiName_JoinBowlingRushGameAck = "JoinBowlingRushGameAck";
        
        /// <summary>
        /// The rmiID of RMI EndBowlingRushGameAck.
        /// </summary>
        public const string RmiName_EndBowlingRushGameAck = "EndBowlingRushGameAck";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingSeasonInfoAckVer2.
        /// </summary>
        public const string RmiName_RequestJackpotKingSeasonInfoAckVer2 = "RequestJackpotKingSeasonInfoAckVer2";
        
        /// <summary>
        /// The rmiID of RMI RequestJackpotKingTopRankingAckVer2.
        /// </summary>
        public const string RmiName_RequestJackpotKingTopRankingAckVer2 = "RequestJackpotKingTopRankingAckVer2";
        
        /// <summary>
        /// The rmiID of RMI RewardFyberAck.
        /// </summary>
        public const string RmiName_RewardFyberAck = "RewardFyberAck";
        
        /// <summary>
        /// The rmiID of RMI ChangeGameServerReq.
        /// </summary>
        public const string RmiName_ChangeGameServerReq = "ChangeGameServerReq";
        
        /// <summary>
        /// The rmiID of RMI ChallengeSagaSynchronizationAck.
        /// </summary>
        public const string RmiName_ChallengeSagaSynchronizationAck = "ChallengeSagaSynchronizationAck";
        
        /// <summary>
        /// The rmiID of RMI JoinChallengeSagaGameAck.
        /// </summary>
        public const string RmiName_JoinChallengeSagaGameAck = "JoinChallengeSagaGameAck";
        
        /// <summary>
        /// The rmiID of RMI EndChallengeSagaGameAck.
        /// </summary>
        public const string RmiName_EndChallengeSagaGameAck = "EndChallengeSagaGameAck";
        
        /// <summary>
        /// The rmiID of RMI ContinueChallengeSagaGameAck.
        /// </summary>
        public const string RmiName_ContinueChallengeSagaGameAck = "ContinueChallengeSagaGameAck";
        
        /// <summary>
        /// The rmiID of RMI SearchChallengeSagaMapInfoAck.
        /// </summary>
        public const string RmiName_SearchChallengeSagaMapInfoAck = "SearchChallengeSagaMapInfoAck";
        
        /// <summary>
        /// The rmiID of RMI RestoreReceiptAck.
        /// </summary>
        public const string RmiName_RestoreReceiptAck = "RestoreReceiptAck";
        
        /// <summary>
        /// The rmiID of RMI ReadyToStartVer2Req.
        /// </summary>
        public const string RmiName_ReadyToStartVer2Req = "ReadyToStartVer2Req";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartTournamentMatchVer2.
        /// </summary>
        public const string RmiName_NotifyStartTournamentMatchVer2 = "NotifyStartTournamentMatchVer2";
        
        /// <summary>
        /// The rmiID of RMI BuyEquipGroupAck.
        /// </summary>
        public const string RmiName_BuyEquipGroupAck = "BuyEquipGroupAck";
        
        /// <summary>
        /// The rmiID of RMI ChangeEquipGroupAck.
        /// </summary>
        public const string RmiName_ChangeEquipGroupAck = "ChangeEquipGroupAck";
        
        /// <summary>
        /// The rmiID of RMI ChangeEquipInteriorAck.
        /// </summary>
        public const string RmiName_ChangeEquipInteriorAck = "ChangeEquipInteriorAck";
        
        /// <summary>
        /// The rmiID of RMI PayNonExpendableItemAck.
        /// </summary>
        public const string RmiName_PayNonExpendableItemAck = "PayNonExpendableItemAck";
        
        /// <summary>
        /// The rmiID of RMI NotifyChangeStage.
        /// </summary>
        public const string RmiName_NotifyChangeStage = "NotifyChangeStage";
        
        /// <summary>
        /// The rmiID of RMI NotifyLoginPushToFBFriend.
        /// </summary>
        public const string RmiName_NotifyLoginPushToFBFriend = "NotifyLoginPushToFBFriend";
        
        /// <summary>
        /// The rmiID of RMI NotifyOnlineFriendsVer2.
        /// </summary>
        public const string RmiName_NotifyOnlineFriendsVer2 = "NotifyOnlineFriendsVer2";
        
        /// <summary>
        /// The rmiID of RMI NotifyAbsentMessageFriend.
        /// </summary>
        public const string RmiName_NotifyAbsentMessageFriend = "NotifyAbsentMessageFriend";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayPinExpansionResult.
        /// </summary>
        public const string RmiName_NotifyPlayPinExpansionResult = "NotifyPlayPinExpansionResult";
        
        /// <summary>
        /// The rmiID of RMI NotifyStartQuickFireGame.
        /// </summary>
        public const string RmiName_NotifyStartQuickFireGame = "NotifyStartQuickFireGame";
        
        /// <summary>
        /// The rmiID of RMI NotifyPlayQuickFireResult.
        /// </summary>
        public const string RmiName_NotifyPlayQuickFireResult = "NotifyPlayQuickFireResult";
        
        /// <summary>
        /// The rmiID of RMI NotifyOpponentPlayQuickFireResult.
        /// </summary>
        public const string RmiName_NotifyOpponentPlayQuickFireResult = "NotifyOpponentPlayQuickFireResult";
        
        /// <summary>
        /// The rmiID of RMI NotifyQuickFireGameResult.
        /// </summary>
        public const string RmiName_NotifyQuickFireGameResult = "NotifyQuickFireGameResult";
        
        /// <summary>
        /// The rmiID of RMI NotifyFirstPurchaseState.
        /// </summary>
        public const string RmiName_NotifyFirstPurchaseState = "NotifyFirstPurchaseState";
        
        /// <summary>
        /// The rmiID of RMI First.
        /// </summary>
        public const string RmiName_First = RmiName_RequestLoginAck;
        
        /// <summary>
        /// Both invocation hooks are private static fields, one copy per process. The decoders do
        /// not read them: they report to BeforeRmiInvocation and AfterRmiInvocation of the RmiStub
        /// base class. This hook's type comes from the RmiStub base class rather than from this
        /// class.
        /// </summary>
        private static RmiStub.AfterRmiInvocationDelegate m_afterInvocation;
        
        /// <summary>
        /// Same static sharing as the after hook. Its type also comes from the RmiStub base class,
        /// so it stays in step with the base class and not with the message list here.
        /// </summary>
        private static RmiStub.BeforeRmiInvocationDelegate m_beforeInvocation;
        
        /// <summary>
        /// One slot per received message, in the same order as the RmiName constants above. That
        /// gives 147 slots, and every constant except RmiName_First has one. Each is a public
        /// instance field that the decoder of the same name calls, set by the game on its own stub
        /// (m_stub.RequestLoginAck = OnRequestLoginAck). Until set it returns false, so the decoder
        /// only raises the not-implemented warning. Keeping this
        /// order matched to the constants makes a missing or extra slot easy to spot when a message
        /// is added.
        /// </summary>
        public RequestLoginAckDelegate RequestLoginAck = delegate { return false; };
        
        public NotifySendChatDelegate NotifySendChat = delegate { return false; };
        
        public JoinLaneAckDelegate JoinLaneAck = delegate { return false; };
        
        /// <summary>
        /// The name ends in Req, but this slot still handles a message arriving from the server,
        /// like every slot in this stub. It is separate from ReadyToStartVer2Req, so a handler
        /// set on one never sees the other's messages.
        /// </summary>
        public ReadyToStartReqDelegate ReadyToStartReq = delegate { return false; };
        
        public NotifyStartGameDelegate NotifyStartGame = delegate { return false; };
        
        public NotifyExpiredReadyTimeDelegate NotifyExpiredReadyTime = delegate { return false; };
        
        public NotifyExpiredStartAckTimeDelegate NotifyExpiredStartAckTime = delegate { return false; };
        
        public NotifyPlayerLeaveDelegate NotifyPlayerLeave = delegate { return false; };
        
        public NotifyExpiredRemainTimeDelegate NotifyExpiredRemainTime = delegate { return false; };
        
        public ReBattleAckDelegate ReBattleAck = delegate { return false; };
        
        public NotifyExpiredReBattleWaittingTimeDelegate NotifyExpiredReBattleWaittingTime = delegate { return false; };
        
        public UseItemAckDelegate UseItemAck = delegate { return false; };
        
        /// <summary>
        /// Ball and pin paths arrive through several distinct messages: plain, Binary, New, round,
        /// turn and tournament forms, plus a trick-shot ball form. Each has its own slot. A handler
        /// stored here receives only this one form, so code that must react to every path update
        /// has to be set on each slot it needs.
        /// </summary>
        public NotifyBallPathDelegate NotifyBallPath = delegate { return false; };
        
        public NotifyPinPathDelegate NotifyPinPath = delegate { return false; };
        
        public NotifyPlayResultDelegate NotifyPlayResult = delegate { return false; };
        
        public NotifyNextPlayerDelegate NotifyNextPlayer = delegate { return false; };
        
        public NotifyGameResultDelegate NotifyGameResult = delegate { return false; };
        
        /// <summary>
        /// Each balance change has its own slot: chip, gold, exp, ticket, ladder point and grade
        /// here, with level-up between them. Diamond, stamina, consumable items and the tournament
        /// round ticket have slots further down. No single slot covers all currency changes.
        /// </summary>
        public NotifyChangeChipDelegate NotifyChangeChip = delegate { return false; };
        
        public NotifyChangeGoldDelegate NotifyChangeGold = delegate { return false; };
        
        public NotifyChangeExpDelegate NotifyChangeExp = delegate { return false; };
        
        public NotifyLevelUpDelegate NotifyLevelUp = delegate { return false; };
        
        public NotifyChangeTicketDelegate NotifyChangeTicket = delegate { return false; };
        
        public NotifyChangeLadderPointDelegate NotifyChangeLadderPoint = delegate { return false; };
        
        public NotifyChangeGradeDelegate NotifyChangeGrade = delegate { return false; };
        
        public StageUserCntAckDelegate StageUserCntAck = delegate { return false; };
        
        /// <summary>
        /// The Binary path slots are separate from the plain NotifyBallPath and NotifyPinPath slots
        /// above. Filling one pair leaves the other pair unset.
        /// </summary>
        public NotifyBinaryBallPathDelegate NotifyBinaryBallPath = delegate { return false; };
        
        public NotifyBinaryPinPathDelegate NotifyBinaryPinPath = delegate { return false; };
        
        public RefreshActorDataAckDelegate RefreshActorDataAck = delegate { return false; };
        
        public PlaySlotMachineAckDelegate PlaySlotMachineAck = delegate { return false; };
        
        public CollectChipAckDelegate CollectChipAck = delegate { return false; };
        
        public NotifyPayRewardDelegate NotifyPayReward = delegate { return false; };
        
        public NotifyAchievementCompleteDelegate NotifyAchievementComplete = delegate { return false; };
        
        public SendFriendsInfoDelegate SendFriendsInfo = delegate { return false; };
        
        /// <summary>
        /// Kept apart from NotifyOnlineFriendsVer2. The two are independent fields, and setting
        /// one has no effect on the other.
        /// </summary>
        public NotifyOnlineFriendsDelegate NotifyOnlineFriends = delegate { return false; };
        
        public NotifyChangeFriendOnlineStateDelegate NotifyChangeFriendOnlineState = delegate { return false; };
        
        public InviteInGameFriendAckDelegate InviteInGameFriendAck = delegate { return false; };
        
        public AcceptInviteInGameFriendAckDelegate AcceptInviteInGameFriendAck = delegate { return false; };
        
        public RefuseInviteInGameFriendAckDelegate RefuseInviteInGameFriendAck = delegate { return false; };
        
        public BlockFriendAckDelegate BlockFriendAck = delegate { return false; };
        
        public UnBlockFriendAckDelegate UnBlockFriendAck = delegate { return false; };
        
        /// <summary>
        /// The friend-battle messages each get their own slot, from the join acknowledgement
        /// through the accept, refuse, expiry and requester-cancel notices. A flow that waits for
        /// an outcome has to cover every one of these slots it relies on, because each ending
        /// arrives through a different field.
        /// </summary>
        public JoinFriendBattleAckDelegate JoinFriendBattleAck = delegate { return false; };
        
        public NotifyReceiveFriendBattleDelegate NotifyReceiveFriendBattle = delegate { return false; };
        
        public AcceptFriendBattleAckDelegate AcceptFriendBattleAck = delegate { return false; };
        
        public RefuseFriendBattleAckDelegate RefuseFriendBattleAck = delegate { return false; };
        
        public NotifyRefuseFriendBattleDelegate NotifyRefuseFriendBattle = delegate { return false; };
        
        public NotifyExpiredFriendBattleWaittingTimeDelegate NotifyExpiredFriendBattleWaittingTime = delegate { return false; };
        
        public NotifyCancelFriendBattleByRequesterDelegate NotifyCancelFriendBattleByRequester = delegate { return false; };
        
        public ChangeInGameEquipBallAckDelegate ChangeInGameEquipBallAck = delegate { return false; };
        
        public NotifyRankingSeasonInfoAckDelegate NotifyRankingSeasonInfoAck = delegate { return false; };
        
        public NotifyPlayerRankingInfoAckDelegate NotifyPlayerRankingInfoAck = delegate { return false; };
        
        public NotifyRankingListDelegate NotifyRankingList = delegate { return false; };
        
        public NotifyPlayerRankingHistoryAckDelegate NotifyPlayerRankingHistoryAck = delegate { return false; };
        
        public NotifyPayPeriodicRewardDelegate NotifyPayPeriodicReward = delegate { return false; };
        
        /// <summary>
        /// The New path slots are a third pair, beside the plain and Binary ones. Each pair is
        /// stored and replaced on its own.
        /// </summary>
        public NotifyNewBallPathDelegate NotifyNewBallPath = delegate { return false; };
        
        public NotifyNewPinPathDelegate NotifyNewPinPath = delegate { return false; };
        
        public NotifyBinaryRoundPathDelegate NotifyBinaryRoundPath = delegate { return false; };
        
        /// <summary>
        /// This is distinct from ChangeGameServerReq further down. The two server-move messages
        /// never share a handler through these fields.
        /// </summary>
        public NotifyMoveGameServerDelegate NotifyMoveGameServer = delegate { return false; };
        
        public NotifyRouletteDelegate NotifyRoulette = delegate { return false; };
        
        public NotifySingleStagePlayInfoDelegate NotifySingleStagePlayInfo = delegate { return false; };
        
        public BuyInGameEquipBallAckDelegate BuyInGameEquipBallAck = delegate { return false; };
        
        public NotifyChangeConsumeItemDelegate NotifyChangeConsumeItem = delegate { return false; };
        
        public NotifySystemPopUpDelegate NotifySystemPopUp = delegate { return false; };
        
        public NotifySearchPlayerDelegate NotifySearchPlayer = delegate { return false; };
        
        public UserPingAckDelegate UserPingAck = delegate { return false; };
        
        public RollBackFrameAckDelegate RollBackFrameAck = delegate { return false; };
        
        public ChangeInGameEquipPinAckDelegate ChangeInGameEquipPinAck = delegate { return false; };
        
        public BuyInGameEquipPinAckDelegate BuyInGameEquipPinAck = delegate { return false; };
        
        public NotifyMissionProgressDelegate NotifyMissionProgress = delegate { return false; };
        
        public ChangeInGameEquipLaneAckDelegate ChangeInGameEquipLaneAck = delegate { return false; };
        
        public BuyInGameEquipLaneAckDelegate BuyInGameEquipLaneAck = delegate { return false; };
        
        public RewardPinPieceAckDelegate RewardPinPieceAck = delegate { return false; };
        
        public RewardLanePieceAckDelegate RewardLanePieceAck = delegate { return false; };
        
        /// <summary>
        /// The diamond change sits apart from the chip, gold and exp slots above. A balance view
        /// has to be set here too if it should track diamonds.
        /// </summary>
        public NotifyChangeDiamondDelegate NotifyChangeDiamond = delegate { return false; };
        
        /// <summary>
        /// The HiLow mini-game uses three separate slots: start, play and reward. Each one holds
        /// its own handler.
        /// </summary>
        public MiniGameHiLowStartAckDelegate MiniGameHiLowStartAck = delegate { return false; };
        
        public MiniGameHiLowPlayAckDelegate MiniGameHiLowPlayAck = delegate { return false; };
        
        public NotifyMiniGameHiLowRewardAckDelegate NotifyMiniGameHiLowRewardAck = delegate { return false; };
        
        public NotifyUseItemSkillAckDelegate NotifyUseItemSkillAck = delegate { return false; };
        
        public NotifyChangeStaminaAckDelegate NotifyChangeStaminaAck = delegate { return false; };
        
        public NotifyWeeklyChallengeInfoDelegate NotifyWeeklyChallengeInfo = delegate { return false; };
        
        public NotifyWeeklyChallengeStateDelegate NotifyWeeklyChallengeState = delegate { return false; };
        
        public NotifyWeeklyChallengeRewardDelegate NotifyWeeklyChallengeReward = delegate { return false; };
        
        public NotifyWeeklyChallengeJoinWaitDelegate NotifyWeeklyChallengeJoinWait = delegate { return false; };
        
        /// <summary>
        /// The check step and the apply step of a cash purchase are separate slots. A handler set
        /// on the check slot does not receive the apply result.
        /// </summary>
        public BuyCashStepCheckAckDelegate BuyCashStepCheckAck = delegate { return false; };
        
        public BuyCashStepApplyAckDelegate BuyCashStepApplyAck = delegate { return false; };
        
        /// <summary>
        /// The gift-box list, new-gift notice, receive, send and pester acknowledgements each have
        /// their own slot. None of them forwards to another.
        /// </summary>
        public NotifyGiftBoxAckDelegate NotifyGiftBoxAck = delegate { return false; };
        
        public NotifyInsertGiftDelegate NotifyInsertGift = delegate { return false; };
        
        public GiftBoxRecvAckDelegate GiftBoxRecvAck = delegate { return false; };
        
        public GiftBoxSendAckDelegate GiftBoxSendAck = delegate { return false; };
        
        public GiftBoxPesterAckDelegate GiftBoxPesterAck = delegate { return false; };
        
        public NotifyChangeExpireTimeAckDelegate NotifyChangeExpireTimeAck = delegate { return false; };
        
        public NotifyWeeklyChallengeFriendStateDelegate NotifyWeeklyChallengeFriendState = delegate { return false; };
        
        public CashShopEventInfoAckDelegate CashShopEventInfoAck = delegate { return false; };
        
        public NotifyFacebookInviteFriendResultDelegate NotifyFacebookInviteFriendResult = delegate { return false; };
        
        /// <summary>
        /// The first-version jackpot ranking and season slots are independent of the Ver2 slots
        /// further down. Assigning the Ver2 handlers leaves these two unchanged.
        /// </summary>
        public RequestJackpotKingTopRankingAckDelegate RequestJackpotKingTopRankingAck = delegate { return false; };
        
        public RequestJackpotKingSeasonInfoAckDelegate RequestJackpotKingSeasonInfoAck = delegate { return false; };
        
        /// <summary>
        /// The jackpot game and season slots run from join to leave. Each start or end notice
        /// arrives through a different field.
        /// </summary>
        public JoinJackpotKingGameAckDelegate JoinJackpotKingGameAck = delegate { return false; };
        
        public NotifyNextPlayJackpotKingGameDelegate NotifyNextPlayJackpotKingGame = delegate { return false; };
        
        public NotifyEndJackpotKingGameDelegate NotifyEndJackpotKingGame = delegate { return false; };
        
        public NotifyJackpotKingEntityRecordDelegate NotifyJackpotKingEntityRecord = delegate { return false; };
        
        public NotifyStartJackpotKingSeasonDelegate NotifyStartJackpotKingSeason = delegate { return false; };
        
        public NotifyEndJackpotKingSeasonDelegate NotifyEndJackpotKingSeason = delegate { return false; };
        
        public LeaveJackpotKingGameAckDelegate LeaveJackpotKingGameAck = delegate { return false; };
        
        /// <summary>
        /// This is separate from NotifyStartTournamentMatchVer2. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public NotifyStartTournamentMatchDelegate NotifyStartTournamentMatch = delegate { return false; };
        
        /// <summary>
        /// The tournament turn, throw and fall path slots are separate from the general ball and
        /// pin path slots above. A match-path handler set earlier in the list does not see
        /// tournament paths.
        /// </summary>
        public NotifyBinaryTurnPathForTournamentDelegate NotifyBinaryTurnPathForTournament = delegate { return false; };
        
        public NotifyResultTurnForTournamentDelegate NotifyResultTurnForTournament = delegate { return false; };
        
        /// <summary>
        /// Tournament results come in three levels, each with its own slot: per turn, per match and
        /// for the whole tournament. The end notice is a fourth, separate slot.
        /// </summary>
        public NotifyStartDeathMatchForTournamentDelegate NotifyStartDeathMatchForTournament = delegate { return false; };
        
        public NotifyResultMatchForTournamentDelegate NotifyResultMatchForTournament = delegate { return false; };
        
        public NotifyResultTournamentDelegate NotifyResultTournament = delegate { return false; };
        
        public NotifyEndTournamentDelegate NotifyEndTournament = delegate { return false; };
        
        public NotifyReadyToStartTournamentMatchDelegate NotifyReadyToStartTournamentMatch = delegate { return false; };
        
        public NotifyThrowBallPathForTournamentDelegate NotifyThrowBallPathForTournament = delegate { return false; };
        
        public NotifyFallPinPathForTournamentDelegate NotifyFallPinPathForTournament = delegate { return false; };
        
        public NotifyTournamentMatchHistoryDelegate NotifyTournamentMatchHistory = delegate { return false; };
        
        public JoinTournamentAckDelegate JoinTournamentAck = delegate { return false; };
        
        public NotifyCompleteJoinTournamentDelegate NotifyCompleteJoinTournament = delegate { return false; };
        
        public NotifyChangeTournament2RoundTicketDelegate NotifyChangeTournament2RoundTicket = delegate { return false; };
        
        /// <summary>
        /// The trick-shot ball path is one more path form with its own slot, apart from the other
        /// New path slots.
        /// </summary>
        public NotifyNewBallPathForTrickShotDelegate NotifyNewBallPathForTrickShot = delegate { return false; };
        
        /// <summary>
        /// The rush game uses four slots, for info, continue, join and end. Each one is assigned on
        /// its own.
        /// </summary>
        public RequestBowlingRushGameInfoAckDelegate RequestBowlingRushGameInfoAck = delegate { return false; };
        
        public ContinueBowlingRushGameAckDelegate ContinueBowlingRushGameAck = delegate { return false; };
        
        public JoinBowlingRushGameAckDelegate JoinBowlingRushGameAck = delegate { return false; };
        
        public EndBowlingRushGameAckDelegate EndBowlingRushGameAck = delegate { return false; };
        
        /// <summary>
        /// The Ver2 jackpot season and ranking slots are independent of the earlier first-version
        /// pair. Each pair is only filled if it is assigned directly.
        /// </summary>
        public RequestJackpotKingSeasonInfoAckVer2Delegate RequestJackpotKingSeasonInfoAckVer2 = delegate { return false; };
        
        public RequestJackpotKingTopRankingAckVer2Delegate RequestJackpotKingTopRankingAckVer2 = delegate { return false; };
        
        public RewardFyberAckDelegate RewardFyberAck = delegate { return false; };
        
        /// <summary>
        /// Despite the Req name, this slot handles an incoming message, just like
        /// ReadyToStartReq.
        /// </summary>
        public ChangeGameServerReqDelegate ChangeGameServerReq = delegate { return false; };
        
        /// <summary>
        /// The saga game uses separate slots for sync, join, end, continue and map search. None of
        /// them shares a handler with the others.
        /// </summary>
        public ChallengeSagaSynchronizationAckDelegate ChallengeSagaSynchronizationAck = delegate { return false; };
        
        public JoinChallengeSagaGameAckDelegate JoinChallengeSagaGameAck = delegate { return false; };
        
        public EndChallengeSagaGameAckDelegate EndChallengeSagaGameAck = delegate { return false; };
        
        public ContinueChallengeSagaGameAckDelegate ContinueChallengeSagaGameAck = delegate { return false; };
        
        public SearchChallengeSagaMapInfoAckDelegate SearchChallengeSagaMapInfoAck = delegate { return false; };
        
        public RestoreReceiptAckDelegate RestoreReceiptAck = delegate { return false; };
        
        /// <summary>
        /// This is kept apart from ReadyToStartReq. Both slots may need handlers when either
        /// message can arrive.
        /// </summary>
        public ReadyToStartVer2ReqDelegate ReadyToStartVer2Req = delegate { return false; };
        
        public NotifyStartTournamentMatchVer2Delegate NotifyStartTournamentMatchVer2 = delegate { return false; };
        
        /// <summary>
        /// Buying and changing an equip group use two separate slots. The interior change has its
        /// own slot as well.
        /// </summary>
        public BuyEquipGroupAckDelegate BuyEquipGroupAck = delegate { return false; };
        
        public ChangeEquipGroupAckDelegate ChangeEquipGroupAck = delegate { return false; };
        
        public ChangeEquipInteriorAckDelegate ChangeEquipInteriorAck = delegate { return false; };
        
        public PayNonExpendableItemAckDelegate PayNonExpendableItemAck = delegate { return false; };
        
        public NotifyChangeStageDelegate NotifyChangeStage = delegate { return false; };
        
        public NotifyLoginPushToFBFriendDelegate NotifyLoginPushToFBFriend = delegate { return false; };
        
        /// <summary>
        /// This is independent of the earlier NotifyOnlineFriends slot, so a handler stored there
        /// is not reused for this message.
        /// </summary>
        public NotifyOnlineFriendsVer2Delegate NotifyOnlineFriendsVer2 = delegate { return false; };
        
        public NotifyAbsentMessageFriendDelegate NotifyAbsentMessageFriend = delegate { return false; };
        
        public NotifyPlayPinExpansionResultDelegate NotifyPlayPinExpansionResult = delegate { return false; };
        
        /// <summary>
        /// The quick-fire game uses four slots: start, own result, opponent result and game result.
        /// The opponent's result never arrives through the own-result slot.
        /// </summary>
        public NotifyStartQuickFireGameDelegate NotifyStartQuickFireGame = delegate { return false; };
        
        public NotifyPlayQuickFireResultDelegate NotifyPlayQuickFireResult = delegate { return false; };
        
        public NotifyOpponentPlayQuickFireResultDelegate NotifyOpponentPlayQuickFireResult = delegate { return false; };
        
        public NotifyQuickFireGameResultDelegate NotifyQuickFireGameResult = delegate { return false; };
        
        /// <summary>
        /// This is the last slot, and it lines up with the last named message before RmiName_First.
        /// A newly added message keeps the one-to-one order only if its slot is added in the
        /// matching position.
        /// </summary>
        public NotifyFirstPurchaseStateDelegate NotifyFirstPurchaseState = delegate { return false; };
    }
}
