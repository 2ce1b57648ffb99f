/*
 * Each value equals the frame count in its name: 5, 7 or 10.
 */
namespace BowlingKingCommon
{
	public enum eFrameType : int
	{
		eFrameType_Invalid = -1,
		eFrameType_5Frame = 5,
		eFrameType_7Frame = 7,
		eFrameType_10Frame = 10,
    }
}
