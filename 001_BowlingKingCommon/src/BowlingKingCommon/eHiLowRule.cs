/*
 * Hi-low choice: Low 0, Hi 1, with Invalid at -1.
 */
namespace BowlingKingCommon
{
	public enum eHiLowRule : int
	{
		Invalid = -1,
		Low = 0,
		Hi = 1,
	}
}
