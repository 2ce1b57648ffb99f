/*
 * Shared declarations for the game code. The partial Stub class gains delegate types, one per RMI
 * message handler, each taking the sending HostID and RmiContext and returning bool. The Marshaler
 * namespace declares three marker attributes. BowlingKingWebCommon holds a zero-padding guest ID
 * formatter, a table of short string keys, and a pair of AES string methods that turn text into
 * Base64 ciphertext and back. BraveRix maps OS and store enum values to strings. The only state
 * shared between methods is the static key string that both Encrypt and Decrypt read, so the two
 * must always be used as a pair.
 */
using System;
using Nettention.Proud;

namespace BowlingKingGS2C
{
	public partial class Stub : RmiStub
	{ 
		/// <summary>
		/// Every delegate in this list takes the sender's HostID and the RmiContext first, then the
		/// fields of one message, and returns bool. Parameter order and types form the handler
		/// signature, so reordering or retyping a parameter breaks every handler bound to that
		/// delegate.
		/// </summary>
		public delegate bool NotifyResultTournamentDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.EWIN_TYPE eWinType,BKNetworkFrameworkCS.CTournamentBaseEntry cChampionBaseEntry,int i32ChampionPrize,BKNetworkFrameworkCS.CTournamentBaseEntry cRunnerUpBaseEntry,int i32RunnerUpPrize);
		public delegate bool NotifyResultTurnForTournamentDelegate(HostID remote,RmiContext rmiContext,int i32PlayerActorID,byte btFallPinCnt,System.Collections.Generic.List<bool> listPinState,bool bIsGutter,int i32NextActorPID);
		public delegate bool NotifyRouletteDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.RouletteResultType resultType,System.Collections.Generic.List<BKNetworkFrameworkCS.CReward> listRewardInfo);
		public delegate bool NotifySearchPlayerDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<BKNetworkFrameworkCS.CSearchPlayerInfo> searchPlayers);
		public delegate bool NotifySendChatDelegate(HostID remote,RmiContext rmiContext,int nUserPID,string strMessage);
		public delegate bool NotifySingleStagePlayInfoDelegate(HostID remote,RmiContext rmiContext,int i32StageID,int i32SeasonID,int i32PlayCnt);
		public delegate bool NotifyStartDeathMatchForTournamentDelegate(HostID remote,RmiContext rmiContext,int i32PlayerActorID,byte btDeathMatchTurnCnt);
		/// <summary>
		/// The plain game start carries a byte play sequence. The quick-fire variant below drops it
		/// and adds two DateTime values, a start time and the server's time, so a handler can
		/// compare the two.
		/// </summary>
		public delegate bool NotifyStartGameDelegate(HostID remote,RmiContext rmiContext,ulong ulLaneNumber,byte btPlaySequence,long i64EntryFee,long i64WinningPrize);
		public delegate bool NotifyStartJackpotKingSeasonDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool NotifyStartQuickFireGameDelegate(HostID remote,RmiContext rmiContext,ulong ulLaneNumber,long i64EntryFee,long i64WinningPrize,DateTime dtStartTime,DateTime dtServerTime);
		public delegate bool NotifyStartTournamentMatchDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.CActorInfo_Opponent cOpponentInfo,BKNetworkFrameworkCS.CEquipBallInfo cEquipBall,BKNetworkFrameworkCS.CEquipPinInfo cEquipPin,BKNetworkFrameworkCS.CEquipLaneInfo cEquipLane,int i32OpponentCompleteAchieveCnt,System.Collections.Generic.List<int> listOpponentCompleteAchievement,System.Collections.Generic.Dictionary<byte,int> DicQuestionBoxPresetInfo,byte btPlayerSeq,int i32TotalTournamentPlayCnt,int i32TotalTournamentWonCnt);
		/// <summary>
		/// Compared with NotifyStartTournamentMatchDelegate, this Ver2 form drops the two
		/// tournament play and win counts. It adds the opponent's profile game records and the
		/// interior equipment info. The leading parameters up to btPlayerSeq keep the same order.
		/// </summary>
		public delegate bool NotifyStartTournamentMatchVer2Delegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.CActorInfo_Opponent cOpponentInfo,BKNetworkFrameworkCS.CEquipBallInfo cEquipBall,BKNetworkFrameworkCS.CEquipPinInfo cEquipPin,BKNetworkFrameworkCS.CEquipLaneInfo cEquipLane,int i32OpponentCompleteAchieveCnt,System.Collections.Generic.List<int> listOpponentCompleteAchievement,System.Collections.Generic.Dictionary<byte,int> DicQuestionBoxPresetInfo,byte btPlayerSeq,System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> listOpponentGameRecordForProfile,BKNetworkFrameworkCS.CEquipInteriorInfo InteriorInfo);
		public delegate bool NotifySystemPopUpDelegate(HostID remote,RmiContext rmiContext,string strCation,string strMessage);
		public delegate bool NotifyThrowBallPathForTournamentDelegate(HostID remote,RmiContext rmiContext,int i32PlayerActorID,short i16TimeLine,BKNetworkFrameworkCS.CNewBowlingVector cBallPath);
		public delegate bool NotifyTournamentMatchHistoryDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.CTournamentMatchHistory cMatchHistory);
		public delegate bool NotifyUseItemSkillAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int i32UsePID,int i32EffectID);
		public delegate bool NotifyWeeklyChallengeFriendStateDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallengeFriendState> listWCFriendState);
		public delegate bool NotifyWeeklyChallengeInfoDelegate(HostID remote,RmiContext rmiContext,long i64NextUpdateRemainTime,System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallenge> listWeeklyChallengeInfo);
		public delegate bool NotifyWeeklyChallengeJoinWaitDelegate(HostID remote,RmiContext rmiContext);
		public delegate bool NotifyWeeklyChallengeRewardDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<BKNetworkFrameworkCS.CReward> listReward);
		public delegate bool NotifyWeeklyChallengeStateDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<BKNetworkFrameworkCS.CNetWeeklyChallengeState> listWeeklyChallengeState);
		public delegate bool PayNonExpendableItemAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int i32ErrorCode,System.Collections.Generic.Dictionary<string,int> dicPayNonExpendableItem);
		public delegate bool PlaySlotMachineAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int nErrorCode,byte btTicketType,int nProbabilityID,int nBasePrize,byte btExtraMultiple,DateTime dtNextFreeSlotMachineTime);
		public delegate bool ReBattleAckDelegate(HostID remote,RmiContext rmiContext,int nPID,bool bResult,int nErrorCode,bool bIsAllIn);
		/// <summary>
		/// This older ReadyToStart form carries nJackpotRate and two tournament counters after
		/// nMissionID.
		/// </summary>
		public delegate bool ReadyToStartReqDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.CActorInfo_Opponent OpponentInfo,BKNetworkFrameworkCS.CEquipBallInfo EquipBall,BKNetworkFrameworkCS.CEquipPinInfo EquipPin,BKNetworkFrameworkCS.CEquipLaneInfo EquipLane,int nCompleteAchievementCnt,System.Collections.Generic.List<int> listCompleteAchievement,System.Collections.Generic.Dictionary<byte,int> dicTrickShotPreset,System.Collections.Generic.Dictionary<byte,int> dicQuestionBoxPreset,int nMissionID,int nJackpotRate,int i32TotalTournamentPlayCnt,int i32TotalTournamentWonCnt);
		/// <summary>
		/// The Ver2 form keeps every parameter up to nMissionID unchanged. It then replaces the
		/// jackpot rate and tournament counters with opponent profile records, interior info and
		/// two defender byte codes.
		/// </summary>
		public delegate bool ReadyToStartVer2ReqDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.CActorInfo_Opponent OpponentInfo,BKNetworkFrameworkCS.CEquipBallInfo EquipBall,BKNetworkFrameworkCS.CEquipPinInfo EquipPin,BKNetworkFrameworkCS.CEquipLaneInfo EquipLane,int nCompleteAchievementCnt,System.Collections.Generic.List<int> listCompleteAchievement,System.Collections.Generic.Dictionary<byte,int> dicTrickShotPreset,System.Collections.Generic.Dictionary<byte,int> dicQuestionBoxPreset,int nMissionID,System.Collections.Generic.List<BKNetworkFrameworkCS.CGameRecordForProfile> listOpponentGameRecordForProfile,BKNetworkFrameworkCS.CEquipInteriorInfo InteriorInfo,byte btDefenderNormalCode,byte btDefenderFallCode);
		public delegate bool RefreshActorDataAckDelegate(HostID remote,RmiContext rmiContext,bool bResult);
		public delegate bool RefuseFriendBattleAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int nErrorCode);
		public delegate bool RefuseInviteInGameFriendAckDelegate(HostID remote,RmiContext rmiContext,string strFriendUID,bool bResult,int nErrorCode);
		public delegate bool RequestBowlingRushGameInfoAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,DateTime dtRefreshPlayTime,short i16RemainPlayCnt,short i16RemainViewADCnt);
		public delegate bool RequestJackpotKingSeasonInfoAckDelegate(HostID remote,RmiContext rmiContext,DateTime dtStartDate,DateTime dtEndDate,BKNetworkFrameworkCS.CJackpotKingTopRankInfo cTopRankInfo,BKNetworkFrameworkCS.CJackpotKingSeasonHistory cHistory,short i16BestScore,short i16PlayCnt);
		/// <summary>
		/// The Ver2 season info swaps the single top-rank object and history for a total prize, a
		/// dictionary of top-rank entries keyed by byte, and a Ver2 history object. The dates, best
		/// score and play count stay as before.
		/// </summary>
		public delegate bool RequestJackpotKingSeasonInfoAckVer2Delegate(HostID remote,RmiContext rmiContext,DateTime dtStartDate,DateTime dtEndDate,long i64TotalPrize,System.Collections.Generic.Dictionary<byte,BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> DicTopRankInfo,BKNetworkFrameworkCS.CJackpotKingSeasonHistoryVer2 cSeasonHistoryVer2,short i16BestScore,short i16PlayCnt);
		public delegate bool RequestJackpotKingTopRankingAckDelegate(HostID remote,RmiContext rmiContext,BKNetworkFrameworkCS.CJackpotKingTopRankInfo cTopRankInfo);
		/// <summary>
		/// This mirrors the season-info Ver2 change. The single top-rank object becomes a total
		/// prize plus a byte-keyed dictionary of Ver2 rank entries.
		/// </summary>
		public delegate bool RequestJackpotKingTopRankingAckVer2Delegate(HostID remote,RmiContext rmiContext,long i64TotalPrize,System.Collections.Generic.Dictionary<byte,BKNetworkFrameworkCS.CJackpotKingTopRankInfoVer2> DicTopRankInfo);
		public delegate bool RequestLoginAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,BKNetworkFrameworkCS.CActorInfo MyCharInfo,System.Collections.Generic.List<BKNetworkFrameworkCS.CAchievementInProgress> listAchievementInProgress,DateTime serverTime,bool bIsViewADForJackpotKing,BKNetworkFrameworkCS.CActorInfo_Extra ActorInfo_Extra);
		public delegate bool RestoreReceiptAckDelegate(HostID remote,RmiContext rmiContext,int i32ErrorCode,int i32ProductID,byte btStoreType,string strPurchaseToken,BKNetworkFrameworkCS.CRepurchaseBonusInfo cRepurchaseBonusInfo);
		public delegate bool RewardFyberAckDelegate(HostID remote,RmiContext rmiContext,bool bResult);
		public delegate bool RewardLanePieceAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int ErrorCode,int i32LaneID,string strCollection,byte btGainSlot);
		/// <summary>
		/// Apart from its name, this signature is identical to RewardLanePieceAckDelegate,
		/// including the i32LaneID parameter.
		/// </summary>
		public delegate bool RewardPinPieceAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int ErrorCode,int i32LaneID,string strCollection,byte btGainSlot);
		public delegate bool RollBackFrameAckDelegate(HostID remote,RmiContext rmiContext,bool bResult,int nStartFrameIdx);
		public delegate bool SearchChallengeSagaMapInfoAckDelegate(HostID remote,RmiContext rmiContext,int i32ErrorCode,System.Collections.Generic.Dictionary<int,byte> dicChallengeSagaMapClearInfo,System.Collections.Generic.Dictionary<string,int> dicChallengeSagaMapFriendInfo);
		public delegate bool SendFriendsInfoDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.List<BKNetworkFrameworkCS.CFriendInfo> listFriendsInfo,System.Collections.Generic.Dictionary<string,BKNetworkFrameworkCS.CFriendInfo_BattleData> dicFriendsBattleData);
		public delegate bool StageUserCntAckDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.Dictionary<int,int> dicStageUser);
		public delegate bool UnBlockFriendAckDelegate(HostID remote,RmiContext rmiContext,string strFriendUID,bool bResult,int nErrorCode);
		public delegate bool UseItemAckDelegate(HostID remote,RmiContext rmiContext,int nPID,bool bResult,int nErrorCode,int nItemID,int nRemainCnt);
		public delegate bool UserPingAckDelegate(HostID remote,RmiContext rmiContext,System.Collections.Generic.Dictionary<int,int> dicUserPing);
	}

}// BowlingKingGS2C

