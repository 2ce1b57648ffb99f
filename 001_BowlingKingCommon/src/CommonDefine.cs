/*
 * Holds the shared enums, constants and small helpers that the rest of the bowling game uses. The
 * enums number game modes, phases, rewards, shop items and hurdle kinds. The string constants
 * cover PlayerPrefs keys, asset paths, Unity tags and external links. The store identity is fixed
 * to Android and Google Play. The static helpers turn numbers into localized short forms,
 * ordinals, ranks and padded user IDs, and map badge and cost types to sprite names. None of the
 * helpers keeps state between calls or depends on being called in any order; the only static
 * fields are two colours.
 */
using System;
using UnityEngine;
using BraveRix;

public class CommonDefine
{
    /// <summary>
    /// Values run from None 0 to Coke 24, so MaxCount is 25 and serves as the count of effect
    /// kinds. New kinds belong above MaxCount so that it stays last and keeps counting.
    /// </summary>
    public enum eNewHurdleEffectType
    {
        None = 0,
        WormHall,
        Dynamite,
        Magnet,
        Octopus,
        Cymbals,
        OilHall,
        KetchuoCooker,
        MayonnaiseHall,
        IceHall,
        Fan,
        Toad,
        TiltReverse,
        Switch,
        SpringTrap,
        Meat,
        Whirlwind,
        Fog,
        CloseWall,
        TwinDoor,
        Banana,
        TarHall,
        Cat,
        PizzaCooker,
        Coke,

        MaxCount
    }

    public enum BadgeType
    {
        None = 0,
        New,
        Hot,
        Sale
    }

    public enum ShopSalesPolicy
    {
        Always,
        LimitTime,
        BeginnerLimitTime,
        NonPULimit,
    }

    /// <summary>
    /// Lobby is an alias of MainMenu, so both are 0 and compare equal. Invalid (-1) stands for no
    /// location.
    /// </summary>
    public enum DailyLocation
    {
        Invalid = -1,
        MainMenu,
        Challenge1,
        Challenge2,
        Lobby = MainMenu
    }

    /// <summary>
    /// Numbered Cash 0 through CashPurchase 7. SetCostIcon below turns each value into a sprite, or
    /// hides the icon for ConsumeItem, Ball and CashPurchase.
    /// </summary>
    public enum CostType
    {
        Cash = 0,
        Chip,
        Ticket,
        ConsumeItem,
        Ball,
        Diamond,
        Stamina,
        CashPurchase, // 결제화폐는 따로 처리
    }

    public enum FriendType
    {
        Invalid = -1,
        InGameFriend,
        FacebookFriend
    }

    /// <summary>
    /// Jump starts at 0 and MaxNum lands on 13, the number of real hurdle kinds. Invalid (-1) sits
    /// outside that range.
    /// </summary>
    public enum HurdleType
    {
        Invalid = -1,
        Jump = 0,
        Triangle,
        Cylinder,
        GuideLine,
        Hammer,
        MetalDoor,
        Jump2,
        Chip,
        Pin,
        Coin,
        Diamond,
        Rock,
        TriangleRock,
        MaxNum,
    }

    /// <summary>
    /// Values are assigned explicitly from 1 and skip 4: Chip 1, Ticket 2, Cash 3, NoGutter_SizeUp
    /// 5, Diamond 6, Stamina 7. They are therefore not usable as zero-based indices.
    /// </summary>
    public enum AttendanceRewardType
    {
        Invalid = -1,
        Chip = 1,
        Ticket,
        Cash,
        NoGutter_SizeUp = 5,
        Diamond,
        Stamina
    }

    /// <summary>
    /// Normal, Default and Matching all equal OneOnOne (0). Because they share one value, a switch
    /// cannot have separate case labels for them, and converting the value to a string gives only
    /// one of the names.
    /// </summary>
    public enum GameMode
    {
        Invalid = -1,
        OneOnOne,
        Tournament,
        Single,
        MiniGame,
        PlayWithFriends,
        OffLineGame,
        MinigameJackpotKing,
        MinigameRolltheBall,
        TrickShot,
        TrickShotPlayWithFriends,
        PlayWithFriendMenu,
        OfflineGameMenu,
        OfflineSagaMap,
        OfflineSaga,
        ChallengeGameMenu,
        ChallengeSagaMap,
        ChallengeSaga,
        Quickfire,
        QuickfireWithFriends,
        Normal = OneOnOne,
        Default = OneOnOne,
        Matching = OneOnOne
    }

