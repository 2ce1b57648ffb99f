/*
 * Web-side enums for test kinds, penalties, statistics, menus, account switching, badges, popups,
 * purchase kinds and user kinds. Five of them use -1 for invalid. The menu, badge and popup enums
 * start at 1, so 0 matches none of their members, while the account switch enum gives 0 to None.
 */
namespace BowlingKingWebCommon
{
    /// <summary>
    /// Five test-named kinds valued 0 to 4; eCSType_Count is 5.
    /// </summary>
    public enum eCSType
    {
        eCSType_test_Invalid = -1,
        eCSType_test_1  = 0,
        eCSType_test_2,
        eCSType_test_3,
        eCSType_test_4,
        eCSType_test_5,
        eCSType_Count
    } ;

    #region ePenaltyType
    /// <summary>
    /// Penalty reasons: leave 0, abuser 1, and a count of 2.
    /// </summary>
    public enum ePenaltyType : int
    {
        ePenaltyType_Invalid = -1,
        ePenaltyType_Leave = 0,
        ePenaltyType_Abuser,
        ePenaltyType_Count
    }
    #endregion

    /// <summary>
    /// Statistics kinds take their values by position, from RU_DAY at 0 to eStatisticsType_Count at
    /// 82, with no explicit values after the first. Most members form day, week and month runs in
    /// that order, so values within a run rise by one: PE_CASH_ALL_DAY is 31, _WEEK 32 and _MONTH
    /// 33. Inserting a member shifts every later value.
    /// </summary>
    public enum eStatisticsType
    {
        eStatisticsType_Invalid = -1,
        eStatisticsType_RU_DAY = 0,
        eStatisticsType_RU_WEEK,
        eStatisticsType_RU_MONTH,
        eStatisticsType_DAU,
        eStatisticsType_DAU_Level,
        eStatisticsType_WAU,
        eStatisticsType_WAU_Level,
        eStatisticsType_MAU,
        eStatisticsType_MAU_Leval,
        eStatisticsType_AU,
        eStatisticsType_TS_ALL,
        eStatisticsType_TS_DAY,
        eStatisticsType_TS_WEEK,
        eStatisticsType_TS_MONTH,
        eStatisticsType_TS_STAGE_DAY,
        eStatisticsType_TS_STAGE_WEEK,
        eStatisticsType_TS_STAGE_MONTH,
        eStatisticsType_TS_LEVEL_DAY,
        eStatisticsType_TS_LEVEL_WEEK,
        eStatisticsType_TS_LEVEL_MONTH,
        eStatisticsType_PAYMENTCASH_ALL,
        eStatisticsType_PAYMENTCASH_DAY,
        eStatisticsType_PAYMENTCASH_WEEK,
        eStatisticsType_PAYMENTCASH_MONTH,
        eStatisticsType_PC_LEVEL_DAY,
        eStatisticsType_PC_LEVEL_WEEK,
        eStatisticsType_PC_LEVEL_MONTH,
        eStatisticsType_PAYMENTEXCHANGE_ALL,
        eStatisticsType_PAYMENTEXCHANGE_DAY,
        eStatisticsType_PAYMENTEXCHANGE_WEEK,
        eStatisticsType_PAYMENTEXCHANGE_MONTH,
        eStatisticsType_PE_CASH_ALL_DAY,
        eStatisticsType_PE_CASH_ALL_WEEK,
        eStatisticsType_PE_CASH_ALL_MONTH,
        eStatisticsType_PE_CASH_GOLD_DAY,
        eStatisticsType_PE_CASH_GOLD_WEEK,
        eStatisticsType_PE_CASH_GOLD_MONTH,
        eStatisticsType_PE_CASH_CHIP_DAY,
        eStatisticsType_PE_CASH_CHIP_WEEK,
        eStatisticsType_PE_CASH_CHIP_MONTH,
        eStatisticsType_PE_CASH_TICKET_DAY,
        eStatisticsType_PE_CASH_TICKET_WEEK,
        eStatisticsType_PE_CASH_TICKET_MONTH,
        eStatisticsType_PE_CASH_CSITEM_DAY,
        eStatisticsType_PE_CASH_CSITEM_WEEK,
        eStatisticsType_PE_CASH_CSITEM_MONTH,
        eStatisticsType_PE_GOLD_ALL_DAY,
        eStatisticsType_PE_GOLD_ALL_WEEK,
        eStatisticsType_PE_GOLD_ALL_MONTH,
        eStatisticsType_PE_GOLD_BALL_DAY,
        eStatisticsType_PE_GOLD_BALL_WEEK,
        eStatisticsType_PE_GOLD_BALL_MONTH,
        eStatisticsType_PE_GOLD_INGAMEITEM_DAY,
        eStatisticsType_PE_GOLD_INGAMEITEM_WEEK,
        eStatisticsType_PE_GOLD_INGAMEITEM_MONTH,
        eStatisticsType_PE_GOLD_COLLECT_DAY,
        eStatisticsType_PE_GOLD_COLLECT_WEEK,
        eStatisticsType_PE_GOLD_COLLECT_MONTH,
        eStatisticsType_PE_CHIP_ALL_DAY,
        eStatisticsType_PE_CHIP_ALL_WEEK,
        eStatisticsType_PE_CHIP_ALL_MONTH,
        eStatisticsType_PE_CHIP_INGAMEITEM_DAY,
        eStatisticsType_PE_CHIP_INGAMEITEM_WEEK,
        eStatisticsType_PE_CHIP_INGAMEITEM_MONTH,
        eStatisticsType_PE_CHIP_RENTALFEE_DAY,
        eStatisticsType_PE_CHIP_RENTALFEE_WEEK,
        eStatisticsType_PE_CHIP_RENTALFEE_MONTH,
        eStatisticsType_PE_TICKET_ALL_DAY,
        eStatisticsType_PE_TICKET_ALL_WEEK,
        eStatisticsType_PE_TICKET_ALL_MONTH,
        eStatisticsType_PE_TICKET_SLOTMACHINE_DAY,
        eStatisticsType_PE_TICKET_SLOTMACHINE_WEEK,
        eStatisticsType_PE_TICKET_SLOTMACHINE_MONTH,
        eStatisticsType_PE_CASH_ITEMID_DAY,
        eStatisticsType_PE_CASH_ITEMID_WEEK,
        eStatisticsType_PE_CASH_ITEMID_MONTH,
        eStatisticsType_PE_GOLD_ITEMID_DAY,
        eStatisticsType_PE_GOLD_ITEMID_WEEK,
        eStatisticsType_PE_GOLD_ITEMID_MONTH,
        eStatisticsType_PE_CHIP_ITEMID_DAY,
        eStatisticsType_PE_CHIP_ITEMID_WEEK,
        eStatisticsType_PE_CHIP_ITEMID_MONTH,
        eStatisticsType_Count
    }
    

