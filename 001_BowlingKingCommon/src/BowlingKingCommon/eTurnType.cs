/*
 * Turn states are pinned 0 to 5, with None at 0 and Invalid at -1.
 */
namespace BowlingKingCommon
{
	public enum eTurnType : int
	{
		eTurnType_Invalid = -1,
		eTurnType_None = 0,
		eTurnType_first = 1,
		eTurnType_Spare = 2,
		eTurnType_Bonus = 3,
		eTurnType_Bonus_Spare = 4,
		eTurnType_Bonus_Secound = 5,
	}
}
