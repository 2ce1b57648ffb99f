/*
 * Event repetition: None 0, Once 1, Weekly 2; num is 3, their count.
 */
namespace BowlingKingCommon
{
	public enum eEventRepeatType : int
	{
		Invalid = -1,
		None = 0,
        Once,
		Weekly,

		num
	}
}