namespace Marshaler
{
    using System;
    using System.Collections.Generic;
    using Nettention.Proud;

    /// <summary>
    /// MarshalerAttribute may be placed on classes and enums, may appear several times on one
    /// target, and is not inherited by derived classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum, AllowMultiple = true, Inherited = false)]
    class MarshalerAttribute : Attribute
    {
        /// <summary>
        /// This field backs CastingType and is the only state the attribute holds.
        /// </summary>
        string type;

        public MarshalerAttribute()
        {
            // Without an explicit CastingType, the attribute reports "int".
            this.type = "int";
        }

        public string CastingType
        {
            get { return this.type; }
            set { this.type = value; }
        }
    }

    /// <summary>
    /// IgnoreAttribute carries no data, so its presence on a property or field is the whole signal.
    /// It can be applied at most once per member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    class IgnoreAttribute : Attribute
    {
        public IgnoreAttribute(){}
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    class EnumCastAttribute : Attribute
    {
        /// <summary>
        /// Unlike MarshalerAttribute, nothing assigns a default here. CastingType reads null until
        /// a value is set in the attribute usage.
        /// </summary>
        string type;

        public EnumCastAttribute(){}

        public string CastingType
        {
            get { return this.type; }
            set { this.type = value; }
        }
    }

}

namespace BowlingKingWebCommon
{
	/// <summary>
	/// BKGuestID builds fixed-width guest identifiers by left-padding a number with zeros.
	/// </summary>
	public static class BKGuestID
	{
		/// <summary>
		/// This is the target width, in characters, of the decimal text that GetGuestID produces.
		/// </summary>
		public const int		GUESTID_MAXLEN = 9;
		
