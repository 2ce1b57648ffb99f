/*
 * Invalid is 0 here, not -1; Passive is 1, Active 2 and MaxCount 3.
 */
namespace BowlingKingCommon
{
	public enum eEffectUseType : int
	{
		Invalid = 0,
		Passive = 1,
		Active = 2,

		MaxCount
	}
}
