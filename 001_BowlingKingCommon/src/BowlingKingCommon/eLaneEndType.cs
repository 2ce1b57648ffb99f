/*
 * How a lane ends: showdown 0 or leave 1; eLaneEndTypeNum is 2.
 */
namespace BowlingKingCommon
{
	public enum eLaneEndType : int
	{
		eLaneEndType_Invalid = -1,
		eLaneEndType_ShowDown = 0,
		eLaneEndType_Leave,
		eLaneEndTypeNum,
	}
}