    /// <summary>
    /// Normal is an alias of PlayWithFriends (0), with the same limits as the GameMode aliases.
    /// </summary>
    public enum UIMode
    {
        Invalid = -1,
        PlayWithFriends,
        Ranking_PlayWithFriends,
        Normal = PlayWithFriends
    }

    public enum OpenMinigameType
    {
        FromShop = 1,
        FromInventory,
    }

    public enum OfferwallType
    {
        Cash,
    }

    public enum TournamentPlaySequence
    {
        Innings_First,
    }

    public const string strStarName = "Challenge_Star";
    public const string strEmptyStarName = "Challenge_Star_BG";

    //플레이어 프랩스
    public const string playerpref_PushFreeSlotMachineTime = "FreeSlotMachineTime";
    public const string playerpref_CheckAdultUser = "CheckAdultUser";
    public const string playerpref_CheckAgeTime = "CheckAgeTime";

    public const string playerpref_NewInstaller = "NewInstaller";
    public const string playerpref_ConnectCount = "ConnectCount";
    public const string playerpref_AllGamePlayCount = "AllGamePlayCount";
    public const string playerpref_SingleJumpHurdle = "SingleJumpHurdle";
	
    public const string playerpref_DailyUrgentMessage = "DailyUrgentMessage";
	public const string playerpref_FBLike = "FBLike";
    public const string playerpref_AllChallengePlayCount = "AllChallengePlayCount";
    public const string playerpref_TutorialWin = "playerpref_TutorialWin";

    public const string playerpref_offlineConnecterUID = "playerpref_offlineConnecterUID";
    public const string playerpref_offlineConnecterDate = "playerpref_offlineConnecterDate";

    public const string playerpref_lastPurchaseDate = "playerpref_lastPurchaseDate";

    public const string playerpref_IsReLoginTimeFB = "playerpref_IsReLoginTimeFB";
    public const string playerpref_Level = "playerpref_Level";
    public const string playerpref_Heart = "playerpref_Heart";

    public const string playerpref_SagaInviteFriend = "playerpref_SagaInviteFriend";
    public const string playerpref_OmniataChallengeSaga = "playerpref_OmniataChallengeSaga";

	public enum ABTestType
	{
		eNone,
		eOmniata,
		eLibra,
	}

    /// <summary>
    /// StoreType is fixed to Android. IsValidOsType and the store check in CrossPromotionManager
    /// both read this property, so changing it changes which store entries they accept.
    /// </summary>
    public static BraveRix.eStoreType StoreType
    {
        get
        {
            return BraveRix.eStoreType.eStoreType_Android;
        }
    }

    /// <summary>
    /// Returns fixed text that is not derived from StoreType, so changing one of the two does not
    /// change the other.
    /// </summary>
    public static string StoreTypeString
    {
        get 
        { 
            return "GooglePlay"; 
        }
    }

