/*
 * Gives each resource its own list of offset reasons: chip, diamond, gold, item, stamina and
 * ticket. Each list starts with Invalid at -1 and counts up from 0, so a shared name maps to a
 * different number in each enum. GiftBox, for instance, is 25 for chip, 10 for diamond and 20 for
 * gold. A stored value only has meaning when read together with its enum.
 */
namespace BowlingKingCommon
{
	/// <summary>
	/// Chip reasons run from PaymentByCash at 0 to RepurchaseBonus at 34. Any reason inserted above
	/// RepurchaseBonus would shift its value.
	/// </summary>
	public enum eOffsetChipType : int
	{
		Invalid = -1,

		PaymentByCash = 0,
		BuyBall,
		BuyInGameItem,
		EntryFee,
		PayPrize,
		LevelUpReward,
		Reward,
		SlotMachine_Prize,
		CollectChip_BeforeCoolTime_Cost,
		CollectChip_Reward,
		Achievement,
		Reward_Ranking,
		Reward_Periodic,
		Reward_SubstituteBall,
		RefundsEntryFee,
		Reward_Roulette,
        Refill,
        QuestionBox,
        RollbackFrame,
        BuyPin,
        MissionReward,
        HiLowEntryFee,
        HiLowReward,
        WeeklyChallengeReward,
        BuyChar,
        GiftBox,
        Reward_InviteFbFriend,
        JackpotKingGameReward,
        ChallengeSagaReward,
        JackpotKingEntryFee,
        Reward_SubstitutePin,
        Reward_SubstituteLane,
        Reward_SubstituteInterior,
        BuyGroup,

        RepurchaseBonus,
    }
}

namespace BowlingKingCommon
{
	/// <summary>
	/// Diamond reasons run from PaymentByCash at 0 to RepurchaseBonus at 14. Reselection, at 5,
	/// appears in no other offset list.
	/// </summary>
	public enum eOffsetDiamondType : int
	{
		Invalid = -1,

		PaymentByCash = 0,
		Reward,
		Reward_Periodic,
		BuyPin,
        BuyLane,
		Reselection,
        MissionReward,
		Reward_Ranking,
		Reward_Roulette,
        WeeklyChallengeReward,
        GiftBox,
        ChallengeSagaReward,
        JackpotKingEntryFee,
        BuyBall,

        RepurchaseBonus,

    }
}

namespace BowlingKingCommon
{
	/// <summary>
	/// Gold reasons run to RepurchaseBonus at 31, with separate entry-fee reasons per mode, such as
	/// EntryFee_BowlingRush at 29.
	/// </summary>
	public enum eOffsetGoldType : int
	{
		Invalid = -1,

		PaymentByCash = 0,
		BuyBall,
		BuyInGameItem,
		BuyConsumeItem,
		LevelUpReward,
		Reward,
		CollectChip_BeforeCoolTime_Cost,
		Achievement,
		Reward_Ranking,
		Reward_Periodic,
		Reward_SubstituteBall,
		Reward_Roulette,
        EntryFee_Tournament,
        RefundsEntryFee,
        QuestionBox,
        RollbackFrame,
        BuyPin,
        MissionReward,
        WeeklyChallengeReward,
        BuyChar,
        GiftBox,
        ChallengeSagaContinue,
        ChallengeSagaReward,
        EntryFee_JackpotKing,
        Reward_SubstitutePin,
        Reward_SubstituteLane,
        Reward_SubstituteInterior,
        BuyLane,
        BuyGroup,
        EntryFee_BowlingRush,
        EntryFee_BowlingRushContinue,

        RepurchaseBonus,
    }
}

namespace BowlingKingCommon
{
    /// <summary>
    /// Item reasons cover both buying and using, for example UseInGameItem at 3 and
    /// UseRollbackFrame at 10. ChallengeSagaReward, at 17, is last.
    /// </summary>
    public enum eOffsetItemType : int
    {
        Invalid = -1,

        PaymentByCash = 0,
        BuyBall,
        BuyInGameItem,
        UseInGameItem,
        Reward,
        Reward_Periodic,
        Reward_Ranking,
        Reward_Roulette,
        Achievement,
        QuestionBox,
        UseRollbackFrame,
        BuyPin,
        BuyLane,
        MissionReward,
       HiLowReward,
       WeeklyChallengeReward,
       GiftBox,
       ChallengeSagaReward
    }
	/// <summary>
	/// Stamina starts with Buy at 0, so PaymentByCash here is 8 rather than 0 as in the other
	/// offset enums.
	/// </summary>
	public enum eOffsetStaminaType : int
	{
		Invalid = -1,
		Buy = 0,
		Reward,
		TimeRecovery,
		GiftBox,
		WeeklyChallenge,
		Reward_Ranking,
		Reward_Roulette,
        WeeklyChallengeReward,
        PaymentByCash,
        ChallengeSaga,
        ChallengeSagaSynchronization,
        ChallengeSagaReward,
        JackpotKingEntryFee
    }
}

namespace BowlingKingCommon
{
	/// <summary>
	/// Ticket reasons end at Reward_SubstituteInterior, 17.
	/// </summary>
	public enum eOffsetTicketType : int
	{
		Invalid = -1,

		PaymentByCash = 0,
		LevelUpReward,
		SlotMachine,
		Reward,
		Achievement,
		Reward_Ranking,
		Reward_Periodic,
		Reward_SubstituteBall,
		Reward_Roulette,
        QuestionBox,
        MissionReward,
        WeeklyChallengeReward,
        GiftBox,
        ChallengeSagaReward,
        JackpotKingEntryFee,
        Reward_SubstitutePin,
        Reward_SubstituteLane,
        Reward_SubstituteInterior,
    }
}
