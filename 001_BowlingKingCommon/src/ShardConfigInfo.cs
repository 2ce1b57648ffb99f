/*
 * Holds one shared set of game tuning values read from an encrypted settings file. Load calls
 * LoadShardConfig once, which walks every Node element and passes each ConfigName/Value pair to
 * SetValue. SetValue parses and sometimes scales each value into a private field, and
 * SetRebattleCount then derives two counts from fields that must all be loaded first. Callers read
 * the results through the Instance singleton's read-only properties and lookup helpers. Keys
 * absent from the file leave the field initializers in place.
 */
using System.Collections.Generic;
using System;
using BraveRix;

public class ShardConfigInfo
{
	/// <summary>
	/// Cache key handed to ResourceManager.GetCacheData; the bytes stored under it are decrypted
	/// before parsing.
	/// </summary>
	private const string		configinfo_filename = "New_RefShardConfig.xts";
	private const string		defaultLanguage = "English";

	/// <summary>
	/// Set only as the last step of LoadShardConfig, so a load that throws partway leaves it false
	/// and the next Load call parses the file again.
	/// </summary>
	private bool				m_LoadComplete = false;

	/// <summary>
	/// Each field here keeps its initializer until SetValue meets a matching ConfigName, so these
	/// initializers are the values used for any key the file leaves out.
	/// </summary>
	private float				m_fStaminaRecoveryTime = 0;
	/// <summary>
	/// SetValue divides the file value by 1000 for this and the next three fields, so a file value
	/// of 3000 is stored as 3.0.
	/// </summary>
	private float				m_rebattleWaittingPeriod = 0;		// 방 이동까지의 대기시간
	private float				m_startReqWaittingPeriod = 0;		// Start 요청 대기시간
	private float				m_roundLimitPeriod = 0;				// 라운드 제한시간
	private float				m_friendBattleWaittingPeriod = 0;	// 친구 대전 대기시간
	private float				m_collectingCoolTime = 0;			// 수집시스템 쿨타임
	/// <summary>
	/// The default of 4 is used only without a TrickShotBonusPeriod key; a file value is divided by
	/// 1000, so 4000 would be needed to keep 4.
	/// </summary>
	private float				m_TrickShotBonusPeriod	= 4;		// 트릭샷 보너스 유효 기간
	private float				m_fTournamentResultBackTime = 3;	// 매치 결과 이동 시간
	private float				m_fTournamentFinalResultBackTime = 5; // 토너먼트 결과

	/// <summary>
	/// Declared long but parsed with Convert.ToInt32, so a file value outside the int range throws
	/// OverflowException instead of being stored.
	/// </summary>
	private long				m_collectingReward = 0;				// 수집시간 이후 수령할 재화
	/// <summary>
	/// Stored as the raw integer from the file cast to the enum, with no check that the integer
	/// names a member.
	/// </summary>
	private CommonDefine.CostType m_collectingCoolTimeResetCostType;	// 쿨타임초기화 비용타입
	private long				m_collectingCoolTimeResetCost = 0;							// 쿨타임초기화 비용
	private long				m_collectingCoolTimeResetReward = 0;							// 쿨타임초기화 시간
	private bool				m_canRecvFreePackReward = false;

	private bool				m_isColletingOn = false;							// 수집시스템 ON/OFF

	/// <summary>
	/// Master switch: the CanRecvFacebook* properties AND their own flag with this one, and
	/// IsRewardPossible refuses every type while it is false.
	/// </summary>
	private bool                m_canRecvReward = false;
	private bool				m_canRecvAdReward = false;
	private bool                m_canRecvFacebookLoginReward = false;
	private bool                m_canRecvFacebookLikeReward = false;
	private bool                m_canRecvFacebookFeedReward = false;
	private bool                m_canRecvFacebookInviteReward = false;
	private int                 m_nCheckFacebookLoginTime = 7;
	private int					m_avgCalcPlayCount = 1; // 평균 레벨 계산에 사용하는 플레이한 스테이지수
	private bool                m_canUseNogutterInMulti = false;

	private bool				m_TrickShotFriendMatch = false;		// 볼링게임에서 친구요청 활성화
	private bool				m_SagaOffline = false;		//사가 몬스터 오프라인 진행 

	private int					m_beginnerStageID = 1;				// 세계 최초 튜토리얼 스테이지 ID
	private int					m_nTutorialChallengeStageID = 26;	// 튜토리얼 챌린지 스테이지 ID
	private int					m_nTutorialChallengeRewardCnt = 2500;// 튜토리얼 챌린지 보상 갯수 
	private int					m_nTutorialChallengeClearScore = 20;	// 튜토리얼 챌린지 스테이지 클리어 점수 

	private CommonDefine.CostType m_rewindCostType;			// 리와인드 구매에 필요한 재화
	private int					m_rewindCostValue = 5;								// 리와인드 구매에 필요한 재화수량 (20150119 : 10센트 고정)
	/// <summary>
	/// Never read from the file; only SetRewindAddCount writes it, and RewindMaxCount adds it to
	/// m_rewindMaxCount.
	/// </summary>
	private int                 m_rewindAddCount = 0;                               // 리와인드 구매 가능 횟수
	private int					m_rewindMaxCount = 1;								// 리와인드 구매 가능한 Frame 갯수
	private int					m_rewindPossibleFrame = 2;							// 리와인드 구매가 가능한 프레임 시점

	private int					m_slotMachineGradeBigWin = 2;					// 슬롯머신 체크포인트 BigWin 적용 기준
	private int					m_slotMachineGradeMegaWin = 6;					// 슬롯머신 체크포인트 MegaWin 적용 기준

	private int					m_rouletteCost = 5;									// 다트 룰렛 1회당 감소하는 TIP 갯수

	private int					m_profileAchievementCount = 0;	// 팝업 리더보드 유저정보에서 보여줄 획득한 업적 개수

	private int					m_sleepUserDayCount = 15;	//잠자는 유저로 구분할 날짜
	private int					m_feedUserDayCount = 30;	//방치 유저로 구분할 날짜

	private int					m_pinCollectPieceCount = 10;	//핀 도감에서 착용가능한 12가지 핀을 모두 모았을때 획득한 조각수
	private int					m_laneCollectPieceCount = 20;	//레인 도감에서 착용가능한 12가지 레인을 모두 모았을 때 획독한 조각수

	private int					m_networkUnhappyTime = 0;			// 네트워크 체험시간(단위:초)