    /// <summary>
    /// The products are computed as long constants: 86400 seconds per day and 3600 per hour.
    /// </summary>
    public const long DaytoSec = (long)60 * 60 * 24;
    public const long HourtoSec = (long)60 * 60;
    /// <summary>
    /// cstDefaultHurdleSet_Path, cstStagePath and cstXTS_Path end in a slash, so they are prefixes
    /// for a name to be appended. The other paths are complete.
    /// </summary>
    public const string cstDefaultBallIcon_Path = "OffLine/Ball/DefaultBallIcon";
    public const string cstDefaultBall_Path = "OffLine/Ball/DefaultBall";
    public const string cstDefaultBall_Path2 = "OffLine/Ball/DefaultBall2";
    public const string cstDefaultPin_Path = "OffLine/Pin/DefaultPin";
    public const string cstDefaultPinInfo_Path = "OffLine/Pin/DefaultPin_info";
    public const string cstDefaultPinFullIcon_Path = "OffLine/Pin/DefaultPin_FullIcon";
    public const string cstDefaultPinIcon_Path = "OffLine/Pin/DefaultPin_Icon";
    public const string cstDefaultLane_Path = "OffLine/Lane/DefaultLane";
    public const string cstDefaultLaneFullIcon_Path = "OffLine/Lane/DefaultLane_FullIcon";
    public const string cstDefaultLaneShopImage_Path = "OffLine/Lane/DefaultLane_ShopImage";
    public const string cstDefaultLaneIcon_Path = "OffLine/Lane/DefaultLane_Icon";
    public const string cstDefaultStage_Path = "OffLine/Stage/DefaultStage";
    public const string cstDefaultStageTutorialEmblem_Path = "OffLine/Stage/TutorialEmblem";
    public const string cstDefaultStageEmblem_Path = "OffLine/Stage/DefaultEmblem";
    public const string cstDefaultStageBar_Path = "OffLine/Stage/DefaultBar";
    public const string cstDefaultStageSmallBar_Path = "OffLine/Stage/DefaultSmallBar";
    public const string cstDefaultHurdleSet_Path = "OffLine/HurdleSet/";
    public const string cstDefaultBowlingAlley_Path = "OffLine/BowlingAlley_New/DefaultBowlingAlley";
    public const string cstBowlingAlleyNoIcon_Path = "OffLine/BowlingAlley_New/No_icon";
    public const string cstStagePath = "Stage/";
    public const string cstStageEmblemPath = "Stage/Emblem";
    public const string cstStageBarPath = "Stage/Bar";
    public const string cstStageSmallBarPath = "Stage/SmallBar";
    public const string cstStageBowlingRushPath = "Stage/Stage_BowlingRush";
    public const string cstXTS_Path = "Res/xts/";

    public const int cstDefaultChallengeID = 1;
    public const int cstDefaultStage = 18;

    public const int cstLeftCharID = 4001;
    public const int cstRightCharID = 4002;

    public const int applicationFrameLate = 50;

    public const string app_bundleid = "com.pnixgames.bowlingking";

    /// <summary>
    /// These strings are Unity tags. They must match tags defined in the project, because Unity
    /// only accepts tags that exist in its tag list.
    /// </summary>
    public const string tag_bottom = "bottom";
    public const string tag_ball = "ball";
    public const string tag_hurdle = "hurdle";
    public const string tag_pin = "pin";
    public const string tag_pinarea = "pinarea";
    public const string tag_pinaudioarea = "pinaudioarea";
    public const string tag_gutter = "gutter";
    public const string tag_addforcezone = "addforcezone";
    public const string tag_NewHurdle = "NewHurdle";
    public const string tag_NewHurdleReady = "NewHurdleReady";
    public const string tag_jump = "jump";

    public const string StageCaribbeanAssetID = "Stage_Caribbean";

    public const string facebook_likepage = "http://www.facebook.com/000000000000000";
    public const string facebook_likepage_id = "000000000000000";
    /// <summary>
    /// Composite format string with four placeholders, {0} to {3}. It must be passed through
    /// string.Format with four arguments.
    /// </summary>
    public const string qna_url = "mailto:support%40bowlinghelp.example?subject={0}%20{1}%20%28{2}%29%20%2D%20{3}";
    public const string store_url = "market://details?id=com.pnixgames.bowlingking";

    public const string twitter_consumer_key = "YOUR_TWITTER_CONSUMER_KEY";
    public const string twitter_consumer_secret = "YOUR_TWITTER_CONSUMER_SECRET";

    public const string mopub_interstitial_id = "YOUR_MOPUB_INTERSTITIAL_ID";

    public const int ratePopupStartPlayCount = 3;
    public const int ratePopupDelayPlayCount = 5;
    public const int facebookLoginAdDelayPlayCount = 10;

    public const int NewHurdleIndexStart = 2000;

    public enum NetworkState
    {
        Default,
        Lobby,
        Ready,
        Game,
        Result,
    }