    #region eStageMainMenuID
    /// <summary>
    /// Main menu IDs run from Match at 1 to QuickFire at 16. They don't line up with eGameMode,
    /// where WeeklyChallenge is 0 rather than 2.
    /// </summary>
    public enum EMAIN_MENU_ID : int
    {
        /// <summary>
        /// The explicit 1 makes the rest count on from it: WeeklyChallenge is 2, Tournament 3, and
        /// so on.
        /// </summary>
        Match         = 1,
        WeeklyChallenge,
        Tournament,
        MiniGameRoulette,       
        MiniGameSlotMachine,     
        FriendBattle,
        MiniGame,
        JackpotKing,
        FreeChips,
        TrickShotGame,
        WeeklyChallengeBestScore,
        BowlingRush,
        MainShop,
        SpecialShop,
        EquipShop,
        QuickFire,
    }
    #endregion

    #region eAccountSwitchType
    /// <summary>
    /// Account switch outcome: None 0, NewAccount 1, AlreadyAccount 2. Here 0 is a real member, not
    /// an invalid marker.
    /// </summary>
    public enum EACCOUNT_SWITCH_TYPE : int
    {
        None = 0,
        NewAccount,
        AlreadyAccount
    }
    #endregion

    #region eBadgeType
    /// <summary>
    /// Only two badge values exist, 1 and 2, so a zero badge value matches no member.
    /// </summary>
    public enum EBADGE_TYPE : int
    {
        New = 1 , // new
        Hot = 2   // hot
    }
    #endregion

    #region ePopupID
    /// <summary>
    /// Popup IDs are pinned 1 to 12. The last three follow unpinned as SCHEDULED_EVENT 13,
    /// DAY_LEVEL 14 and AD_REMOVE_PREMIUM_PACK_DAY 15.
    /// </summary>
    public enum EPOPUP_TYPE : int
    {
        NewCashShop     = 1, //신상품상점
        EventCashShop   = 2, //이벤트상품상점        
        BallShop        = 3, //볼상점
        PinShop         = 4, //핀상점
        LaneShop        = 5, //레인상점
        EventFacebook   = 6, //이벤트페이스북
        Normal          = 7, //팝업창
        GroupEquipShop  = 8, //EquipType 그룹상점
        EquipShop       = 9, //EquipType 상점
        OfferWall       = 10, //광고유도 OfferWall
        NonPuShop       = 11, //NonPu 상점
        TAPJOY_CURRENCY_MONTH = 12,
        SCHEDULED_EVENT,
        DAY_LEVEL,
        AD_REMOVE_PREMIUM_PACK_DAY,
    }
    #endregion

    #region eProductBuyType
    /// <summary>
    /// Purchase kinds: -1 for invalid, Normal 0 and Unlock 1. Unlike the other -1 enums here, it
    /// has no count member.
    /// </summary>
    public enum eProductBuyType
    {
        eProductBuyType_Invalid = -1,
        eProductBuyType_Normal = 0,
        eProductBuyType_Unlock, //! 이게 잠긴 물품이 해제되는 타입이다.

    }
    #endregion

    #region eUserType
    public enum eUserType
    {
        eUserType_Invalid = -1,
        eUserType_New = 0, // 신규 유저 조건에 해당함.
        eUserType_Existing = 1, // 신규 유저 조건에 해당하지 않음.
        /// <summary>
        /// The count, 2, can bound a per-type array indexed by New and Existing.
        /// </summary>
        eUserType_Count = 2, //  갯수
    }
    #endregion
}//! BowlingKingWebCommon