		/// <summary>
		/// For example, 12345 has 5 digits, so 4 zeros are prepended and the result is "000012345".
		/// </summary>
		public static string	GetGuestID( int i32GuestID )
		{
			string strNewGuestID = string.Empty;
			// The padding count is the width minus the digit count of the decimal text. A negative
			// number's minus sign counts toward that length, so -5 gets 7 zeros and yields
			// "0000000-5".
			int nResidue = GUESTID_MAXLEN - i32GuestID.ToString().Length;
					
			// When the number already has 9 or more characters, nResidue is zero or negative. The
			// loop then does not run and the full digits are returned unpadded and untruncated.
			for( int i = 0; i < nResidue; ++i )
			{
				strNewGuestID += "0";				
			}
			
			// The zeros come first and the number's text is appended after them, giving left
			// padding.
			strNewGuestID += i32GuestID.ToString();
			return strNewGuestID;
		}
	}
	
	/// <summary>
	/// BKPacketKey holds constant key names derived from BraveRixPacketKey. Most values are short
	/// codes: a letter group plus two digits. A few keys use literal field names instead. Keys are
	/// compared as exact strings, so changing a value breaks agreement with whatever reads or
	/// writes that key.
	/// </summary>
	public class BKPacketKey : BraveRix.BraveRixPacketKey
	{
		///Actor INFO
		///@brief 플레이어 PID
		public const string PID			= "a02";
		///@brief 플레이어 닉네임
		public const string NickName	= "a03";
		///@brief 페이스북 UID
		public const string FacebookUID	= "a04";
		///@brief AD-FREE
		public const string IsADFree	= "a05";
			
		///@brief 레벨
		public const string ActorLevel	= "a10";
		///@brief 경험치
		public const string ActorExp	= "a11";
		///@brief 골드
		public const string Gold		= "a12";
		///@brief 칩
		public const string Chip		= "a13";
		///@brief 랭킹 포인트
		public const string LadderPoint	= "a14";
		///@brief 티켓
		public const string Ticket		= "a15";
		