    /// <summary>
    /// Phases are numbered in sequence from Initialize 0. Inserting a member in the middle shifts
    /// the value of every later member.
    /// </summary>
    public enum Phase
    {
        None = -1,
        Initialize,
        Title,
        Mainmenu,
        GameReady,
        Game,
        GameResult,
        SingleGameReady,
        SingleGame,
        SingleGameResult,
        Minigame,
        MinigameRullet,
        MinigameHighLow,
        MinigameRolltheBall,
        OfflineGame,
        OfflineGameReady,
        OfflineGameResult,
        MinigameJackpotKing,
        MinigameJackpotKingReady,
        MinigameJackpotKingResult,
        Tournament,
        TournamentReady,
        TournamentResult,
        OfflineGameMenu,
        SagaReady,
        SagaGame,
        SagaResult,
        OfflineSagaMap,
        Quickfire,
        QuickfireReady,
        PrivacyPolicy,
        LoadingScene
    }

    public enum ChangeActorData
    {
        Invalid = -1,
        Actor = 0,
        Ball,
        ConsumeItem,
        Pin,
        Lane,
        Char,
        Interior
    }

    public enum CharacterAnimationType
    {
        Invalid = -1,
        Wait = 0,
        Intro,
        Strike,
        Spare,
        ThrowReady,
        Shot,
        Win,
        Lose,
    }

    public enum CharacterSoundType
    {
        Invalid = -1,
        Wait = 0,
        Intro,
        Strike,
        Spare,
        ThrowReady,
        Shot,
        Win,
        Lose,
    }

    public enum StageType
    {
        Invalid = -1,
        Matching = 0,
        WeeklyChallenge,
        JackpotKing,
        TrickShot,
        Single,
        Matching100,
        Quickfire,
        Normal = Matching
    }

    /// <summary>
    /// My 0, Rival 1, Shop 2; Max and Length are both 3, the number of keys.
    /// </summary>
    public enum StageObjectKeys
    {
        My = 0,
        Rival,
        Shop,
        Max,
        Length = Max,
    }


    public enum QuestionBoxType
    {
        Invalid = -1,
        Cash = 0,
        Chip,
        Ticket,
        InGameItem,
        TiltReverse,
    }

    /// <summary>
    /// Numbering runs from PlayCount 0 to PackageTimeRemainHour 12. UserLevel is then pinned to 14,
    /// leaving 13 unused, so CheckCash through PurchaseLast are 15 to 20. ForceSuccess at 100 lies
    /// apart from that range.
    /// </summary>
    public enum HotDealCondition
    {
        Invalid = -1,
        PlayCount = 0,
        Level,
        PlayTime,
        LifeTime,
        Allin,
        NonBuyUser,
        BuyUser,
        StageSelect,
        LowChip,
        WinStreak,
        LoseStreak,
        EquipmentFullSet,
        PackageTimeRemainHour,
        UserLevel = 14,
        CheckCash,
        LoseStage,
        CheckChip,
        CheckTicket,
        TotalPurchase,
        PurchaseLast,

        ForceSuccess = 100,
    }

    public enum HotDealShowLocation
    {
        Invalid = -1,
        MainMenu,
        Result, // 결과창에서보일때
        StageSelect, // 스테이지 선택 창
        SlotMachineEnd,
        RouletteEnd,
        BowlingRushEnd,
        JackpotKingEnd,
    }

    /// <summary>
    /// Numbered from Rate 0 up to MaxNum 23. FreePack_19, FreePack_20 and FreePack_21 happen to
    /// carry the values 19, 20 and 21.
    /// </summary>
    public enum RewardType
    {
        Invalid = -1,
        Rate,
        FacebookLogin,
        FacebookLikeIt,
        FacebookFeedMsg,
        InviteFriends_3,
        InviteFriends_5,
        InviteFriends_10,
        InviteFriends_20,
        InviteFriends_30,
        InviteFriends_40,
        TwitterLogin,
        Advertisement,
        Advertisement_CSItem,
        InviteQuiescenceFriends,
        Advertisement_Diamond,
        CrossPromotion_1,
        CrossPromotion_2,
        CrossPromotion_3,
        TwitterFeedMsg,
        FreePack_19,
        FreePack_20,
        FreePack_21,
        ProgressReward,
        MaxNum,
    }

