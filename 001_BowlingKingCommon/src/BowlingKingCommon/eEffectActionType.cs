/*
 * Effect direction: Buff 0, DeBuff 1; MaxCount is 2.
 */
namespace BowlingKingCommon
{
	public enum eEffectActionType : int
	{
		Invalid = -1,

		Buff = 0,
		DeBuff = 1,

        MaxCount
	}
}