		///@brief 5프레임 에버리지
		public const string Avg_5Frame	= "a16";
		///@brief 7프레임 에버리지
		public const string Avg_7Frame	= "a17";
		///@brief 10프레임 에버리지
		public const string Avg_10Frame	= "a18";
		
		///@brief 5프레임 승리 횟수
		public const string WonCount_5Frame	= "a19";
		///@brief 7프레임 승리 횟수
		public const string WonCount_7Frame	= "a20";
		///@brief 10프레임 승리 횟수
		public const string WonCount_10Frame= "a21";
		
		///@brief 5프레임 플레이 횟수
		public const string TotalCount_5Frame	= "a22";
		///@brief 7프레임 플레이 횟수
		public const string TotalCount_7Frame	= "a23";
		///@brief 10프레임 플레이 횟수
		public const string TotalCount_10Frame	= "a24";
		
		///@brief 승률
		public const string WinPercentage	= "a25";
		///@brief 연승
		public const string WinStreak		= "a26";
		///@brief 하루 칩 수급 총량
		public const string TotalGainChip	= "a27";
		
		///@brief 무료 슬롯머신 플레이 여부 (1: 가능, 2: 불가능)
		public const string CanPlayFreeSlotMachine	= "a28";
		///@brief 티켓 수급까지 남은 시간(초)
		public const string RemainCollectTime	= "a29";
		
		///@brief 스트라이크
		public const string StrikeCount	= "a30";
		///@brief 스페어
		public const string SpareCount	= "a31";
		///@brief 스트라이크 연속 기록 (해당 스트라이크당 인원에게 1회 만 함, @brief .btLoadStrikeStreak=명의 상대방에게  스트라이크 기록. 1명의 유저가 n명 쓰러트려도 1번 측정)
		public const string StrikeStreak= "a32";
		
	    /// @brief 플레이타임(몇분).
	    public const string PlayTimeMin		= "a33";
	    
		///@brief 퍼펙트게임 수
		public const string PerfectGameCnt	= "a34";
		///@brief 초대한 친구수 (초대 보상 가능한 횟수)
		public const string InviteFriends	= "a35";
			
		///@brief 5프레임 최고점수
		public const string BestScore_5Frame	= "a36";
		///@brief 7프레임 최고점수
		public const string BestScore_7Frame	= "a37";
		///@brief 10프레임 최고점수
		public const string BestScore_10Frame	= "a38";
			
		///@brief 재도전 횟수
		public const string ReBattleCnt		= "a39";
		///@brief 패배 횟수
		public const string DefeatCnt		= "a40";
			
		///@brief 계정 생성일 (gmt standard)
		public const string LifeTime		= "a41";
		///@brief 다이아
		public const string Diamond			= "a42";
		
		///@brief Stamina
		public const string Stamina					= "a43";
		///@brief NextStaminaRemainTime
		public const string NextStaminaRemainTime	= "a44";
		///@brief 하루 초대한 친구 수 (당일 초대 보상 가능한 횟수 0:초대 1회 가능 1이상:초대불가능)
		public const string DailyInviteFriends		= "a45";
		
		///< 슬롯머신 다음 무료티켓시간
		public const string NextPlayFreeSlotMachine = "a46";
		
			
		/// Ball INFO
		public const string RemainCashItemAmount	= "b01";
		/// <summary>
		/// The b-prefixed keys alternate between remaining-amount and purchase-type fields, b01
		/// through b04.
		/// </summary>
		public const string BuyBallType				= "b02"; 
	
		/// Char INFO
		public const string RemainBonusAmount		= "b03";
		public const string BuyCharType				= "b04";

		
		/// Etc INFO
		public const string ProfileURL				= "c01";   
		/// 유저 타입(정상, 테스트, GM)
		public const string UserType				= "c02";   
		
		/// 패널티 타입
		public const string PenaltyType				= "c04"; 
		/// 패널티 남은시간
		public const string RemainPenaltyTime		= "c05"; 
		
		/// 토큰
		public const string Token					= "c06"; 
		/// 게임 토큰
		public const string GameToken				= "c07"; 

		///@brief 게임 서버 Address
		public const string GameServerIP			= "c10";
		///@brief 게임 서버 Port
		public const string GameServerPort			= "c11";
		
		///@brief 게임 서버 ID
		public const string GameServerID			= "c12";
		///@brief 게임 서버 Actor 수
		public const string GameServerUserCnt		= "c13";
		///@brief 게임 서버 IsActive
		public const string GameServerIsAlive		= "c14";
		
		///@brief 서버 버전(Major)
		public const string MajorV					= "c15";
		///@brief 서버 버전(Minor)
		public const string MinorV					= "c16";
		///@brief 서버 버전(Build)
		public const string BuildV					= "c17";
		///@brief 서버 버전(Revision)
		public const string RevisionV				= "c18";
		
		/// 프레임 오차 범위
		public const string SendFramePathDelay		= "c19";

		
		/// Inventory ID
		public const string BallID	= "d01";
		/// <summary>
		/// The d-group keys describe inventory entries: an item identifier, its equip flag, and its
		/// stat values.
		/// </summary>
		public const string IsEquip = "d02";
		
		/// <summary>
		/// These three stat keys, d03 to d05, are read alongside the item identifier under d01.
		/// </summary>
		public const string Power	= "d03";
		public const string Control	= "d04";
		public const string Speed	= "d05";

		public const string ItemID = "d06";
		public const string ItemCount = "d07";
		
