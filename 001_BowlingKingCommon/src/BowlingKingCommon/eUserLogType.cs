/*
 * User log categories, each given an explicit value from All at 0 to PlayGameResultForAbusing at
 * 52.
 */
namespace BowlingKingCommon
{
	/// <summary>
	/// A byte backing limits values to 0 through 255. Because every member is numbered explicitly,
	/// values don't depend on the order of lines, and a new member needs a number of its own.
	/// </summary>
	public enum eUserLogType : byte
	{
		All = 0,
		Registration = 1,
		SwitchAccount = 2,
		LoginLogout = 3,
		PaymentCash = 4,
		BuyEquipBall = 5,
		PlayGameStart = 6,
		PlayGameResult = 7,
		Achievement = 8,
		SlotMachine = 9,
		CommonReward = 10,
		ChangeGold = 11,
		ChangeChip = 12,
		ChangeTicket = 13,
		ChangeItem = 14,
		FacebookFeed = 15,
		FacebookInviteFriend = 16,
		CollectChip = 17,
		ConsumableItem = 18,
		ReConnection = 19,
        PeriodicReward = 20,
        TwitterFeed = 21,
        Roulette = 22,
        BuyEquipPin = 23,
        Mission = 24,
        BuyEquipLane = 25,
        ChangeDiamond = 26,
        RewardEquipPiece = 27,
        GiftBoxRecv = 28,
        GiftBoxSend = 29,
        VideoAD_Offer = 30,
        StartJackpotKingGame = 31,
        EndJackpotKingGame = 32,
        JoinTournament = 33,
        JoinTournamentMatch = 34,
        EndTournamentMatch = 35,
        VictoryTournament = 36,
        StartBowlingRushGame = 37,
        ContinueBowlingRushGame = 38,
        EndBowlingRushGame = 39,
        StartChallengeSagaGame = 40,
        ContinueChallengeSagaGame = 41,
        EndChallengeSagaGame = 42,
        SynchronizationChallengeSagaGame = 43,
        BuyEquipGroup = 44,

        PayNonExpendableItem = 45,

        AIInfo = 46,
        PlayGameResultForBundleVersion = 47,
        DormancyReturn = 48,
        PlayGameResultWithAIForBundleVersion = 49,
        PlayGameResultForBundleVersionVer2 = 50,
        PlayGameResultForReturn = 51,
        
        PlayGameResultForAbusing = 52,

        /// <summary>
        /// eUserLogType_Max, 53, is one past the last category, so a valid category value is below
        /// it.
        /// </summary>
        eUserLogType_Max = 53,
    } ;
}//! BowlingKingCommon
