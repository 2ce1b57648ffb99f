/*
 * Declares the typed callback signatures for a ProudNet client stub that receives server-to-client
 * messages, and unpacks four of those messages (quick-fire results, the opponent's quick-fire
 * result, the quick-fire game result and the first-purchase state) into calls on matching members.
 * Each handler follows the same path. It builds an RmiContext from the received packet and reads
 * the payload fields in a fixed order. It then asks core to post-check the message, optionally
 * emits a trace string and a before-profiling summary, calls the handler member and warns when
 * that returns false. Finally it closes profiling with the elapsed milliseconds. GetRmiIDList
 * exposes the message-ID list that the base RmiStub works from.
 */
using System;

namespace BowlingKingGS2C
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Every delegate here takes the sending HostID and an RmiContext first, followed by the
        /// message payload in the order the handlers read it off the wire. For the four messages
        /// unpacked in this partial class, a false return makes the stub raise a not-implemented
        /// warning through core.
        /// </summary>
        public delegate bool AcceptFriendBattleAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int nErrorCode ); 
        public delegate bool AcceptInviteInGameFriendAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode ); 
        public delegate bool BlockFriendAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID , bool bResult , int nErrorCode ); 
        /// <summary>
        /// This is the only purchase delegate here that carries a total payment and a repurchase
        /// bonus object alongside the purchase token. BuyCashStepCheckAck carries the token and an
        /// error code but neither of those values.
        /// </summary>
        public delegate bool BuyCashStepApplyAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , string strPurchaseToken , int i32ErrorCode , int i32TotalPayment , BKNetworkFrameworkCS.CRepurchaseBonusInfo cRepurchaseBonunInfo ); 
        public delegate bool BuyCashStepCheckAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , string strPurchaseToken , int i32ErrorCode ); 
        public delegate bool BuyEquipGroupAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int i32ErrorCode , int i32GroupID ); 
        public delegate bool BuyInGameEquipBallAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int ErrorCode , int i32BallID ); 
        public delegate bool BuyInGameEquipLaneAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int ErrorCode , int i32LaneID ); 
        public delegate bool BuyInGameEquipPinAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int ErrorCode , int i32PinID ); 
        public delegate bool CashShopEventInfoAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<BKNetworkFrameworkCS.CCashShopEventInfo > listCashShopEventInfo ); 
        public delegate bool ChallengeSagaSynchronizationAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode , int i32TotalStarCnt ); 
        public delegate bool ChangeEquipGroupAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int i32ErrorCode , int i32PackageItemID ); 
        public delegate bool ChangeEquipInteriorAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int i32ErrorCode , int i32InteriorID ); 
        /// <summary>
        /// Like NotifyMoveGameServer further down, this carries a server address as a string and a
        /// port as an int. It adds an ECHANGE_SERVER_TYPE value ahead of them.
        /// </summary>
        public delegate bool ChangeGameServerReqDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.ECHANGE_SERVER_TYPE eChangeServerType , string strServerIP , int i32ServerPort ); 
        public delegate bool ChangeInGameEquipBallAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , BKNetworkFrameworkCS.CEquipBallInfo BallInfo ); 
        public delegate bool ChangeInGameEquipLaneAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nLaneID ); 
        public delegate bool ChangeInGameEquipPinAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID , bool bResult , int nErrorCode , int nPinID ); 
        public delegate bool CollectChipAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int nErrorCode ); 
        public delegate bool ContinueBowlingRushGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode ); 
        public delegate bool ContinueChallengeSagaGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode ); 
        public delegate bool EndBowlingRushGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode , int i32TotalScore , int i32TotalChip ); 
        public delegate bool EndChallengeSagaGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode , byte btStarCnt , bool bIsReward , int i32TotalStarCnt ); 
        public delegate bool GiftBoxPesterAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int i32ErrorCode , BKNetworkFrameworkCS.CGiftBoxHistory cPesterGiftHistory ); 
        public delegate bool GiftBoxRecvAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int i32ErrorCode , long i64GiftIdx ); 
        public delegate bool GiftBoxSendAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int i32ErrorCode , BKNetworkFrameworkCS.CGiftBoxHistory cSendGiftHistory ); 
        public delegate bool InviteInGameFriendAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nFriendPID , bool bResult , int nErrorCode ); 
        public delegate bool JoinBowlingRushGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode ); 
        public delegate bool JoinChallengeSagaGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode ); 
        public delegate bool JoinFriendBattleAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int nErrorCode ); 
        /// <summary>
        /// This join result brings a dictionary keyed by byte with int values and a DateTime, as
        /// well as the stage ID. A handler must expect the dictionary to arrive as a whole
        /// collection rather than as separate messages.
        /// </summary>
        public delegate bool JoinJackpotKingGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode , int i32StageID , System.Collections.Generic.Dictionary<byte, int > DicTrickShotPresetID , System.DateTime dtRefreshPlayTime ); 
        public delegate bool JoinLaneAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int nErrorCode ); 
        public delegate bool JoinTournamentAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i23ErrorCode ); 
        public delegate bool LeaveJackpotKingGameAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult ); 
        public delegate bool MiniGameHiLowPlayAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.CNetHiLowGamblerPlayInfo GamblerPlayInfo ); 
        public delegate bool MiniGameHiLowStartAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.CNetHiLowDelearPlayInfo DelearPlayInfo ); 
        public delegate bool NotifyAbsentMessageFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID , int i32AbsentReqStageID , System.DateTime dtAbsentReqTime , long i64Chip , int i32Level ); 
        public delegate bool NotifyAchievementCompleteDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nAchievementID ); 
        /// <summary>
        /// Ball-path points arrive one at a time with a short index and a CBowlingVector.
        /// NotifyNewBallPath uses a short time-line value and a CNewBowlingVector instead, so the
        /// two forms are not interchangeable.
        /// </summary>
        public delegate bool NotifyBallPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , short i16Index , BKNetworkFrameworkCS.CBowlingVector vectorPosition ); 
        /// <summary>
        /// The Binary* path delegates deliver a whole path as one string per call rather than point
        /// by point.
        /// </summary>
        public delegate bool NotifyBinaryBallPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , string strBallPath ); 
        public delegate bool NotifyBinaryPinPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , string strPinPath ); 
        public delegate bool NotifyBinaryRoundPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nAIPID , bool bIsClassic , string strBallPath , string strPinPath ); 
        public delegate bool NotifyBinaryTurnPathForTournamentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ActorID , string strThrowBallPath , string strFallPinPath ); 
        public delegate bool NotifyCancelFriendBattleByRequesterDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID ); 
        public delegate bool NotifyChangeChipDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long i64RemainChip ); 
        public delegate bool NotifyChangeConsumeItemDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ItemID , short i16Count ); 
        public delegate bool NotifyChangeDiamondDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32RemainDiamond ); 
        public delegate bool NotifyChangeExpDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32CurExp , int i32CurLevelMaxExp ); 
        public delegate bool NotifyChangeExpireTimeAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ItemID , System.DateTime dtExpireTime ); 
        public delegate bool NotifyChangeFriendOnlineStateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID , byte btType , int i32Level , long i64Chip , bool bIsOnLineOnOff ); 
        public delegate bool NotifyChangeGoldDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long i64RemainGold ); 
        public delegate bool NotifyChangeGradeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btCurGrade ); 
        public delegate bool NotifyChangeLadderPointDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32CurLadderPoint ); 
        public delegate bool NotifyChangeStageDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btState ); 
        public delegate bool NotifyChangeStaminaAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32RemainStamina , long i64NextRecoveryRemainTime ); 
        public delegate bool NotifyChangeTicketDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32RemainTicket ); 
        public delegate bool NotifyChangeTournament2RoundTicketDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32TournamentStageID , int i32RemainTicketCnt ); 
        public delegate bool NotifyCompleteJoinTournamentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32TournamentID , System.Collections.Generic.List<BKNetworkFrameworkCS.CTournamentMatchHistory > listMatches ); 
        public delegate bool NotifyEndJackpotKingGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode , short i16Score , int i32RewardChip , BKNetworkFrameworkCS.COmniataJackpotKing cOmniata ); 
        public delegate bool NotifyEndJackpotKingSeasonDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyEndTournamentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyExpiredFriendBattleWaittingTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strFriendUID ); 
        public delegate bool NotifyExpiredReBattleWaittingTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyExpiredReadyTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyExpiredRemainTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID ); 
        public delegate bool NotifyExpiredStartAckTimeDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyFacebookInviteFriendResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , BKNetworkFrameworkCS.RewardType rewardType , int i32RewardCnt , int i32TotalInviteCnt , int i32DailyInviteCnt ); 
        /// <summary>
        /// Pin paths here come as a list of CBowlingVector per call, tagged with an actor ID and a
        /// short path index.
        /// </summary>
        public delegate bool NotifyFallPinPathForTournamentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32PlayerActorID , short i16PathIndex , System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector > listPinPath ); 
        public delegate bool NotifyFirstPurchaseStateDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte firstPurchaseState ); 
        /// <summary>
        /// One game-result message carries three separate statistics objects, one per mode type in
        /// the signature, plus a byte game mode.
        /// </summary>
        public delegate bool NotifyGameResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btEndType , int nWinnerPID , long i64NextReBattleEntryFee , byte btGameMode , BKNetworkFrameworkCS.CPCWeeklyChallengeStatistics_CS WCStatistics , BKNetworkFrameworkCS.CPCFriendBattleStatistics_CS FBStatistics , BKNetworkFrameworkCS.CPCNormalBattleStatistics_CS NBStatistics ); 
        /// <summary>
        /// Despite its prefix, dicGiftBoxInfo is a List, not a Dictionary. The send and pester
        /// histories arrive as two separate lists of the same CGiftBoxHistory type.
        /// </summary>
        public delegate bool NotifyGiftBoxAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxInfo > dicGiftBoxInfo , System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory > listSendGiftHistory , System.Collections.Generic.List<BKNetworkFrameworkCS.CGiftBoxHistory > listPesterGiftHistory ); 
        public delegate bool NotifyInsertGiftDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , BKNetworkFrameworkCS.CGiftBoxInfo cGiftBoxInfo ); 
        public delegate bool NotifyJackpotKingEntityRecordDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short i16BestScore , short i16PlayCnt ); 
        public delegate bool NotifyLevelUpDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32CurLevel ); 
        public delegate bool NotifyLoginPushToFBFriendDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<string> listSendFBFriendUIDs ); 
        public delegate bool NotifyMiniGameHiLowRewardAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ItemKey , int i32Amount , int i32RewardChip ); 
        public delegate bool NotifyMissionProgressDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nMissionID , int nProgress , bool bComplete ); 
        public delegate bool NotifyMoveGameServerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string strMoveIP , int nMovePort ); 
        public delegate bool NotifyNewBallPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector vectorPosition ); 
        public delegate bool NotifyNewBallPathForTrickShotDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32TargetPID , short i16TimeLine , BKNetworkFrameworkCS.CNewBowlingVector vectorPosition , float fAniTime , BKNetworkFrameworkCS.CCollisionObstacle cCollisionObstacle ); 
        public delegate bool NotifyNewPinPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , short i16TimeLine , System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector > listPinPath ); 
        public delegate bool NotifyNextPlayJackpotKingGameDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32ErrorCode , byte btNextFrame , byte btTurnType ); 
        public delegate bool NotifyNextPlayerDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID ); 
        /// <summary>
        /// The two online-friend delegates differ in shape: this one takes a string-to-int
        /// dictionary, while the Ver2 form takes a list of CSendOnLineFriendInfo objects.
        /// </summary>
        public delegate bool NotifyOnlineFriendsDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.Dictionary<string, int > dicOnlieFriends ); 
        public delegate bool NotifyOnlineFriendsVer2Delegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<BKNetworkFrameworkCS.CSendOnLineFriendInfo> listOnlieFriends ); 
        /// <summary>
        /// The handler for this delegate passes the three Int32 fields in read order, so the first
        /// argument receives the value read as i32PID.
        /// </summary>
        public delegate bool NotifyOpponentPlayQuickFireResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID , int i32OpponentPID , int i32OpponentTotalScore ); 
        public delegate bool NotifyPayPeriodicRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int nErrorCode , byte btRewardType , byte btRewardCostType , int nItemID , int nCount , byte btRewardSeq , int nRemainTime ); 
        public delegate bool NotifyPayRewardDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool bResult , int nErrorCode , byte btRewardType , byte btRewardCostType , int nItemID , int nCount ); 
        public delegate bool NotifyPinPathDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , short i16Index , System.Collections.Generic.List<BKNetworkFrameworkCS.CBowlingVector > listPinPath ); 
        /// <summary>
        /// Pin states arrive as a list of bytes here, whereas NotifyPlayResult below sends them as
        /// a list of bools.
        /// </summary>
        public delegate bool NotifyPlayPinExpansionResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , byte btTurnType , byte btScore , byte btPinFallCount , System.Collections.Generic.List<byte > listPinState , bool nIsGutter ); 
        /// <summary>
        /// The handler below reads the pin count as a Byte, so btPinFallCount can only range from 0
        /// to 255.
        /// </summary>
        public delegate bool NotifyPlayQuickFireResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nPID , byte btPinFallCount , bool bIsGutter , int i32TotalScore ); 
        public delegate bool NotifyPlayResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int nTargetPID , byte btTurnType , byte btScore , byte btPinFallCount , System.Collections.Generic.List<bool > listPinState , bool nIsGutter ); 
        public delegate bool NotifyPlayerLeaveDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyPlayerRankingHistoryAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.CRankingUserHistory rankingHistory , System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserHistory > listTopUserRankingHistory ); 
        public delegate bool NotifyPlayerRankingInfoAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.CRankingInfo rankingInfo , byte btScoreType ); 
        /// <summary>
        /// The final long parameter is filled from an Int64 read, and the scores and PIDs from
        /// Int32 reads, by the quick-fire game-result handler below.
        /// </summary>
        public delegate bool NotifyQuickFireGameResultDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte btEndType , int i32WinnerPID , int i32WinnerScore , int i32LoserPID , int i32LoserScore , long i64NextReBattleEntryFee ); 
        public delegate bool NotifyRankingListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.RankingType rankingType , BKNetworkFrameworkCS.RankingListResultType resultType , System.Collections.Generic.List<BKNetworkFrameworkCS.CRankingUserData > rankingList , byte btScoreType ); 
        public delegate bool NotifyRankingSeasonInfoAckDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.RankingSeasonInfo seasonInfo ); 
        public delegate bool NotifyReadyToStartTournamentMatchDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32RemainStartSec ); 
        public delegate bool NotifyReceiveFriendBattleDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , BKNetworkFrameworkCS.CUserMatchingInfo info ); 
        public delegate bool NotifyRefuseFriendBattleDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ); 
        public delegate bool NotifyResultMatchForTournamentDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int i32MatchID , BKNetworkFrameworkCS.EWIN_TYPE eWinType , int i32WinnerActorID , BKNetworkFrameworkCS.COmniataTournament cOmniata ); 

        /// <summary>
        /// Unpacks message 4144 into NotifyPlayQuickFireResult. It follows the sequence of context,
        /// reads, post-check, optional trace, optional before-profiling, call, warning on false,
        /// then optional after-profiling.
        /// </summary>
        private void ProcessReceivedMessage_NotifyPlayQuickFireResult(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A fresh context is built for each message, copying the sender ID, the relay flag,
            // the encryption and compression modes and the caller's hostTag. This lets the handler
            // see how this particular message arrived.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The reads run in a fixed order: Int32, Byte, bool, Int32. This order and these
            // widths must match what the sender wrote, or every following field is read from the
            // wrong place.
            Int32 i32PID;
            Nettention.Proud.Marshaler.Read(__msg, out i32PID);
            Byte i8PinFallCount;
            Nettention.Proud.Marshaler.Read(__msg, out i8PinFallCount);
            bool bIsGutter;
            Nettention.Proud.Marshaler.Read(__msg, out bIsGutter);
            Int32 i32TotalScore;
            Nettention.Proud.Marshaler.Read(__msg, out i32TotalScore);

            // The post-check runs only after every payload field has been consumed and before any
            // handler code runs. It passes an empty name string.
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                // Each value is turned into text and followed by a comma, so the string keeps a
                // trailing comma. For example, PID 7, 9 pins, no gutter and score 120 give
                // "7,9,False,120,".
                string rmiArgListString = string.Empty;
                rmiArgListString += i32PID.ToString() + ",";
                rmiArgListString += i8PinFallCount.ToString() + ",";
                rmiArgListString += bIsGutter.ToString() + ",";
                rmiArgListString += i32TotalScore.ToString() + ",";
                // The same ID, 4144, is used here and in both profiling summaries, so traces and
                // timings for this message line up.
                NotifyCallFromStub((Nettention.Proud.RmiID)4144, string.Empty, rmiArgListString);
            }

            // The before summary records the ID, an empty name, the remote host and the hostTag,
            // and it is built only when profiling is enabled.
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)4144;
                beforeRmiSummary.rmiName = string.Empty;
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary);
            }
            // The start time is taken whether or not profiling is on. It is only read again inside
            // the after-profiling block.
            long __elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Arguments are passed in exactly the order they were read, and the byte pin count
            // lands in the delegate's btPinFallCount parameter.
            bool __fired = NotifyPlayQuickFireResult(remote, rmiContext, i32PID, i8PinFallCount, bIsGutter, i32TotalScore);
            // A false return leads only to a warning with an empty name. Processing still goes on
            // to the after-profiling step.
            if (!__fired)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)4144;
                afterRmiSummary.rmiName = string.Empty;
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                // The elapsed value is measured in milliseconds and covers both the handler call
                // and any warning raised because it returned false.
                afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __elapsedTime;
                AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Unpacks message 4145, which carries three Int32 values, into
        /// NotifyOpponentPlayQuickFireResult, following the same step order as the quick-fire
        /// result handler.
        /// </summary>
        private void ProcessReceivedMessage_NotifyOpponentPlayQuickFireResult(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // All three fields are Int32, so swapping their read order would raise no error but
            // would silently hand the handler the wrong values.
            Int32 i32PID;
            Nettention.Proud.Marshaler.Read(__msg, out i32PID);
            Int32 i32OpponentPID;
            Nettention.Proud.Marshaler.Read(__msg, out i32OpponentPID);
            Int32 i32OpponentTotalScore;
            Nettention.Proud.Marshaler.Read(__msg, out i32OpponentTotalScore);

            // The post-check again sits between the last read and the first use of the values.
            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                // For PID 3, opponent 5 and opponent score 210, the trace string is "3,5,210,".
                string rmiArgListString = string.Empty;
                rmiArgListString += i32PID.ToString() + ",";
                rmiArgListString += i32OpponentPID.ToString() + ",";
                rmiArgListString += i32OpponentTotalScore.ToString() + ",";
                // ID 4145 here must match the two profiling summaries below.
                NotifyCallFromStub((Nettention.Proud.RmiID)4145, string.Empty, rmiArgListString);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)4145;
                beforeRmiSummary.rmiName = string.Empty;
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary);
            }
            // This timestamp pairs with the subtraction in the after summary, so the elapsed time
            // includes the handler.
            long __elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The value read as i32PID becomes the delegate's nPID argument.
            bool __fired = NotifyOpponentPlayQuickFireResult(remote, rmiContext, i32PID, i32OpponentPID, i32OpponentTotalScore);
            if (!__fired)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)4145;
                afterRmiSummary.rmiName = string.Empty;
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __elapsedTime;
                AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Unpacks message 4146 into NotifyQuickFireGameResult. Six fields are read: a Byte end
        /// type, four Int32 values for the winner and loser, and an Int64 fee.
        /// </summary>
        private void ProcessReceivedMessage_NotifyQuickFireGameResult(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The winner and loser each arrive as a PID followed by a score, so changing that
            // pairing in the reads would cross the two players' values.
            Byte btEndType;
            Nettention.Proud.Marshaler.Read(__msg, out btEndType);
            Int32 i32WinnerPID;
            Nettention.Proud.Marshaler.Read(__msg, out i32WinnerPID);
            Int32 i32WinnerScore;
            Nettention.Proud.Marshaler.Read(__msg, out i32WinnerScore);
            Int32 i32LoserPID;
            Nettention.Proud.Marshaler.Read(__msg, out i32LoserPID);
            Int32 i32LoserScore;
            Nettention.Proud.Marshaler.Read(__msg, out i32LoserScore);
            // The fee is read last and as Int64, which matches the long parameter of the delegate.
            Int64 i64NextReBattleEntryFee;
            Nettention.Proud.Marshaler.Read(__msg, out i64NextReBattleEntryFee);

            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                // With end type 1, winner 4 scoring 180, loser 6 scoring 150 and fee 500, the
                // trace string is "1,4,180,6,150,500,".
                string rmiArgListString = string.Empty;
                rmiArgListString += btEndType.ToString() + ",";
                rmiArgListString += i32WinnerPID.ToString() + ",";
                rmiArgListString += i32WinnerScore.ToString() + ",";
                rmiArgListString += i32LoserPID.ToString() + ",";
                rmiArgListString += i32LoserScore.ToString() + ",";
                rmiArgListString += i64NextReBattleEntryFee.ToString() + ",";
                // ID 4146 is shared with the before and after profiling summaries for this
                // message.
                NotifyCallFromStub((Nettention.Proud.RmiID)4146, string.Empty, rmiArgListString);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)4146;
                beforeRmiSummary.rmiName = string.Empty;
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary);
            }
            // The start time is taken before the call, and the after summary subtracts it to give
            // the handler's duration in milliseconds.
            long __elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The call passes the six values in read order, after remote and the fresh context.
            bool __fired = NotifyQuickFireGameResult(remote, rmiContext, btEndType, i32WinnerPID, i32WinnerScore, i32LoserPID, i32LoserScore, i64NextReBattleEntryFee);
            if (!__fired)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)4146;
                afterRmiSummary.rmiName = string.Empty;
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __elapsedTime;
                AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Unpacks message 4147, a single Byte, into NotifyFirstPurchaseState, with the same
        /// context, check, trace, profiling and warning steps as the other handlers.
        /// </summary>
        private void ProcessReceivedMessage_NotifyFirstPurchaseState(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Only one byte is read, so any state value is limited to the range 0 to 255.
            Byte firstPurchaseState;
            Nettention.Proud.Marshaler.Read(__msg, out firstPurchaseState);

            core.PostCheckReadMessage(__msg, string.Empty);

            if (enableNotifyCallFromStub)
            {
                string rmiArgListString = string.Empty;
                // A state of 1 gives the trace string "1,", which still carries the trailing
                // comma.
                rmiArgListString += firstPurchaseState.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)4147, string.Empty, rmiArgListString);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)4147;
                beforeRmiSummary.rmiName = string.Empty;
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary);
            }
            long __elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // If the handler returns false, only the not-implemented warning follows. No other
            // recovery happens here.
            bool __fired = NotifyFirstPurchaseState(remote, rmiContext, firstPurchaseState);
            if (!__fired)
            {
                core.ShowNotImplementedRmiWarning(string.Empty);
            }
            // The after summary repeats the ID, name, host and hostTag of the before summary and
            // adds the elapsed milliseconds.
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)4147;
                afterRmiSummary.rmiName = string.Empty;
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __elapsedTime;
                AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Returns Common.RmiIDList as this stub's message-ID list for the base RmiStub. The
        /// handlers here use IDs 4144 to 4147 directly rather than reading them from that list.
        /// </summary>
        public override Nettention.Proud.RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
    }
}