		/// <summary>
		/// Reward and achievement keys take d10 to d12, leaving d08 and d09 unassigned.
		/// </summary>
		public const string RewardType				= "d10";
		public const string RewardCnt				= "d11";
		public const string CompleteAchievementID	= "d12";
		
		//pin inventory id (BallID와 같은 키)
		public const string PinID	= "d01";
		
		/// <summary>
		/// The periodic reward and mission timing keys run d20 to d25, continuing past the reward
		/// keys.
		/// </summary>
		public const string PeriodicRewardType		= "d20";
		public const string PeriodicRewardSeq		= "d21";
		public const string PeriodicRemainTime		= "d22";
		public const string RemainPeriod			= "d23";
		public const string MissionClearCnt			= "d24";
		public const string MissionResetRemainTime	= "d25";
		
		public const string OptionType				= "d26";
		public const string OptionValue				= "d27";

		/// <summary>
		/// LaneID shares the value "d01" with BallID and PinID. Ball, pin and lane ids are
		/// therefore told apart only by the inventory array that contains them, not by key.
		/// </summary>
		public const string LaneID	= "d01";
		
		/// <summary>
		/// PinCollection and LaneCollection are both "d28". A single record cannot hold both under
		/// separate keys.
		/// </summary>
		public const string PinCollection	= "d28";
		public const string LaneCollection	= "d28";

		/// <summary>
		/// d29 and d30 are flags that follow the collection key in the d group.
		/// </summary>
		public const string IsActive	= "d29";
		public const string BuyDirect	= "d30";

		//LG폰 구매대응
		public const string PaymentCnt	= "e01";

		/// Retention(7Day)
		public const string IsOpenProfile	= "i01";
		
		/// 무료결제 .
		public const string FreeParam1 				= "p01"; // GiftBoxRewardKey, RewardType, PostKey, MaxAdViewCntForOnceLogin, PopUpImageType, MainMenuID

		/// GiftBox
		public const string GiftBoxRewardType		= "g01";
		/// <summary>
		/// The GiftBox keys g01 to g06 start the g series, which is assigned upward through g99.
		/// </summary>
		public const string GiftBoxRewardKey		= "g02"; // 기존 FreeParam1			
		public const string GiftBoxRewardCnt		= "g03";
		public const string GiftBoxRewardMsg		= "g04";
		public const string RecvUID					= "g05";
		public const string LastGiftBoxSendTime		= "g06";
		
		/// Post
		public const string PostID					= "g07";
		public const string SenderUID				= "g08";
		public const string ExpireTime				= "g09";
		public const string Amount					= "g10";
		public const string PieceCollection			= "g11";

		/// Pester
		public const string SendUID					= "g12";
		public const string SendTime				= "g13";

		/// Time
		public const string LocalTime				= "g14";
		public const string GMT						= "g15";

		/// AdView
		public const string AdViewOverFirstLoginCnt = "g16";
		/// <summary>
		/// This key is reused for a per-login ad view limit. The _WC copies further down use g37 to
		/// g40 for the same four ad counters.
		/// </summary>
		public const string MaxAdViewCntForOnceLogin= "g17"; // 기존 FreeParam1
		public const string AdViewOverPlayCntForOnceLogin = "g18";
		public const string AdViewOverPlayCntAfterLastAdView = "g19";

		/// PopUpAD
		public const string PopUpADInfo				= "g20";
		/// <summary>
		/// The pop-up keys g21 to g23 go with the PopUpADInfo container key g20.
		/// </summary>
		public const string PopUpType				= "g21";
		public const string ViewID					= "g22";
		public const string PopUpImageURL			= "g23"; // 기존 FreeParam1

		public const string MainMenuID				= "g24"; // 기존 FreeParam1

		public const string BadgeType				= "g25";
		
		/// Selective Update
		public const string IsSelectiveUpdate		= "g26";

		/// Attendance
		public const string AttendanceBookInfo		= "g27";
		/// <summary>
		/// The attendance day count and its two remaining-time values share the g27 container key's
		/// group.
		/// </summary>
		public const string AttendanceDays			= "g28";
		public const string RemainNextAttendanceTime= "g29";
		public const string RemainExpireAttendanceTime = "g30";
		
		/// Tournament
		public const string TournamentPlayCnt		= "g31";
		public const string TournamentWonCnt		= "g32";
		
		/// <summary>
		/// These g33 to g36 flags and values are sent as separate keys, not nested in another
		/// container.
		/// </summary>
		public const string IsMonthlyLimitPayment	= "g33"; //구글 보상형 구매 문제

		public const string IsCheckAbusing = "g34"; //ME 남용 방지 검증 요청 유무.
		public const string EMailAddress = "g35"; //MailAddress (유저 검증시 노출 되없음, 필요한 곳만 사용)
		public const string IsOverWriteBeforeAccount = "g36"; //이전계정 덮어쓰기 확인

        // AD @brief 9주년 대비 수정
        public const string AdViewOverFirstLoginCnt_WC = "g37"; //광고 시청 횟수
        /// <summary>
        /// These _WC keys repeat the four ad counters from g16 to g19 under new codes, g37 to g40.
        /// </summary>
        public const string MaxAdViewCntForOnceLogin_WC = "g38"; //광고 시청 횟수
        public const string AdViewOverPlayCntForOnceLogin_WC = "g39"; //광고 시청 횟수
        public const string AdViewOverPlayCntAfterLastAdView_WC = "g40"; //광고 시청 후 플레이 수

