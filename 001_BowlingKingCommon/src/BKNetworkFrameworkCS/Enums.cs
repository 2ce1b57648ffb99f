using Marshaler;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Enums
    ////////////////////////////////////////////////////////////////

    /// <summary>
    /// RankManager fills its per-type tables for the values 0 to 6, the seven types its
    /// New_RefRankingConfig names (in that order). Multi, the tiered 1:1 ranking of the older
    /// screens, is the Global one; TOTAL_EXCITING, which the season popups skip, lies outside.
    /// </summary>
    [Marshaler.Marshaler]
    public enum RankingType
    {
        None = -1,
        Single = 0,
        Friend = 1,
        Global = 2,
        Country = 3,
        League = 4,
        Tournament = 5,
        BowlingRush = 6,
        Multi = Global,
        TOTAL_EXCITING = 7,
    };

    [Marshaler.Marshaler]
    public enum RewardType
    {
        Error = -1,
        None = 0,
        Chip = 1,
        Ticket = 2,
        Cash = 3,
        Ball = 4,
        Item = 5,
        Stamina = 6,
        Diamond = 7,
        Pin = 8,
        Lane = 9,
        Interior = 10,
    };

    [Marshaler.Marshaler]
    public enum RankingState
    {
        Unregistered = 0,
        Started = 1,
    };

    [Marshaler.Marshaler]
    public enum RankingListResultType
    {
        None = 0,
        Successed = 1,
    };

    /// <summary>
    /// The btScoreType of RankManager.MyInfo: NATION 1 and TOTAL 2 (its default).
    /// </summary>
    [Marshaler.Marshaler]
    public enum RankingTabType
    {
        NATION = 1,
        TOTAL = 2,
    };

    [Marshaler.Marshaler]
    public enum RankingStageType
    {
        Normal = 0,
        Cnt = 1,
    };

    /// <summary>
    /// Same bounds as RankManager.GetTierSection: 0, 1-5, 6-10, 11-15, above 15.
    /// </summary>
    [Marshaler.Marshaler]
    public enum RankingTierSection
    {
        Unranked = 0,
        Master = 1,
        Pro = 2,
        SemiPro = 3,
        Amateur = 4,
    };

    [Marshaler.Marshaler]
    public enum LeagueRatingType
    {
        Tournament = 1,
    };

    [Marshaler.Marshaler]
    public enum RouletteResultType
    {
        Successed = 1,
    };

    [Marshaler.Marshaler]
    public enum EWIN_TYPE
    {
        Draw = 0,
        Win = 1,
        UnearnedWin = 2,
    };

    /// <summary>
    /// Matches 4 to 7 are the quarter-finals, which TournamentManager calls Normal: Quarter and
    /// Quarterfinal name the same round.
    /// </summary>
    [Marshaler.Marshaler]
    public enum ETOURNAMENT_MATCH_TYPE
    {
        Normal = 0,
        Quarterfinal = Normal,
        Quarter = Normal,
        SemiFinal = 1,
        Final = 2,
    };

    [Marshaler.Marshaler]
    public enum ETOURNAMENT_MATCH_STATE
    {
        Start = 0,
        CreateBattleLane = 1,
        End = 2,
        GiveUp = 3,
    };

    /// <summary>
    /// DefineType of New_RefABTestDefine, in the order ABTestManager reads them.
    /// </summary>
    [Marshaler.Marshaler]
    public enum EABTEST_TYPE
    {
        LevelUpReward = 0,
        MissionReward = 1,
        AchievementReward = 2,
        JackpotKing = 3,
        TrickShot = 4,
        NewBowlingRush = 5,
        BuyStaminaCnt = 6,
        TutorialChallenge = 7,
        TrickShotStage_Macau = 8,
        NewWeeklyChallengeTwo = 9,
        LondonStageOnOff = 10,
        ReorganizeShop = 11,
        CollectChipVideoADOnOFF = 12,
    };

    /// <summary>
    /// A Libra group number, cast from the table (New_RefLibraGroup): no names are used.
    /// </summary>
    [Marshaler.Marshaler]
    public enum ELIBRA_GROUP_TYPE
    {
    };

    /// <summary>
    /// Sent back to the server as it came (ChangeGameServerReq / ChangeGameServerAck).
    /// </summary>
    [Marshaler.Marshaler]
    public enum ECHANGE_SERVER_TYPE
    {
    };

    /// <summary>
    /// Challenge saga round number, used only as a key of the round maps.
    /// </summary>
    [Marshaler.Marshaler]
    public enum ECHALLENGESAGA_ROUND_TPYE
    {
    };
}