    /// <summary>
    /// Cash is an alias of Gold (0). Gold 0 through Stamina 6 line up value for value with CostType
    /// Cash 0 through Stamina 6.
    /// </summary>
    public enum RewardCostType
    {
        Invalid = -1,
        Gold,
        Chip,
        Ticket,
        ConsumeItem,
        Ball,
        Diamond,
        Stamina,
        Cash = Gold
    }

    public enum PeriodicRewardType
    {
        Invalid = -1,
        TwitterFeed,
        FacebookFeed,
        VideoAD_Offer1,
        VideoAD_Offer2,
        ePeriodicRewardType_Progressive,
        MaxNum,
    }

    /// <summary>
    /// The trailing numbers on Rematch (35), RemainChip_LessThen (39), PlayAtStage22 (43) and the
    /// two tournament members (47, 48) record their actual values. Inserting a member earlier in
    /// the list would make those notes wrong. The Cleared_Stage_ names are aliases that reuse
    /// PlayAtStage values and add no new numbers.
    /// </summary>
    public enum AchievementType
    {
        Invalid = -1,
        Strike = 0,
        Spare,
        StrikeStreak,
        Score,
        Win,
        WinStreak,
        Gutter,
        RemainGold,
        RemainChip,
        RemainTicket,
        TotalWinning,
        FallenPin,
        OwnedBall,
        UseCSItem,
        PlayAtStage1,
        PlayAtStage2,
        PlayAtStage3,
        PlayAtStage4,
        PlayAtStage5,
        PlayAtStage6,
        PlayAtStage7,
        LevelUp,
        Continuousattendance,
        PlayTime,
        SM_BigWin,
        SM_MegaWin,
        SwitchAccount,
        TouchProfile,
        TouchOpponentProfile,
        EnterShop,
        TouchAchievement,
        CollectChip,
        CollectChipBeforeCoolTime,
        TouchCredits,
        Defeat,
        Rematch,//35 리벤지
        PlayWithFriend,
        PlayWithFriend_Win,
        PlayAtStage8,
        RemainChip_LessThen,//39
        PlayAtStage9,
        PlayAtStage10,
        RemainDiamond,
        PlayAtStage22,//43
        PlayAtStage51,
        PlayAtStage52,
        PlayAtStage53,
        PlayTournamentMatch,//47
        WinTournamentMatch,//48
        Cleared_Stage_Lanes = PlayAtStage1,
        Cleared_Stage_Cone = PlayAtStage2,
        Cleared_Stage_BowlingAlley = PlayAtStage3,
        Cleared_Stage_Arcade = PlayAtStage4,
        Cleared_Stage_PazaFracktal = PlayAtStage5,
        Cleared_Stage_WaterLane = PlayAtStage6,
        Cleared_Stage_BowlIT = PlayAtStage7,
        Cleared_Stage_Superstition = PlayAtStage8,
        Cleared_Stage_BetaTestStage = PlayAtStage9,
        Cleared_Stage_UnknownStage = PlayAtStage10,
        Cleared_Stage_HauntedShip = PlayAtStage22,
        Cleared_Stage_MiddleEast = PlayAtStage51,
        Cleared_Stage_Thailand = PlayAtStage52,
        Cleared_Stage_Africa = PlayAtStage53,
    }

    public enum CollectType
    {
        INvalid = -1,
        After_CoolTime = 0,
        Befor_CoolTime = 1
    }

    /// <summary>
    /// FacebookTexture is 0, Default1 to Default9 are 1 to 9, and Max is 10.
    /// </summary>
    public enum ProfileTextureTypes
    {
        FacebookTexture = 0,
        Default1,
        Default2,
        Default3,
        Default4,
        Default5,
        Default6,
        Default7,
        Default8,
        Default9,
        Max,
    }

    /// <summary>
    /// Stamina is 7 and Ball is pinned to 9, so 8 is unused. Max is 14, one past DailyNonPUItem 13,
    /// which is not the number of members. Etc at 99 lies outside the range.
    /// </summary>
    public enum ProductType
	{
        Cash = 0,
        Chip,
        Ticket,
        InGameItem,
        Special,
        Refill,
        Diamond,
        Stamina,
        Ball = 9,
        Pin,
        Lane,
        GroupItem,
        DailyNonPUItem,

