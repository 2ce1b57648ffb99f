/*
 * Battle outcome: draw 0, win 1, defeat 2; eBattleResultNum is 3.
 */
namespace BowlingKingCommon
{
	public enum eBattleResult : int
	{
		eBattleResult_Invalid = -1,
		eBattleResult_Draw = 0,
		eBattleResult_Win,
		eBattleResult_Defeat,
		eBattleResultNum,
	}
}
