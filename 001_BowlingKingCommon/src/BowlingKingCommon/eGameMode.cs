/*
 * Game modes run from WeeklyChallenge at 0 to QuickFire at 11. None is -1, and Num, 12, counts
 * them.
 */
namespace BowlingKingCommon
{
	public enum eGameMode : int
	{
		None = -1,
		WeeklyChallenge,
		NormalBattle,	//! QuickTeam
		FriendBattle,
        Tournament,
		JackpotKing,
        TrickShotBattle,
        BowlingRush,
        ChallengeSaga,
        TrickShotBattle_Friend,
        PinExpansionBattle,
        PinExpansionBattle_Friend,
        QuickFire,
        Num
    }
}