        Max,
        Etc = 99
    }

    /// <summary>
    /// Stamina is 7 and Pin is pinned to 10, so 8 and 9 are unused. None is -1 and Etc is 99.
    /// </summary>
    public enum PackageItemType
    {
        None = -1,
        Cash = 0,
        Chip,
        Ticket,
        InGameItem,
        Ball,
        RefillChip,
        Diamond,
        Stamina,
        Pin = 10,
        Lane,
        Interior,

        Etc = 99
    }

    public enum ButtonType
    {
        None = 0,
        StoreMove,
        Purcahse
    }

    public enum ShopCostType
    {
        Store = 0,
    }

    public enum NoticeMove
    {
        Invalid = -1,
        StageSelect_1on1,
        StageSelect_Single,
        WeeklyChallenge,
        SlotMachine,
        Roulette,
        HighLow,
        PlayWithFriends,
        RewardCenter,
        Shop,
        Shop_Special,
        Shop_Chip,
        Shop_Cash,
        Shop_Ticket,
        Shop_IngameItem,
        Shop_Ball,
        Shop_OpenMainShopBallSpecial,
        Shop_OpenMainShopPinSpecial,
        Shop_OpenMainShopLaneSpecial,
        Shop_BallSpecial,
        Shop_PinSpecial,
        Shop_LaneSpecial,
        MinigameJackpotKingUI,
        Tournament,
        StageSelect_TrickShot,
        OpenShop_PinPower,
        OpenShop_PinPower_AllInOne,
        OpenShop_PinStat,
        OpenShop_PinStat_AllInOne,
        OpenShop_LaneStat,
        OpenShop_LaneStat_AllInOne
    }

    public enum UnLockTypes
    {
        Challenge,
        Saga
    }