	private int					m_refillLimitCount = 0;		// 온/오프라인 리필가능한 횟수 제한
	private int					m_StaminaGiftPeriodpHours = 0;
	private int					m_ChipGiftPeriodpHours = 0;
	private int					m_nCanPlayFreeSlotMachineTime = 0;	// 무료게임이 가능한 시간(분)
	private int					m_nMaxDailyInviteCnt = 0;			// 초대리스트에 보낼수 있는 최대 인원
	private int					m_nGiftChipExpireHours = 0;
	private int					m_nGftBoxMaxCount = 0;		// 최대 받을 수 있는 선물할 수 있는 횟수
	private int					m_nDailyMaxSend = 0;		// 1일 최대 보내기 횟수
	private int					m_nChallengeTotalCount = 0;  // 챌린지 최대 기능횟수
	private int					m_nTutorialTurnTimeBonusRate = 0;	// 튜토리얼 턴타임 보너스 배율
	private int					m_nInviteRewardChip = 0;	// 초대보상 Chip	
	private int					m_nJackpotKingRewardCount = 0;  // 몇번마다 보상을 줄지 유무
	private int					m_nMaxStamina = 0;			// 최대 스테미나
	private int					m_nJackpotKingEntryFee = 300;	// 잭팟킹 입장권 금액
	private int					m_nJackpotKingCash = 0;		// 잭팟킹 Cash 보상
	private int					m_nChallengeSagaOpenLevel = 3;	// 맘모스 동굴 오픈 레벨
	private int					m_ChallengeSagaContinueCash = 10;	// 맘모스 동굴 동전 소모량
	/// <summary>
	/// Start at MaxValue and end at MinValue make IsSurveyCheckTime return false until both survey
	/// dates parse.
	/// </summary>
	private System.DateTime				m_SurveyStartTime = System.DateTime.MaxValue;
	private System.DateTime				m_SurveyEndTime = System.DateTime.MinValue;
	private int					m_nbr_freechance_period = 1440;
	private int					m_br_freechance_amount = 1;
	private int					m_br_adentry_amount = 1;
	private int					m_nbr_freechance_entryfee_amount = 300;
	private int					m_nbr_ntryfee_amount = 5;
	/// <summary>
	/// The br fields hold values after SetValue's scaling, so each initializer matches a scaled
	/// result; for example 0.9f equals a file value of 90 times 0.01.
	/// </summary>
	private int					m_nbr_distance_scrore_1 = 2;
	private float				m_fbr_distance_scrore_2 = 0.9f;
	private int					m_nbr_object_score = 100;
	private int					m_nbr_object_chip = 10;
	private int					m_nbr_continue_currency_amount = 5;
	private float				m_fbr_ball_start_speed = 1f;
	private float				m_fbr_ball_speed_limit = 4f;
	private float				m_fbr_ball_speed_period = 10;
	private float				m_fbr_ball_speed_increase = 0.3f;
	private int					m_nbr_ball_fever_start = 5;
	private int					m_nbr_ball_fever_remain = 3;
	/// <summary>
	/// Initializer 6f equals a file value of 60 after the 0.1 scaling in SetValue.
	/// </summary>
	private float				m_fbr_ball_xcontrollmax = 6f;
	private float				m_fbr_ball_xcontroll_start = 0.2f;
	private float				m_fbr_ball_xcontroll_increase = 0.033f;
	private float				m_fbr_ball_xcontroll_limit = 0.5f;
	private int					m_nbr_lane_start_random = 3;

	private int					m_BowlingRushOpenLevel = 3;			//테스트 레인패턴(볼링러시) 게임 입장 가능한 최소 레벨

	private float				m_FriendOnlineTime = 5;//온라인 알림 체크 시간
	private int					m_FriendOnlineAlarmLimit = 2;                                         //친구 온라인 알림 세션 제한        
	
	
	private int					m_DefalutPinID = 2001;		//테스트 기본 핀 ID
	private int					m_DefalutLaneID = 3001;		//테스트 기본 레인 ID
	private int					m_DefalutBallID = 1001;		//테스트 기본 볼 ID

	private int					m_nCheckSingleStar1 = 75;		// 싱글 별몇개 체크 점수1
	private int					m_nCheckSingleStar2 = 100;		// 싱글 별몇개 체크 점수2

	/// <summary>
	/// Filled only by the EventURL_* keys, one entry per product type, and emptied at the start of
	/// every parse.
	/// </summary>
	private Dictionary<CommonDefine.ProductType, string >			m_dictEventURL = new Dictionary<CommonDefine.ProductType, string>();
	/// <summary>
	/// Stays null until TutorialJumpHurdle is read; IsJumpHurdle returns false while it is null.
	/// </summary>
	private string[]				m_strTutorialJumpHurdle = null;
	/// <summary>
	/// Stays null until KoreanSpecialProduct is read; IsKoreanSpecialProduct returns false while it
	/// is null.
	/// </summary>
	private string[]				m_KoreanSpecialProduct = null;
	
	private int					m_SelectABTest = 0;							//AB테스트 옵션

	private float               m_ABTest_Achievement_RewardPercent = 1; //AB테스트 reward percent 옵션
	private int                 m_ABTest_Mission_RewardSequence = 0; //AB테스트 reward Sequence 옵션
	private float               m_ABTest_LevelUp_RewardPercent = 1; //AB테스트 reward percent 옵션
	/// <summary>
	/// The rate and limit pairs here are inputs; the two LimitGrowthCount fields are overwritten by
	/// SetRebattleCount after parsing and never come from the file.
	/// </summary>
	private int					m_RebattleGrowthRate = 0;			//재대결 권장보상 증가율
	private int					m_RebattleLimitGrowthRate = 0;		//재대결 권장보상 제한 증가율
	private int					m_RebattleLimitGrowthCount = 0;		//재대결 권장보상 중감된 획수

	private int					m_FriendsRebattleGrowthRate = 0;	//재대결 친구 보상 증가율
	private int					m_FriendsRebattleLimitGrowthRate = 0;//재대결 친구 보상 증가율 제한	
	private int					m_FriendsRebattleLimitGrowthCount = 0;//재대결 친구 보상 증가율 횟수 

	private int					m_OfflineLogout_Alert_last = 3;		//사가 몬스터 오프라인 진행 알림 msg
	private int					m_OfflineChallenge_Alert_last = 24;		//내 정보창 오프라인 마지막 menu 진행 
	private bool                m_AbusingProgramonoff = false;      // 어뷰링 프로그램 테스트용도

	private bool				m_IOSReviewPopupOnOff = true;		//아이폰 11 리뷰 팝업 on/off
	private bool				_bCheckFallPin  = true;
	private bool				m_bHSRequireEmail = false;		//인앱 결제 오류 UI 이메일 적출 유무

	private int					m_nLoginBtnCount = 10;	//페이스북 가로 로그인 버튼 _nLoginBtnCount 값보다 작거나 같으면 가로 버튼 노출

	/// <summary>
	/// Thresholds for HelpShiftTier1 to HelpShiftTier5 at indices 0 to 4; while all are 0,
	/// GetHelpShiftTier returns 5 for any price of 0 or more.
	/// </summary>
	private int[]				m_nHelpShiftTier = new int[5]{0,0,0,0,0};		// Help Shift Tier 구분 값
	private bool				m_FBInviteTextRemoveGift = false; // FB 초대하기 팝업 S-43429
	/// <summary>
	/// Replaced by the AB_Test_Libra_URL key when present.
	/// </summary>
	private string				m_LibraURL = "http://libra.bi.example:8080/12";	// AB테스트 URL
	//--------------------------------------------------------------------------------

	private static ShardConfigInfo	s_instance = null;

	public ShardConfigInfo()
	{
	}

