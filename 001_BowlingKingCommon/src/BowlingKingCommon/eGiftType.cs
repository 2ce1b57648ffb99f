/*
 * Gift kinds run from gold at 0 to diamond at 6, with a message kind at 5; eGiftType_Cnt is 7.
 */
namespace BowlingKingCommon
{
	public enum eGiftType
	{
		eGiftType_Invalid = -1,
		eGiftType_Gold = 0,
		eGiftType_Chip = 1,
		eGiftType_Ticket = 2,
		eGiftType_ConsumeItem,
        eGiftType_Ball,
         eGiftType_Message,
        eGiftType_Diamond,
        /// <summary>
        /// count
        /// </summary>
        eGiftType_Cnt,
    }
}