        //  Sonic & Fyber
		public const string IsViewOfferForSuperSonic		= "g41";
		/// <summary>
		/// g41 and g42 are the last coded keys before the block of literal field names that
		/// follows.
		/// </summary>
		public const string IsViewOfferForFyber		= "g42";
        /// <summary>
        /// From here to currency, the key is the literal field name itself, not a short code. Its
        /// exact spelling and case must match the incoming data.
        /// </summary>
        public const string appUserId     	   		= "appUserId";
        public const string rewards                 = "rewards";
        public const string eventId             	= "eventId";
        public const string itemName             	= "itemName";
        public const string uid             		= "uid";
        public const string amount             		= "amount";
        /// <summary>
        /// This key includes its leading and trailing underscores, which are part of the matched
        /// name.
        /// </summary>
        public const string transid           		= "_trans_id_";
        public const string snuid           		= "snuid";
        public const string currency           		= "currency";
        
        /// <summary>
        /// g43 to g47 resume the coded g series after the literal-name keys.
        /// </summary>
        public const string ButtonType = "g43";
        public const string AccountSwitchType = "g44";
        public const string TotalPayment	= "g45";
		public const string PushReg 				= "g46";
      
        public const string IsReTurn			= "g47";
 

        // Physic AB
        public const string ClientPhysicBallDynamic = "g48";
        /// <summary>
        /// The base physics family spans g48 to g58: five ball values, five pin values, and pin
        /// mass.
        /// </summary>
        public const string ClientPhysicBallStatic = "g49";
        public const string ClientPhysicBallBounce = "g50";
        public const string ClientPhysicBallFrictionCombine = "g51";
        public const string ClientPhysicBallBounceCombine = "g52";
        public const string ClientPhysicPinDynamic = "g53";
        public const string ClientPhysicPinStatic = "g54";
        public const string ClientPhysicPinBounce = "g55";
        public const string ClientPhysicPinFrictionCombine = "g56";
        public const string ClientPhysicPinBounceCombine = "g57";
        public const string ClientPhysicPinMass = "g58";

        /// <summary>
        /// The TrickShot family mirrors the base family's 11 keys in the same order, at g59 to g69.
        /// </summary>
        public const string ClientPhysicBallDynamic_TrickShot = "g59";
        public const string ClientPhysicBallStatic_TrickShot = "g60";
        public const string ClientPhysicBallBounce_TrickShot = "g61";
        public const string ClientPhysicBallFrictionCombine_TrickShot = "g62";
        public const string ClientPhysicBallBounceCombine_TrickShot = "g63";
        public const string ClientPhysicPinDynamic_TrickShot = "g64";
        public const string ClientPhysicPinStatic_TrickShot = "g65";
        public const string ClientPhysicPinBounce_TrickShot = "g66";
        public const string ClientPhysicPinFrictionCombine_TrickShot = "g67";
        public const string ClientPhysicPinBounceCombine_TrickShot = "g68";
        public const string ClientPhysicPinMass_TrickShot = "g69";

        /// <summary>
        /// Each physics family pairs with one tile update delay key: base g70, TrickShot g71,
        /// 100Pin g83 and Jackpotking g95.
        /// </summary>
        public const string ClientTileUpdateDelay = "g70";

        public const string ClientTileUpdateDelay_TrickShot = "g71";

        /// <summary>
        /// The Challenge variant defines only a pin bounce key, g97, not a full physics family.
        /// </summary>
        public const string ClientPhysicPinBounce_Challenge = "g97";
		
	    public const string IsHideSlotMachine	= "g98";

		/// <summary>
		/// After g99 the codes continue into the h group: h01 to h08 for popup and consent
		/// settings, then h09 onward.
		/// </summary>
		public const string IsShowPrivacyPolicyPopup					= "g99";
		public const string IsShowConsentTargetedAdPopup				= "h01";
		public const string PrivacyPolicyPopupVersion					= "h02";
		public const string ConsentTargetedVideoAdOfferWallAfterNo		= "h03";
		public const string ConsentTargetedVideoAdOfferWallRemindInterval= "h04";
		public const string IncentiveTargetedAdAppearanceSession		= "h05";
		public const string IncentiveTargetedAdAppearanceLimit			= "h06";
		public const string IncentiveTargetedAdAppearanceLocation		= "h07";
		public const string ConsentTargetedInterstitialAfterNo			= "h08";
		
        
    	/// SideTab Config
		public const string IsProgressiveToggle = "h09";
		public const string IsDiamondButtonToggle = "h10";
		
		// 누진 리뉴얼
		public const string ProgressiveRewardMaxCount				= "h11";
		public const string IsProgressiveTotalToggle				= "h12";
		public const string IsProgressiveResetTime					= "h13";

		/// @brief 서버 점검 상태 (점검중:true)
		public const string ServerState				= "x01";

        /// <summary>
        /// Although declared after ServerState, the 100Pin family takes codes g72 to g82, filling
        /// the range between g71 and the Jackpotking family.
        /// </summary>
        public const string ClientPhysicBallDynamic_100Pin					= "g72";
        public const string ClientPhysicBallStatic_100Pin					= "g73";
        public const string ClientPhysicBallBounce_100Pin					= "g74";
        public const string ClientPhysicBallFrictionCombine_100Pin			= "g75";
        public const string ClientPhysicBallBounceCombine_100Pin			= "g76";
        public const string ClientPhysicPinDynamic_100Pin					= "g77";
        public const string ClientPhysicPinStatic_100Pin					= "g78";
        public const string ClientPhysicPinBounce_100Pin					= "g79";
        public const string ClientPhysicPinFrictionCombine_100Pin			= "g80";
        public const string ClientPhysicPinBounceCombine_100Pin				= "g81";
        public const string ClientPhysicPinMass_100Pin						= "g82";
                                                                                  