    /// <summary>
    /// Splits a comma list, converts each entry with Convert.ToInt32 and returns true at the first
    /// entry equal to the numeric value of StoreType. Empty entries are dropped, so an empty string
    /// yields false. A non-numeric entry throws FormatException, unless a match was found before
    /// reaching it. For "3,1", the result is true only if StoreType converts to 3 or 1.
    /// </summary>
    public static bool IsValidOsType(string osType)
    {
        string[] strs = osType.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        foreach (string str in strs)
        {
            int type = Convert.ToInt32(str);

            if (type == (int)StoreType)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Gold through Ball match CostType's 0 to 4, but Message takes 5 and pushes Diamond to 6. Cnt
    /// is 7, the count of Gold through Diamond.
    /// </summary>
    public enum GiftType
    {
        Invalid = -1,
        Gold = 0,
        Chip,
        Ticket,
        ConsumeItem,
        Ball,
        Message,
        Diamond,

        Cnt,
    }

    /// <summary>
    /// Values are sparse: SizeUp 4, NoGutter 5, SplitBall 6, Rewind 100. MaxNum follows Rewind as
    /// 101, so it is not a count, and a loop from 0 to MaxNum would pass many undefined values.
    /// </summary>
    public enum InGameItem
    {
        None = 0,
        SizeUp = 4,
        NoGutter = 5,
        SplitBall = 6,
        Rewind = 100,

        MaxNum,
    }

    public enum SlotMachineResultType
    {
        Normal = 0,
        BigWin,
        MegaWin
    }

    public enum SlotMachineTicketType
    {
        Invalid = -1,
        Free = 0,
        Ticket2,
        Ticket4,
        Ticket8,
    }

    public enum HiLoChipsType
    {
        Invalid = -1,
        Chips1 = 1,
        Chips2,
        Chips3,
    }

    /// <summary>
    /// Each value equals the step number in its name, so a cast to int gives 4, 8, 12 or 16
    /// directly.
    /// </summary>
    public enum HiLoRewardChips
    {
        Invalid = -1,
        Step4 = 4,
        Step8 = 8,
        Step12 = 12,
        Step16 = 16
    }

    /// <summary>
    /// MaxNum is 6, one past MinigameRolltheBallLock 5. BowlingRush and BowlingRush_Lock are
    /// declared after MaxNum but equal 4 and 5, so they do not change it.
    /// </summary>
    public enum MiniGameMode
    {
        None = -1,
        SlotMachine = 0,
        Roulette,
        HighLow,
		JackpotKing,
        MinigameRolltheBall,
        MinigameRolltheBallLock,
        MaxNum,
        BowlingRush = MinigameRolltheBall,
        BowlingRush_Lock = MinigameRolltheBallLock,
    }

    /// <summary>
    /// Basic and Standard are aliases of Normal (0).
    /// </summary>
    public enum EquipItemTier
    {
        Normal,
        Premium,
        Special,
        Basic = Normal,
        Standard = Normal,
    }

    /// <summary>
    /// Max is 4, the count of Standard through Owned. Basic and Normal are aliases of Standard.
    /// </summary>
    public enum EquipSubType
    {
        Standard,
        Premium,
        Special,
        Owned,
        Max,
        Basic = Standard,
        Normal = Standard
    }

    /// <summary>
    /// Bronze is 0 through RoyalDiamond 6, so MaxNum is 7.
    /// </summary>
    public enum UserGrade
    {
        Invalid = -1,
        Bronze,
        Silver,
        Gold,
        Platinum,
        GrandPlatinum,
        Diamond,
        RoyalDiamond,
        MaxNum,
    }

    /// <summary>
    /// Max is 5, the count of Ball through Country. Normal is an alias of Ball.
    /// </summary>
    public enum EquipTitleType
    {
        Ball,
        Pin,
        Lane,
        BowlingAlley,
        Country,
        Max,
        Normal = Ball,
    }

    public enum EquipGroupType
    {
        None,
        Country,
        BowlingAlley
    }

    public enum StageMessageTriggerType
    {
        None,
        ECollectAllGoldChip,
        ECaribbeanCuratorCollection
    }

    /// <summary>
    /// Caps badge counts at 999, so 1500 returns 999. Any value up to 999, including zero and
    /// negatives, is returned unchanged.
    /// </summary>
    public static int MaxBageView(int count)
    {
        if (count > 999)
            count = 999;

        return count;
    }

    /// <summary>
    /// Converts to float and shows fractions (floorUnderPoint is false). A float holds 24 bits of
    /// precision, so longs above 16,777,216 can be rounded before scaling.
    /// </summary>
    public static string NumberToString(long number)
    {
        return NumberToString((float)number, false);
    }

    /// <summary>
    /// Picks a unit by size, divides by it, and passes the scaled value as the argument of a
    /// Localization key; the key's text decides the final format. bBelowDecimalPoint is only read
    /// in the billion and million branches. floorUnderPoint floors the scaled value in every branch
    /// except the last, which always passes the raw number.
    /// </summary>
    public static string NumberToString(float number, bool floorUnderPoint, bool bBelowDecimalPoint = false)
    {
        string str;

        // Branches are tested from largest to smallest. For example, 2,500,000 fails the billion
        // test and gives Num 2.5 under "NumberM", or 2 when floored.
        if (number >= 1000000000)
        {
            float Num = number / 1000000000;

            if (bBelowDecimalPoint)
                str = Localization.Get("NumberB_BelowDecimalPoint", floorUnderPoint ? Mathf.Floor(Num) : Num);
            else
                str = Localization.Get("NumberB", floorUnderPoint ? Mathf.Floor(Num) : Num);
        }
        else if (number >= 1000000)
        {
            float Num = number / 1000000;

            if (bBelowDecimalPoint)
                str = Localization.Get("NumberM_BelowDecimalPoint", floorUnderPoint ? Mathf.Floor(Num) : Num);
            else
                str = Localization.Get("NumberM", floorUnderPoint ? Mathf.Floor(Num) : Num);
        }
        else if (number >= 10000)
        {
            // This branch starts at 10,000, not 1,000, so 9,999 stays unscaled. 12,345 becomes
            // 12.345 under "NumberK", or 12 when floored.
            float Num = number / 1000;

            str = Localization.Get("NumberK", floorUnderPoint ? Mathf.Floor(Num) : Num);
        }
        else
        {
            // Everything below 10,000, including negatives, is passed unscaled and unfloored.
            str = Localization.Get("Number", number);
        }

        return str;
    }

    /// <summary>
    /// Only 1, 2 and 3 have their own suffixes. Every other value, including 0 and negatives, takes
    /// the default branch, for example 4 gives "4th".
    /// </summary>
    public static string NumberToOrdinalString(int number)
    {
        string str;
        switch (number)
        {
            case 1:
                str = "1st";
                break;

            case 2:
                str = "2nd";
                break;

            case 3:
                str = "3rd";
                break;

            default:
                str = string.Format("{0}th", number);
                break;

        }

        return str;
    }

    /// <summary>
    /// Ranks 1 to 3 use their own localization keys. Any other value is formatted through
    /// "RankNumber" with the number as its argument.
    /// </summary>
    public static string NumberToRankString(int number)
    {
        string str;
        switch (number)
        {
            case 1:
                str = Localization.Get("Rank1");
                break;

            case 2:
                str = Localization.Get("Rank2");
                break;

            case 3:
                str = Localization.Get("Rank3");
                break;

            default:
                str = Localization.Get("RankNumber", number);
                break;

        }

        return str;
    }

    /// <summary>
    /// Components are in the 0 to 1 range. The three-argument Color constructor sets alpha to 1.
    /// </summary>
    public static Color clrRed = new Color(0.803921568627f, 0.168627450980f, 0.168627450980f);
    public static Color clrBlue = new Color(0.168627450980f, 0.352941176470f, 0.803921568627f);

    /// <summary>
    /// Adds 9999 and zero-pads to at least nine digits: pid 1 gives "000010000". A sum above nine
    /// digits is not cut, so 999,990,001 gives "1000000000".
    /// </summary>
    public static string PIDToUID(int pid)
    {
        return string.Format("{0:000000000}", pid + 9999);
    }

    /// <summary>
    /// 뱃지 타입에 따라 뱃지 이미지 이름 잘 받아옴
    /// </summary>
    public static string GetBadgeName(BadgeType type)
    {
        string sprite = string.Empty;

        switch (type)
        {
            case BadgeType.Hot:
                sprite = "Icon_Hot";
                break;
            case BadgeType.New:
                sprite = "Icon_New";
                break;
            case BadgeType.Sale:
                sprite = "Icon_Sale";
                break;
        }

        return sprite;
    }

    /// <summary>
    /// 비용 표시 이미지를 변경해줌
    /// </summary>
    /// <param name="costType">코스트타입</param>
    /// <param name="target">옮기려는 UISprite</param>
    public static void SetCostIcon(CostType costType, UISprite target)
    {
        string sprite = string.Empty;

        switch (costType)
        {
            case CostType.Cash:
                sprite = "Icon_Cash";
                break;
            case CostType.Chip:
                sprite = "Icon_Chip";
                break;
            case CostType.Ticket:
                sprite = "Icon_Ticket";
                break;
            case CostType.ConsumeItem:
                sprite = string.Empty;
                break;
            case CostType.Ball:
                sprite = string.Empty;
                break;
            case CostType.Diamond:
                sprite = "Icon_Diamond";
                break;
            case CostType.Stamina:
                sprite = "Icon_Heart";
                break;
            case CostType.CashPurchase:
                sprite = string.Empty;
                break;
        }

        // With a null target the sprite name is still worked out but nothing is applied.
        if (target != null)
        {
            // Hiding only sets alpha to 0. spriteName keeps whatever was there before, so the old
            // sprite stays assigned but invisible.
            if (sprite.Equals(string.Empty))
            {
                target.color = new Color(1, 1, 1, 0);
            }
            else
            {
                // Sets the sprite, makes it fully opaque white so it is not tinted, then
                // MakePixelPerfect resizes the widget to the sprite's pixel size.
                target.spriteName = sprite;
                target.color = new Color(1, 1, 1, 1);
                target.MakePixelPerfect();
            }
        }
    }
}