	/// <summary>
	/// Creates the single instance on the first read and returns that same object afterwards; Load
	/// must still be called before the values reflect the file.
	/// </summary>
	public static ShardConfigInfo Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new ShardConfigInfo();
			}

			return s_instance;
		}
	}

	/// <summary>
	/// Parses only while m_LoadComplete is false, so repeated calls after a successful load do
	/// nothing and keep the values already read.
	/// </summary>
	public void Load()
	{
		if( m_LoadComplete == false )
		{
			LoadShardConfig();
		}
	}

	/// <summary>
	/// Pipeline: cached bytes, Galnevex_Xts.Decrypt, Utility.ToString, then TinyXmlReader; each
	/// Node yields one SetValue call, and derived counts are computed last.
	/// </summary>
	private void LoadShardConfig()
	{
		// Needed because SetValue uses Dictionary.Add, which throws on an existing key; without
		// clearing, a retry after a failed load would collide with the entries that attempt added.
		m_dictEventURL.Clear();
		byte[]	byteData = ResourceManager.Instance.GetCacheData( configinfo_filename );
		byteData		= Galnevex_Xts.Decrypt( byteData );

		// The decrypted bytes are turned into text before parsing. The reader sees only what
		// Galnevex_Xts.Decrypt returns.
		TinyXmlReader reader = new TinyXmlReader( Utility.ToString( byteData ) );

		// The outer loop only looks for opening Node tags; any other tag at this level is skipped.
		while( reader.Read() )
		{
			if( reader.tagName == "Node" && reader.isOpeningTag )
			{
				// Reset for each Node so a Node missing ConfigName or Value cannot reuse the
				// previous Node's text.
				string node			= string.Empty;
				string value		= string.Empty;

				// Reads the tags inside the current Node; if ConfigName or Value appears twice,
				// the later one wins.
				while( reader.Read( "Node" ) )
				{
					if( reader.tagName == "ConfigName" && reader.isOpeningTag )
					{
						node = System.Convert.ToString( reader.content );
					}
					if( reader.tagName == "Value" && reader.isOpeningTag )
					{
						value = reader.content;
					}
				}
				// Called once per Node even when a tag was missing: an empty name matches no
				// branch and is ignored, while an empty value for a numeric key makes Convert
				// throw.
				SetValue( node , value );	
			}
		}
        // Runs after the loop because each count needs both its rate and its limit, and the file
        // may list them in any order.
        SetRebattleCount();                  
		m_LoadComplete = true;
	}

    /// <summary>
    /// Turns the rate and limit pairs into the counts exposed by RebattleLimitGrowthCount and
    /// FriendsRebattleLimitGrowthCount.
    /// </summary>
    private void SetRebattleCount()
    {
        m_FriendsRebattleLimitGrowthCount = GetRebattleCount(m_FriendsRebattleGrowthRate, m_FriendsRebattleLimitGrowthRate);
        m_RebattleLimitGrowthCount = GetRebattleCount(m_RebattleGrowthRate, m_RebattleLimitGrowthRate);
    }

    /// <summary>
    /// Counts how many times value, starting at 1, is multiplied by rate before it reaches limit.
    /// Example: rate 2, limit 10 gives 2, 4, 8, 16, so the result is 4; a limit of 0 or 1 gives 0.
    /// </summary>
    private int GetRebattleCount(int rate, int limit)
    {
        int count = 0;
        int value = 1;
        // A rate of 1 or less would never let value reach the limit, so the loop only runs for
        // rate 2 and above; otherwise the count is 0.
        if (rate > 1 && limit >= 0)
        {
            while (value < limit)
            {
                value *= rate;
                count++;
            }
        }

        return count;
    }

	private void SetValue( string configName , string value )
	{
		if( configName == "RebattleWaittingPeriod" )
		{
			// Example: "2500" becomes 2500 / 1000 = 2.5.
			this.m_rebattleWaittingPeriod = (float)System.Convert.ToDouble( value ) / 1000f ;
		}
		else if( configName == "StartReqWaittingPeriod" )
		{
			this.m_startReqWaittingPeriod = (float)System.Convert.ToDouble( value ) / 1000f ;
		}
		else if( configName == "RoundLimitPeriod" )
		{
			this.m_roundLimitPeriod = (float)System.Convert.ToDouble( value ) / 1000f;
		}
		else if( configName == "Collecting_CoolTime" )
		{
			this.m_collectingCoolTime = (float)System.Convert.ToDouble( value ) / 1000f;
		}
		else if( configName == "Collecting_Reward" )
		{
			this.m_collectingReward = System.Convert.ToInt32( value );
		}
		else if( configName == "Collecting_CoolTimeReset_CostType" )
		{
			m_collectingCoolTimeResetCostType = (CommonDefine.CostType)System.Convert.ToInt32( value );
		}
		else if( configName == "Collecting_CoolTimeReset_Cost" )
		{
			this.m_collectingCoolTimeResetCost = System.Convert.ToInt32( value );
		}
		else if( configName == "Collecting_CoolTimeReset_Reward" )
		{
			this.m_collectingCoolTimeResetReward = System.Convert.ToInt32( value );
		}
		else if( configName == "SlotMachine_Grade_BigWin" )
		{
			this.m_slotMachineGradeBigWin = System.Convert.ToInt32( value );
		}
		else if( configName == "SlotMachine_Grade_MegaWin" )
		{
			this.m_slotMachineGradeMegaWin = System.Convert.ToInt32( value );
		}
		else if( configName == "Opponent_Profile_Achievement_Count" )
		{
			m_profileAchievementCount = System.Convert.ToInt32( value );
		}
		else if( configName == "FriendBattleWaittingPeriod" )
		{
			// Not scaled like the periods above: a file value of 10 is stored as 10.0.
			this.m_friendBattleWaittingPeriod = System.Convert.ToInt32( value );
		} 
		else if( configName == "NetworkUnhappyTime" )
		{
			this.m_networkUnhappyTime = System.Convert.ToInt32( value );
		}
		else if( configName == "AvgCalcPlayCount" )
		{
			this.m_avgCalcPlayCount = System.Convert.ToInt32( value );
		}
		else if( configName == "BeginnerStageID" )
		{
			this.m_beginnerStageID = System.Convert.ToInt32( value );
		}
		else if( configName == "TutorialChallengeStageID" )
		{
			this.m_nTutorialChallengeStageID = System.Convert.ToInt32( value );
		}
		else if( configName == "TutorialChallengeRewardCnt" )
		{
			this.m_nTutorialChallengeRewardCnt = System.Convert.ToInt32( value );
		}
		else if( configName == "nTutorialChallengeClearScore" )
		{
			this.m_nTutorialChallengeClearScore = System.Convert.ToInt32( value );
		}
		else if( configName == "Collecting_OnOff" )
		{
			// Only an exact 1 turns this on; 2 or any other number stores false.
			m_isColletingOn = System.Convert.ToInt32( value ) == 1;
		}
		else if( configName == "RefillLimitCnt" )
		{
			m_refillLimitCount = System.Convert.ToInt32( value );
		}
		else if( configName == "Reward_On_OSType" )
		{
			// The flag holds CommonDefine.IsValidOsType's verdict on the value text, and the other
			// *_On_OSType keys below use the same check.
			m_canRecvReward = CommonDefine.IsValidOsType( System.Convert.ToString( value ) );
		}
		else if( configName == "FacebookLoginReward_On_OSType" )
		{
			m_canRecvFacebookLoginReward = CommonDefine.IsValidOsType( System.Convert.ToString( value ) );
		}
		else if( configName == "FacebookLikeReward_On_OSType" )
		{
			m_canRecvFacebookLikeReward = CommonDefine.IsValidOsType( System.Convert.ToString( value ) );
		}
		else if( configName == "FacebookFeedReward_On_OSType" )
		{
			m_canRecvFacebookFeedReward = CommonDefine.IsValidOsType( System.Convert.ToString( value ) );
		}
		else if( configName == "FacebookInviteReward_On_OSType" )
		{
			m_canRecvFacebookInviteReward = CommonDefine.IsValidOsType( System.Convert.ToString( value ) );
		}
		else if( configName == "FB_Token_Expired_ReLogin_Period" )
		{
			m_nCheckFacebookLoginTime = System.Convert.ToInt32( value );
		}
		else if( configName == "AdReward_On_OSType" )
		{
			m_canRecvAdReward = CommonDefine.IsValidOsType( System.Convert.ToString( value ) );
		}
		else if( configName == "FirstPurchase_Reward_OnOff" )
		{
			// Any nonzero number enables this flag, unlike the keys that compare with 1.
			m_canRecvFreePackReward = ( System.Convert.ToInt32( value ) != 0 );
		}
		else if( configName == "Multi_UseNogutter_OnOff" )
		{
			m_canUseNogutterInMulti = ( System.Convert.ToInt32( value ) == 1) ;
		}
		else if( configName == "RollbackFrameCostType" )
		{
			m_rewindCostType = (CommonDefine.CostType)System.Convert.ToInt32(value);
		}
		else if (configName == "RollbackFrameCostAmount")
		{
			m_rewindCostValue = System.Convert.ToInt32(value);
		}
		else if (configName == "RewindMaxCount")
		{
			m_rewindMaxCount = System.Convert.ToInt32(value);
		}
		else if( configName == "RewindPossibleFrame" )
		{
			m_rewindPossibleFrame = System.Convert.ToInt32( value );
		}
		else if(configName == "Roulette_SubtractingTheCount" )
		{
			m_rouletteCost = System.Convert.ToInt32( value );
		}
		else if( configName == "FriendQuiescenceDay" )
		{
			m_sleepUserDayCount = System.Convert.ToInt32( value );
		}
		else if( configName == "FriendFeedDay" )
		{
			m_feedUserDayCount = System.Convert.ToInt32( value );
		}
		else if( configName == "PinEquipPieceMaxCount" )
		{
			m_pinCollectPieceCount = System.Convert.ToInt32( value );
		}
		else if( configName == "LaneEquipPieceMaxCount" )
		{
			m_laneCollectPieceCount = System.Convert.ToInt32( value );
		}
		else if( configName == "StaminaGiftPeriodpHours" )
		{
			m_StaminaGiftPeriodpHours = System.Convert.ToInt32( value );
		}
		else if( configName == "ChipGiftPeriodpHours" )
		{
			m_ChipGiftPeriodpHours = System.Convert.ToInt32( value );
		}
		else if( configName == "StaminaRecoveryTime" )
		{
			// Parsed as an integer, so text with a fraction such as "1.5" throws instead of being
			// stored in the float field.
			m_fStaminaRecoveryTime = System.Convert.ToInt32( value );
		}
		else if( configName == "MaxStamina" )
		{
			m_nMaxStamina = System.Convert.ToInt32( value );
		}
		else if( configName == "GftBoxMaxCount" )
		{
			m_nGftBoxMaxCount = System.Convert.ToInt32( value );
		}
		else if( configName == "DailyMaxSend" )
		{
			m_nDailyMaxSend = System.Convert.ToInt32( value );
		}
		else if( configName == "ChallengeTotalCount" )
		{
			m_nChallengeTotalCount = System.Convert.ToInt32( value );
		}
		else if( configName == "TutorialTurnTimeBonusRate" )
		{
			m_nTutorialTurnTimeBonusRate = System.Convert.ToInt32( value );
		}
		else if( configName == "TutorialJumpHurdle" )
		{
			// Split on commas with empty pieces dropped, so "3,,7" gives ["3","7"]; spaces are
			// kept, so "3, 7" gives " 7", which IsJumpHurdle would not match with "7".
			string roomInfo		= System.Convert.ToString( value );
			string[] delimiter	= new string[1] { "," };

			m_strTutorialJumpHurdle = roomInfo.Split( delimiter , StringSplitOptions.RemoveEmptyEntries );
		}
		else if( configName == "InviteRewardChip" )
		{
			m_nInviteRewardChip = System.Convert.ToInt32( value );
		}
		else if( configName == "JackpotKingEntryFee" )
		{
			m_nJackpotKingEntryFee = System.Convert.ToInt32( value );
		}
		else if( configName == "JackpotKingCash")
		{
			m_nJackpotKingCash = System.Convert.ToInt32( value );
		}
		else if( configName == "JackpotKingRewardCount")
		{
			m_nJackpotKingRewardCount = System.Convert.ToInt32( value );
		}
		else if( configName == "EventURL_Cash")
		{
			// Add throws ArgumentException if the same EventURL key appears twice in one file,
			// which stops the load before it completes.
			m_dictEventURL.Add( CommonDefine.ProductType.Cash , System.Convert.ToString(value)  );
		}
		else if( configName == "EventURL_Chip")
		{
			m_dictEventURL.Add( CommonDefine.ProductType.Chip , System.Convert.ToString(value)  );
		}
		else if( configName == "EventURL_Ticket")
		{
			m_dictEventURL.Add( CommonDefine.ProductType.Ticket , System.Convert.ToString(value) );
		}
		else if( configName == "EventURL_Diamond")
		{
			m_dictEventURL.Add( CommonDefine.ProductType.Diamond , System.Convert.ToString(value) );
		}
		else if( configName == "GiftChipExpireHours")
		{
			m_nGiftChipExpireHours = System.Convert.ToInt32( value );
		}
		else if( configName == "MaxDailyInviteCnt")
		{
			m_nMaxDailyInviteCnt = System.Convert.ToInt32( value );
		}
		else if( configName == "CanPlayFreeSlotMachineTime")
		{
			m_nCanPlayFreeSlotMachineTime = System.Convert.ToInt32( value );
		}
		else if( configName == "TournamentResultBackTime" )
		{
			// An integer file value stored in a float field; fractions in the text throw.
			m_fTournamentResultBackTime = System.Convert.ToInt32( value );
		}
		else if (configName == "TournamentFinalResultBackTime")
		{
			m_fTournamentFinalResultBackTime = System.Convert.ToInt32(value);
		}
		else if( configName.Equals( "KoreanSpecialProduct" ) )
		{
			string sProductId = System.Convert.ToString( value );
			string[] delimiter = new string[1] { "," };

			// Same comma splitting as TutorialJumpHurdle: empty pieces are dropped and spaces are
			// kept.
			m_KoreanSpecialProduct = sProductId.Split( delimiter , StringSplitOptions.RemoveEmptyEntries );
		}
		else if( configName.Equals( "TrickShotBonusPeriod" ) )
		{
			m_TrickShotBonusPeriod = (float)System.Convert.ToDouble( value ) / 1000f;
		}

		// BowlingRush
		else if (configName.Equals("br_freechance_period"))
		{
			m_nbr_freechance_period = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_freechance_amount"))
		{
			m_br_freechance_amount = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_adentry_amount"))
		{
			m_br_adentry_amount = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_freechance_entryfee_amount"))
		{
			m_nbr_freechance_entryfee_amount = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_entryfee_amount"))
		{
			m_nbr_ntryfee_amount = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_distance_scrore_1"))
		{
			m_nbr_distance_scrore_1 = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_distance_scrore_2"))
		{
			// Times 0.01: a file value of 90 becomes 0.9, the field's initializer.
			m_fbr_distance_scrore_2 = (float)System.Convert.ToDouble(value) * 0.01f ;
		}
		else if( configName.Equals( "br_object_score" ) )
		{
			m_nbr_object_score = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "br_object_chip" ) )
		{
			m_nbr_object_chip = System.Convert.ToInt32( value );
		}
		else if (configName.Equals("br_continue_currency_amount"))
		{
			m_nbr_continue_currency_amount = System.Convert.ToInt32(value);
		}
		else if (configName.Equals("br_ball_start_speed"))
		{
			// Times 0.01: a file value of 100 becomes 1.0; br_ball_speed_limit below uses the same
			// factor, so 400 becomes 4.0.
			m_fbr_ball_start_speed = (float)System.Convert.ToDouble(value) * 0.01f ;
		}
		else if (configName.Equals("br_ball_speed_period"))
		{
			m_fbr_ball_speed_period = (float)System.Convert.ToDouble(value);
		}
		else if (configName.Equals("br_ball_speed_increase"))
		{
			// Times 0.0001: a file value of 3000 becomes 0.3, the initializer.
			m_fbr_ball_speed_increase = (float)System.Convert.ToDouble(value) * 0.0001f;
		}
		else if (configName.Equals("br_ball_speed_limit"))
		{
			m_fbr_ball_speed_limit = (float)System.Convert.ToDouble(value) * 0.01f ;
		}
		else if( configName.Equals( "br_ball_fever_start" ) )
		{
			m_nbr_ball_fever_start = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "br_ball_fever_remain" ) )
		{
			m_nbr_ball_fever_remain = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "br_ball_xcontrollmax" ) )
		{
			// Times 0.1: a file value of 60 becomes 6.0.
			m_fbr_ball_xcontrollmax = ( float )System.Convert.ToDouble( value ) * 0.1f;
		}
		else if( configName.Equals( "br_ball_xcontroll_start" ) )
		{
			// The three xcontroll keys from here on use 0.001: 200 becomes 0.2, 33 becomes 0.033,
			// and 500 becomes 0.5.
			m_fbr_ball_xcontroll_start = ( float )System.Convert.ToDouble( value ) * 0.001f;
		}
		else if( configName.Equals( "br_ball_xcontroll_increase" ) )
		{
			m_fbr_ball_xcontroll_increase = ( float )System.Convert.ToDouble( value ) * 0.001f;
		}
		else if( configName.Equals( "br_ball_xcontroll_limit" ) )
		{
			m_fbr_ball_xcontroll_limit = ( float )System.Convert.ToDouble( value ) * 0.001f;
		}
		else if( configName.Equals( "CheckSingleStar1" ) )
		{
			m_nCheckSingleStar1 = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "CheckSingleStar2" ) )
		{
			m_nCheckSingleStar2 = System.Convert.ToInt32( value );
		}
		else if (configName.Equals("m_nbr_lane_start_random"))
		{
			m_nbr_lane_start_random = System.Convert.ToInt32(value);
		}
		else if( configName == "ABTest_Achievement_RewardPercent" )
		{
			// The file holds a whole-number percentage: 150 is stored as 1.5 and 100 as 1.0, the
			// default. ABTest_LevelUp_RewardPercent uses the same rule.
			m_ABTest_Achievement_RewardPercent = System.Convert.ToInt32( value ) * 0.01f;
		}
		else if( configName == "ABTest_Mission_RewardSequence" )
		{
			m_ABTest_Mission_RewardSequence = System.Convert.ToInt32( value );
		}
		else if( configName == "ABTest_LevelUp_RewardPercent" )
		{
			m_ABTest_LevelUp_RewardPercent = System.Convert.ToInt32( value ) * 0.01f;
		}
		else if( configName == "HelpShiftTier1" )
		{
			// HelpShiftTier1 to HelpShiftTier5 fill array indices 0 to 4.
			m_nHelpShiftTier[0] = System.Convert.ToInt32( value );
		}
		else if( configName == "HelpShiftTier2" )
		{
			m_nHelpShiftTier[1] = System.Convert.ToInt32( value );
		}
		else if( configName == "HelpShiftTier3" )
		{
			m_nHelpShiftTier[2] = System.Convert.ToInt32( value );
		}
		else if( configName == "HelpShiftTier4" )
		{
			m_nHelpShiftTier[3] = System.Convert.ToInt32( value );
		}
		else if( configName == "HelpShiftTier5" )
		{
			m_nHelpShiftTier[4] = System.Convert.ToInt32( value );
		}
		else if( configName == "HSRequireEmail" )
		{
			m_bHSRequireEmail = ( System.Convert.ToInt32( value ) == 1 );
		}
		else if( configName == "SurveyStartDate" )
		{
			// DateTime.TryParse uses the current culture; if parsing fails, the start returns to
			// MaxValue so the survey window stays closed.
			if( DateTime.TryParse( value, out m_SurveyStartTime ) == false )
			{
				m_SurveyStartTime = DateTime.MaxValue;
			}
		}
		else if( configName == "SurveyEndDate" )
		{
			// If parsing fails, the end returns to MinValue, which also keeps the window closed.
			if( DateTime.TryParse( value, out m_SurveyEndTime ) == false )
			{
				m_SurveyEndTime = DateTime.MinValue;
			}
		}
		else if( configName.Equals( "MainPanel_Facebook_Loginbutten_Before_Session" ) )
		{
			m_nLoginBtnCount = System.Convert.ToInt32( value );
		}
		else if( configName == "CheckFallPin" )
        {
            _bCheckFallPin = (System.Convert.ToInt32(value) == 1) ? true : false;
        }
		else if( configName.Equals( "BowlingRushOpenLevel" ) )
		{
			m_BowlingRushOpenLevel = System.Convert.ToInt32( value );
		}
		else if (configName.Equals("TrickShot_FriendMatch"))
		{
			m_TrickShotFriendMatch = System.Convert.ToInt32( value ) == 1;
		}
		else if( configName.Equals( "ChallengeSagaOpenLevel" ) )
		{
			m_nChallengeSagaOpenLevel = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "ChallengeSagaContinueCash" ) )
		{
			m_ChallengeSagaContinueCash = System.Convert.ToInt32( value );
		}
		else if (configName.Equals("Infinity_offline"))
		{
			// Any value of 1 or more enables this flag, unlike the keys that require exactly 1.
			m_SagaOffline = System.Convert.ToInt32(value) >= 1;
		}
		else if( configName.Equals( "Friend_Login_Alert_Last" ) )
		{
			m_FriendOnlineTime = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "Friend_Login_Alert_Session_Limit" ) )
		{
			m_FriendOnlineAlarmLimit = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "DefaultBallID" ) )
		{
			m_DefalutBallID = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "DefaultPinID" ) )
		{
			m_DefalutPinID = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "DefaultLaneID" ) )
		{
			m_DefalutLaneID = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "AbusingProgramonoff" ) )
		{
			m_AbusingProgramonoff = System.Convert.ToInt32( value ) == 1;
		}
		else if( configName.Equals( "Select_AB_Test" ) )
		{
			m_SelectABTest = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "Friend_OfflineChallenge_Alert_Last" ) )
		{
			m_OfflineChallenge_Alert_last = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "Friend_OfflineOnline_Alert_Last" ) )
		{
			m_OfflineLogout_Alert_last = System.Convert.ToInt32( value );
		}

		else if( configName.Equals( "RebattleGrowthRate" ) )
		{
            // Only stores the rate; the matching count is derived later by SetRebattleCount.
            m_RebattleGrowthRate = System.Convert.ToInt32( value );
		}
		else if( configName.Equals( "RebattleLimitGrowthRate" ) )
		{
            m_RebattleLimitGrowthRate = System.Convert.ToInt32( value );		
		}
		else if( configName.Equals( "FriendsRebattleGrowthRate" ) )
		{
            m_FriendsRebattleGrowthRate = System.Convert.ToInt32( value );		
		}
		else if( configName.Equals( "FriendsRebattleLimitGrowthRate" ) )
		{
			m_FriendsRebattleLimitGrowthRate = System.Convert.ToInt32( value );
		}
		else if (configName.Equals("IOS11_Review_PopupOnOff"))
		{
			m_IOSReviewPopupOnOff = (System.Convert.ToInt32(value) == 1) ? true : false;
		}
		else if( configName.Equals( "FB_Invite_Text_Romove_Gift" ) )
		{
			m_FBInviteTextRemoveGift = ( System.Convert.ToInt32( value ) == 1 ) ? true : false;
		}
		else if( configName.Equals( "AB_Test_Libra_URL" ) )
		{
			m_LibraURL = System.Convert.ToString( value );
		}
	}

	//--------------------------------------------------------------------------------
	public string GetEventURL( CommonDefine.ProductType nType )
	{ 
		string strURL = string.Empty;

		m_dictEventURL.TryGetValue( nType, out strURL );
		return strURL;
	}

	/// <summary>
	/// Case-sensitive exact match against each entry; strId must not be null once the list has been
	/// loaded, because Equals is called on it.
	/// </summary>
	public bool IsJumpHurdle( string strId )
	{ 
		if( m_strTutorialJumpHurdle == null )
		{
			return false;
		}

		for( int i = 0 ; i < m_strTutorialJumpHurdle.Length ; i++ )
		{
			if( strId.Equals( m_strTutorialJumpHurdle[ i ] ) == true )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns false for a missing list or a null or empty id before scanning; otherwise it needs
	/// an exact, case-sensitive match.
	/// </summary>
	public bool IsKoreanSpecialProduct( string strID )
	{
		if( m_KoreanSpecialProduct == null )
		{
			return false;
		}

		if( string.IsNullOrEmpty( strID ) == true )
		{
			return false;
		}

		for( int i = 0; i < m_KoreanSpecialProduct.Length; ++i )
		{
			if( strID.Equals( m_KoreanSpecialProduct[i] ) == true  )
			{
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// Checks flags read through Instance rather than this object. With the master switch off every
	/// type is refused; otherwise a type is refused only when it belongs to a group whose flag is
	/// off, and every other type is allowed.
	/// </summary>
	public bool IsRewardPossible( CommonDefine.RewardType type)
	{
		if (!Instance.CanRecvReward)
		{
			return false;
		}

		if (!Instance.CanRecvFacebookLoginReward)
		{
			if (type == CommonDefine.RewardType.FacebookLogin)
				return false;
		}
		if (!Instance.CanRecvFacebookLikeReward)
		{
			if (type == CommonDefine.RewardType.FacebookLikeIt)
				return false;
		}
		if (!Instance.CanRecvFacebookFeedReward)
		{
			if (type == CommonDefine.RewardType.FacebookFeedMsg)
				return false;
		}
		// All seven invite reward types fall under the single invite flag.
		if (!Instance.CanRecvFacebookInviteReward)
		{
			switch (type)
			{
				case CommonDefine.RewardType.InviteFriends_3:
				case CommonDefine.RewardType.InviteFriends_5:
				case CommonDefine.RewardType.InviteFriends_10:
				case CommonDefine.RewardType.InviteFriends_20:
				case CommonDefine.RewardType.InviteFriends_30:
				case CommonDefine.RewardType.InviteFriends_40:
				case CommonDefine.RewardType.InviteQuiescenceFriends:
					{
						return false;
					}
			}
		}

		// The three advertisement types depend on CanRecvAdReward, which is not ANDed with the
		// master switch, though the first check already covers that.
		if (!Instance.CanRecvAdReward)
		{
			switch (type)
			{
				case CommonDefine.RewardType.Advertisement:
				case CommonDefine.RewardType.Advertisement_CSItem:
				case CommonDefine.RewardType.Advertisement_Diamond:
				{
					return false;
				}
			}
		}
		return true;
	}
	/// <summary>
	/// Replaces any earlier value instead of adding to it; RewindMaxCount reflects the change right
	/// away.
	/// </summary>
	public void SetRewindAddCount(int nValue)
	{
		m_rewindAddCount = nValue;
	}

	/// <summary>
	/// Compares against local DateTime.Now with strict inequalities, so the exact start or end
	/// instant counts as outside the window.
	/// </summary>
	public bool IsSurveyCheckTime()
	{
		DateTime tNowTime = System.DateTime.Now;
		if( ( tNowTime - m_SurveyStartTime ).TotalSeconds > 0 &&
			( m_SurveyEndTime - tNowTime ).TotalSeconds > 0 )
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Scans from the highest threshold down and returns index plus 1 for the first one the price
	/// reaches, or 0 if it reaches none. Example with tiers {0,100,500,1000,5000} and price 700:
	/// 5000 and 1000 fail, 500 passes, result 3.
	/// </summary>
	public int GetHelpShiftTier( int nPrice )
	{
		int nShiftTier = 0;

		for (int i = 4; i >= 0; i--)
		{
			if (nPrice >= m_nHelpShiftTier[i])
			{
				nShiftTier = i + 1;
				break;
			}
		}

		return nShiftTier;
	}

	//--------------------------------------------------------------------------------
	///
	///	재화 획득 Get 멤버
	///
	//--------------------------------------------------------------------------------
	public float RebattleWaittingPeriod		{ get { return m_rebattleWaittingPeriod; } }
	public float StartReqWaittingPeriod		{ get { return m_startReqWaittingPeriod; } }
	public float RoundLimitPeriod			{ get { return m_roundLimitPeriod; } }
	public float TrickShotBonusPeriod		{ get { return m_TrickShotBonusPeriod; } }
	public float CollectingCoolTime			{ get { return m_collectingCoolTime; } }
	public long CollectingReward			{ get { return m_collectingReward; } }
	public CommonDefine.CostType CollectingCoolTimeResetCostType	{ get { return m_collectingCoolTimeResetCostType; } }
	public long CollectingCoolTimeResetCost				{ get { return m_collectingCoolTimeResetCost; } }
	public long CollectingCoolTimeResetReward			{ get { return m_collectingCoolTimeResetReward; } }
	public int SlotMachineGradeBigWin		{ get { return m_slotMachineGradeBigWin; } }
	public int SlotMachineGradeMegaWin		{ get { return m_slotMachineGradeMegaWin; } }
	public int ProfileAchievementCount		{ get { return m_profileAchievementCount; } }
	public float FriendBattleWaittingPeriod	{ get { return m_friendBattleWaittingPeriod; } }
	public int NetworkUnhappyTime		{ get { return m_networkUnhappyTime; } }
	public int AvgCalcPlayCount			{ get { return m_avgCalcPlayCount; } }

	public int BeginnerStageID			{ get { return m_beginnerStageID; } }					// 최초 시작시 (위치조준) 진행하는 스테이지 ID
	public int TutorialChallengeStageID			{ get { return m_nTutorialChallengeStageID; } }						// Tutorial Challenge Stage ID
	public int TutorialChallengeRewardCnt			{ get { return m_nTutorialChallengeRewardCnt; } }					// 튜토리얼 챌린지 보상 갯수
	public int TutorialChallengeClearScore	{ get { return m_nTutorialChallengeClearScore; } }

	public bool IsColletingOn				{ get { return m_isColletingOn; } }

	public int RefillLimitCount				{ get { return m_refillLimitCount; } }
	public bool CanRecvReward				{ get { return m_canRecvReward; } }
	public bool CanRecvAdReward				{ get { return m_canRecvAdReward; } }
	public bool CanRecvFreePackReward		{ get { return m_canRecvFreePackReward; } }
	/// <summary>
	/// These four properties AND their own flag with CanRecvReward, so they are false whenever the
	/// master switch is off.
	/// </summary>
	public bool CanRecvFacebookLoginReward	{ get { return CanRecvReward && m_canRecvFacebookLoginReward; } }
	public bool CanRecvFacebookLikeReward	{ get { return CanRecvReward && m_canRecvFacebookLikeReward; } }
	public bool CanRecvFacebookFeedReward	{ get { return CanRecvReward && m_canRecvFacebookFeedReward; } }
    public bool CanRecvFacebookInviteReward { get { return CanRecvReward && m_canRecvFacebookInviteReward; } }
	public int CheckFacebookLoginTime { get { return m_nCheckFacebookLoginTime; } }
	public bool CanUseNogutterInMulti		{ get { return m_canUseNogutterInMulti; } }
    public bool TrickShotFriendMatch        { get { return m_TrickShotFriendMatch; } }
	public bool SagaOffline					{ get { return m_SagaOffline; } }

	public CommonDefine.CostType RewindCostType	{ get { return m_rewindCostType; } }
	public int RewindCostValue					{ get { return m_rewindCostValue; } }
	/// <summary>
	/// Sum of the file value and the runtime add count: base 1 with SetRewindAddCount(2) gives 3.
	/// </summary>
	public int RewindMaxCount					{ get { return m_rewindMaxCount + m_rewindAddCount ; } }
	public int RewindPossibleFrame				{ get { return m_rewindPossibleFrame; } }							// 리와인드 프레임 시점

	public int RouletteCost { get { return m_rouletteCost; } }

	public int SleepUserDayCount		{ get { return m_sleepUserDayCount; } }	
	public int FeedUserDayCount			{ get { return m_feedUserDayCount; } }
	public int PinCollectPieceCount		{ get { return m_pinCollectPieceCount; } }
	public int LaneCollectPieceCount	{ get { return m_laneCollectPieceCount; } }

	public int StaminaGiftPeriodpHours	{ get { return m_StaminaGiftPeriodpHours; } }
	public int ChipGiftPeriodpHours		{ get { return m_ChipGiftPeriodpHours; } }
	public float StaminaRecoveryTime	{ get { return m_fStaminaRecoveryTime; } }		// 스테미나 회복시간
	public int MaxStamina				{ get { return m_nMaxStamina; } }				// 최대 스테미나
	public int GftBoxMaxCount			{ get { return m_nGftBoxMaxCount; } }			// 선물 보내기 최대횟수
	public int DailyMaxSend				{ get { return m_nDailyMaxSend; } }				// 하루에 최대 보낼 수 있는 횟수
	public int ChallengeTotalCount			{ get { return m_nChallengeTotalCount; } }  // 하루에 사용할 수 있는 최대 챌린지 기능횟수
	public int TutorialTurnTimeBonusRate	{ get { return m_nTutorialTurnTimeBonusRate; } } //튜토리얼 초반에 티켓을 모으기 위한 턴타임 보너스
	public int InviteRewardChip			{ get { return m_nInviteRewardChip; } } //초대하기 보상
	public int JackpotKingEntryFee		{ get { return m_nJackpotKingEntryFee; } }
	public int JackpotKingCash			{ get { return m_nJackpotKingCash; } }  
	public int ChallengeSagaOpenLevel	{ get { return m_nChallengeSagaOpenLevel; } }  
	public int ChallengeSagaContinueCash { get { return m_ChallengeSagaContinueCash; } } 
	public int GiftChipExpireHours		{ get { return m_nGiftChipExpireHours; } }		// 칩선물 만료기간
	public bool FBInviteTextRemoveGift	{ get { return m_FBInviteTextRemoveGift; } }	// FB 초대하기 팝업 S-43429
	public int MaxDailyInviteCnt		{ get { return m_nMaxDailyInviteCnt; } }		// 보낼 수 있는 최대 초대 요청 숫자
	public int CanPlayFreeSlotMachineTime	{ get { return m_nCanPlayFreeSlotMachineTime; } }  // 슬롯머신 무료게임이 가능한 시간
	public int JackpotKingRewardCount	{ get { return m_nJackpotKingRewardCount; } }
	public float TournamentResultBackTime	{ get { return m_fTournamentResultBackTime; } }	// 매칭게임서버가 Wintime 을 보내지 않아 구조변경
	public float TournamentFinalResultBackTime { get { return m_fTournamentFinalResultBackTime; } }	// 매칭게임서버가 Wintime 을 보내지 않아 구조변경
	public int CheckSingleStar1			{ get { return m_nCheckSingleStar1; } }			// 싱글 별 갯수 첵크(무조건 별3개)
	public int CheckSingleStar2			{ get { return m_nCheckSingleStar2; } }			// 싱글 별 갯수 첵크(무조건 별4개)

	public int BowlingRush_freechance_period			{ get { return m_nbr_freechance_period; } }		// 볼링러시 무료입장권 시간
	public int BowlingRush_freechance_amount			{ get { return m_br_freechance_amount; } }		// 볼링러시 무료입장권 매수
	public int BowlingRush_adentry_amount			{ get { return m_br_adentry_amount; } }		// 볼링러시 광고입장권 매수
	/// <summary>
	/// Returns the value loaded from br_freechance_entryfee_amount, not from br_entryfee_amount.
	/// </summary>
	public int BwolingRush_entryfee_amount			{ get { return m_nbr_freechance_entryfee_amount; } }		// 볼링러시 입장권 매수(따로 플레이한 경우)
	/// <summary>
	/// Returns the value loaded from br_entryfee_amount.
	/// </summary>
	public int BowlingRush_ntryfee_amount			{ get { return m_nbr_ntryfee_amount; } }		// 볼링러시 입장권 매수(연속 플레이한 경우)
	public int BowlingRush_distance_scrore_1			{ get { return m_nbr_distance_scrore_1; } }		// 볼링러시 기본 이동 단위
	public int BowlingRush_lane_start_random			{ get { return m_nbr_lane_start_random; } }		// 볼링러시 시작 패턴결정 변수 ,테스트 전용
	public int BowlingRush_object_score			{ get { return m_nbr_object_score; } }		// 볼링러시 에 등장하는 아이템 획득시 점수
	public int BowlingRush_object_chip			{ get { return m_nbr_object_chip; } }		// 볼링러시 에 등장하는 아이템 획득시 칩
	public int BowlingRush_continue_currency_amount			{ get { return m_nbr_continue_currency_amount; } }		// 볼링러시 에 재시도시 필요한 화폐
	public int BowlingRush_ball_fever_start			{ get { return m_nbr_ball_fever_start; } }		// 볼링러시 피버타임이 발동하는 조건(콤보 수)
	public int BowlingRush_ball_fever_remain			{ get { return m_nbr_ball_fever_remain; } }		// 볼링러시 에 피버타임이 유지되는 시간(초)
	public float BowlingRush_distance_scrore_2			{ get { return m_fbr_distance_scrore_2; } }		// 볼링러시 기본 점수 환산비율
	public float BowlingRush_ball_start_speed			{ get { return m_fbr_ball_start_speed; } }		// 볼링러시 진행 기본 속도
	public float BowlingRush_ball_speed_period			{ get { return m_fbr_ball_speed_period; } }		// 볼링러시 진행 속도가 늘어나는 주기
	public float BowlingRush_ball_speed_increase			{ get { return m_fbr_ball_speed_increase; } }		// 볼링러시 속도 1회 증가량
	public float BowlingRush_ball_speed_limit			{ get { return m_fbr_ball_speed_limit; } }		// 볼링러시 최대 진행 속도
	public float BowlingRush_ball_xcontrollmax			{ get { return m_fbr_ball_xcontrollmax; } }		// 볼링러시 기본 컨트롤 배율, 3으로 하면 -3 ~ +3
	public float BowlingRush_ball_xcontroll_start			{ get { return m_fbr_ball_xcontroll_start; } }		// 볼링러시 초기 가로이동값
	public float BowlingRush_ball_xcontroll_increase			{ get { return m_fbr_ball_xcontroll_increase; } }		// 볼링러시 진행 속도가 늘어나는 경우 가로 이동량의 증가량
	public float BowlingRush_ball_xcontroll_limit 			{ get { return m_fbr_ball_xcontroll_limit; } }		// 볼링러시 가로이동 기본값의 제한 값값

	//AB Test 옵션
	public float ABTest_Achievement_RewardPercent	{ get { return m_ABTest_Achievement_RewardPercent; } }	// 업적보상률
	public int ABTest_Mission_RewardSequence	{ get { return m_ABTest_Mission_RewardSequence; } }	// 미션보상 Sequence
	
	public float ABTest_LevelUp_RewardPercent	{ get { return m_ABTest_LevelUp_RewardPercent; } }	// 레벨업보상률
	
	public int BowlingRushOpenLevel		{ get { return m_BowlingRushOpenLevel; } }			//테스트 레인패턴(볼링러시) 게임 입장 가능한 최소 레벨

	//친구 온라인
	public float FriendOnlineTime			{ get { return m_FriendOnlineTime; } }							//온라인 알림 체크 시간
	public int FriendOnlineAlarmLimit		{ get { return m_FriendOnlineAlarmLimit; } }					 //친구 온라인 알림 세션 제한
	
	
	
	//볼 핀 레인 정보 ID값
	public int DefalutPinID					{ get { return m_DefalutPinID; } }							//테스트 기본 핀 ID
	public int DefalutLaneID				{ get { return m_DefalutLaneID; } }							//테스트 기본 레인 ID
	public int DefalutBallID				{ get { return m_DefalutBallID; } }							//테스트 기본 볼 ID
	public bool AbusingProgramonoff				{ get { return m_AbusingProgramonoff; } }                  //어뷰징 프로그램 실행 테스트 용도
	public bool HSRequireEmail				{ get { return m_bHSRequireEmail; } }	// 인앱결제 에러 이메일 전송 유무

	//AB Test 옵션
	public int SelectABTest					{ get { return m_SelectABTest; } }							//AB테스트 옵션

	/// <summary>
	/// Loaded from the Friend_OfflineOnline_Alert_Last key.
	/// </summary>
	public int OfflineLogoutMin				{ get { return m_OfflineLogout_Alert_last; } }				//사가 몬스터 오프라인 진행 알림 msg
	/// <summary>
	/// Loaded from the Friend_OfflineChallenge_Alert_Last key.
	/// </summary>
	public int OfflineChallengeHour			{ get { return m_OfflineChallenge_Alert_last; } }			//내 정보창 오프라인 마지막 menu 진행시간
	public int LoginBtnCount				{ get { return m_nLoginBtnCount; } }

	public bool CheckFallPin                { get { return _bCheckFallPin; } }  //핀 다운 체크 유무.
	
	public int RebattleGrowthRate		    { get { return m_RebattleGrowthRate; } }					//재대결 보상 상승률 
	public int FriendsRebattleGrowthRate    { get { return m_FriendsRebattleGrowthRate; } }				//재대결 친구 보상 상승률
	/// <summary>
	/// Derived values from GetRebattleCount, available only after a load has finished its parse
	/// loop.
	/// </summary>
	public int RebattleLimitGrowthCount	    { get { return m_RebattleLimitGrowthCount; } }				//재대결 보상 상승 제한횟수
	public int FriendsRebattleLimitGrowthCount  { get { return m_FriendsRebattleLimitGrowthCount; } }	//재대결 친구 보상 상승 제한횟수
	public bool IOSReviewPopupOnOff			{ get { return m_IOSReviewPopupOnOff; } }
	public string LibraURL					{ get { return m_LibraURL; } }
}