        /// <summary>
        /// This is the tile update delay paired with the 100Pin physics family.
        /// </summary>
        public const string ClientTileUpdateDelay_100Pin					= "g83";
                                                                                  
        /// <summary>
        /// The Jackpotking family takes g84 to g94, the same 11-key layout as the other families.
        /// </summary>
        public const string ClientPhysicBallDynamic_Jackpotking 			= "g84";
        public const string ClientPhysicBallStatic_Jackpotking 				= "g85";
        public const string ClientPhysicBallBounce_Jackpotking 				= "g86";
        public const string ClientPhysicBallFrictionCombine_Jackpotking 	= "g87";
        public const string ClientPhysicBallBounceCombine_Jackpotking 		= "g88";
        public const string ClientPhysicPinDynamic_Jackpotking 				= "g89";
        public const string ClientPhysicPinStatic_Jackpotking 				= "g90";
        public const string ClientPhysicPinBounce_Jackpotking 				= "g91";
        public const string ClientPhysicPinFrictionCombine_Jackpotking 		= "g92";
        public const string ClientPhysicPinBounceCombine_Jackpotking 		= "g93";
        public const string ClientPhysicPinMass_Jackpotking 				= "g94";
        public const string ClientTileUpdateDelay_Jackpotking 				= "g95";
		/// <summary>
		/// g96 fills the single code between the Jackpotking tile delay g95 and the Challenge key
		/// g97.
		/// </summary>
		public const string IsViewOfferForTapjoy		= "g96";

		/// <summary>
		/// The inventory and list container keys use lower-case full names, not coded values. Their
		/// spellings must match the other side exactly as written.
		/// </summary>
		public const string arrBallInvInfo	  			= "arrballinvinfo";
		public const string arrPinInvInfo				= "arrpininvinfo";
		public const string arrConsumeItemInvInfo		= "arrconsumeinvinfo";
		public const string arrRewardInfo				= "arrrewardinfo";
		public const string arrPeriodicRewardInfo		= "arrperiodicrewardinfo";
		public const string arrCompleteAchievementInfo	= "arrcompleteachievementinfo";
		public const string arrInvitedFbFriendsInfo		= "arrinvitedfbfriendsinfo";
		public const string arrOneTimePurchaseInfo		= "arronetimepurchaseinfo";
		public const string arrScheduledProductInfo		= "arrscheduledprodcutinfo";
		public const string arrPaymentHistory			= "arrpaymenthistory";
		public const string arrGiftBoxInfo				= "arrgiftboxinfo";
		public const string arrOptionInfo				= "arroptioninfo";
		
		/// LaneCollection	
		public const string arrLaneInvInfo				= "arrlaneinvinfo";

		/// ComunityPost .
		public const string ArrayPost					= "arrPostInfo";
		/// <summary>
		/// The post and pester array keys keep mixed case. This differs from the lower-case arr
		/// keys above, so copying one style to the other changes the key.
		/// </summary>
		public const string ArrayPostHistory			= "arrPostHistoryInfo";
		public const string ArrayPester					= "arrPesterInfo";
		public const string ArrayPesterHistory			= "arrPesterHistoryInfo";
				
		/// @brief MainMenu 별 뱃지 정보
		public const string ArrMainMenuBadge			= "ArrMainMenuBadge";
		
		/// @brief 출석부 보상 리스트 정보
		public const string ArrAttendanceReward			= "ArrAttendanceReward";
		
	}
	
	/// <summary>
	/// BKPacketEncryptor converts strings to and from Base64 AES ciphertext using static methods
	/// only. The constructor creates an object with no state.
	/// </summary>
	public class BKPacketEncryptor
	{
		public BKPacketEncryptor(){}
		
		/// <summary>
		/// Both Encrypt and Decrypt read this field. Changing it makes text produced under the old
		/// value undecryptable, because Decrypt must use exactly the key Encrypt used.
		/// </summary>
		static string key = "YOUR_AES_KEY_16B";
		
		/// <summary>
		/// The input's UTF-8 bytes pass through an AES-CBC encryptor with PKCS7 padding, and the
		/// Base64 of the result is returned. A null input throws when GetBytes is called.
		/// </summary>
		public static string Encrypt(string Input)
		{
			//AES 암호화 인스턴스 생성
			System.Security.Cryptography.RijndaelManaged	aesObj = new System.Security.Cryptography.RijndaelManaged();

			//인스턴스 설정
			aesObj.KeySize = 256;
			// Block size, mode and padding must match Decrypt's settings exactly, or decryption
			// yields garbage or a padding error.
			aesObj.BlockSize = 128;
			aesObj.Mode = System.Security.Cryptography.CipherMode.CBC;
			aesObj.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
		
			// Assigning Key after KeySize replaces the key with the string's UTF-8 bytes, so the
			// byte length of that string decides the actual key size. The setter throws if that
			// length is not a valid AES key size.
			aesObj.Key = System.Text.Encoding.UTF8.GetBytes(key);
		
			// Decrypt assigns the same fixed IV. The two arrays must stay identical, because CBC
			// decryption of the first block depends on the IV.
			aesObj.IV = new Byte[] {
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00 };
			
			//인스턴스로부터 암호화 실행 오브젝트 생성
			System.Security.Cryptography.ICryptoTransform	encryptor = aesObj.CreateEncryptor(aesObj.Key, aesObj.IV);
			// This buffer receives the ciphertext only after the crypto stream has been closed.
			Byte[]	encrypted = null;
		
			// The memory stream collects ciphertext that the crypto stream writes into it.
			using(System.IO.MemoryStream msEncryptStream = new System.IO.MemoryStream())
			{
			    using(System.Security.Cryptography.CryptoStream csEncryptStream = 
				    new System.Security.Cryptography.CryptoStream(msEncryptStream, encryptor, 
				        System.Security.Cryptography.CryptoStreamMode.Write))
			    {
			        // The text is encoded as UTF-8 before encryption, and Decrypt decodes with
			        // UTF-8 to match.
			        Byte[] utfString = System.Text.Encoding.UTF8.GetBytes(Input);
				
			        // Bytes written here are buffered until a full 16-byte block is available. The
			        // last partial block waits for the padding step.
			        csEncryptStream.Write(utfString, 0, utfString.Length);
			    }
			    
			    // ToArray runs after the inner using block because disposing the CryptoStream
			    // writes the final padded block. Reading earlier would drop the tail of the
			    // ciphertext.
			    encrypted = msEncryptStream.ToArray();
			}
			
			//python에서 base64로 디코딩해야되기 때문에 base64로 인코딩
			string base64Str = Convert.ToBase64String(encrypted);
			
			// PKCS7 always adds 1 to 16 bytes of padding. A 5-byte input gives 16 ciphertext
			// bytes, which is 24 Base64 characters. A 16-byte input gives 32 bytes, which is 44
			// characters.
			return 	base64Str;
		} 
	
