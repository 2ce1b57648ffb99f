/*
 * Question box kinds, each pinned from 0 to 4, with eQuestionBoxType_Cnt fixed at 5.
 */
namespace BowlingKingCommon
{
	public enum eQuestionBoxType : int
	{
		eQuestionBoxType_Invalid = -1,
		eQuestionBoxType_Gold = 0,
		eQuestionBoxType_Chip = 1,
		eQuestionBoxType_Ticket = 2,
		eQuestionBoxType_SizeUp = 3,
		eQuestionBoxType_ReverseTilt = 4,
        eQuestionBoxType_Cnt = 5,
	}
}
