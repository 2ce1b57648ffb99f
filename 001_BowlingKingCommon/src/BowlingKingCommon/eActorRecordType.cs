/*
 * Actor record kinds run from 0 to 2, and the closing count member is 3.
 */
namespace BowlingKingCommon
{
	public enum eActorRecordType : int
	{
		eActorRecordType_Invalid = -1,
		eActorRecordType_SM_BigWin,
		eActorRecordType_SM_MegaWin,
		eActorRecordType_Touch_OAProfile,
		/// <summary>
		/// eActorRecordType 갯수
		/// </summary>
		eActorRecordTyeCnt
	}
}