		/// <summary>
		/// Decrypt reverses Encrypt: it Base64-decodes, decrypts with the same key, IV and
		/// settings, then UTF-8 decodes the plaintext bytes.
		/// </summary>
		public static string Decrypt(string Input)
		{
			//AES 암호화 인스턴스 생성
			System.Security.Cryptography.RijndaelManaged	aesObj = new System.Security.Cryptography.RijndaelManaged();

			//인스턴스 설정
			aesObj.KeySize = 256;
			// These settings mirror Encrypt line for line. A mismatch in mode or padding makes
			// decryption throw or return wrong text.
			aesObj.BlockSize = 128;
			aesObj.Mode = System.Security.Cryptography.CipherMode.CBC;
			aesObj.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
			
			// The key bytes come from the same static string, so only text produced by Encrypt
			// under the current key can be decoded.
			aesObj.Key = System.Text.Encoding.UTF8.GetBytes(key);
			
			// The IV must equal the one Encrypt sets, or the first 16 bytes of plaintext come out
			// wrong.
			aesObj.IV = new Byte[] {
				    0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				    0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
				    0x00, 0x00, 0x00, 0x00 };

			//"+"가 " "로 바꿔지는 걸 방지
			Input = Input.Replace(" ", "+");
			
		    //인스턴스로부터 암호화 실행 오브젝트 생성-복호화
		    System.Security.Cryptography.ICryptoTransform	decryptor = aesObj.CreateDecryptor();
			// Despite its name, this buffer ends up holding the decrypted plaintext bytes.
			Byte[]	encrypted = null;
		
		    // Plaintext bytes accumulate in this memory stream as the decrypting stream writes
		    // them.
		    using(System.IO.MemoryStream msEncryptStream = new System.IO.MemoryStream())
		    {
		        using(System.Security.Cryptography.CryptoStream csEncryptStream = 
			        new System.Security.Cryptography.CryptoStream(msEncryptStream, decryptor, 
			            System.Security.Cryptography.CryptoStreamMode.Write))
		        {	        
			        //python 에서 base64로 인코딩했기 때문에 디코딩
					Byte[] utfString = Convert.FromBase64String(Input);
					
					// FromBase64String throws FormatException on malformed input. A wrong key or
					// corrupted data usually surfaces as a CryptographicException when the stream
					// is disposed and the padding is checked.
					csEncryptStream.Write(utfString, 0, utfString.Length);
		        }
		            
		        // As in Encrypt, ToArray comes after the CryptoStream is disposed, so the final
		        // block has been decrypted and its padding removed.
		        encrypted = msEncryptStream.ToArray();
		   	}
			
			// Bytes that are not valid UTF-8 become replacement characters here rather than
			// raising an error.
			string convertString = System.Text.Encoding.UTF8.GetString(encrypted);
			
			return 	convertString;
		} 
	}
}// BowlingKingWebCommon

namespace BraveRix
{
	/// <summary>
	/// ConverteOSType turns an eOSType value into a platform string, using a static method named
	/// ToString that takes the enum as an argument.
	/// </summary>
	public static class ConverteOSType
	{
		public static string ToString( eOSType eostype )
		{
			// Only the Android and iOS members are mapped, returning "android" and "iOS" with that
			// exact casing.
			switch( eostype )
			{
			case eOSType.eOSType_Android:
				return "android";
			case eOSType.eOSType_IOS:
				return "iOS";
			}
			
			// Any eOSType value without a case above falls through to "unknown".
			return "unknown";
		}
	}
	/// <summary>
	/// ConverteStoreType maps five eStoreType members to short lower-case store tags, with the same
	/// fallback pattern as ConverteOSType.
	/// </summary>
	public static class ConverteStoreType
	{
		/// <summary>
		/// Each mapped case returns a fixed tag. The returned string, not the enum name, is what
		/// callers receive.
		/// </summary>
		public static string ToString( eStoreType eostype )
		{
			switch( eostype )
			{
			case eStoreType.eStoreType_Android:
				return "google";
			case eStoreType.eStoreType_IOS:
				return "apple";
			case eStoreType.eStoreType_Tstore:
				return "tstore";
			case eStoreType.eStoreType_NaverApp:
				return "nstore";
			case eStoreType.eStoreType_Amazon:
				return "amazon";
			}
			
			// Any eStoreType value outside the five listed cases returns "unknown".
			return "unknown";
		}
	}
} // BraveRix
